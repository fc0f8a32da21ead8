namespace FenroVio.Engineering
{
    partial class ConfigurationImage_Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.MassCalPanel = new System.Windows.Forms.Panel();
            this.EEPROM_GroupBox = new System.Windows.Forms.GroupBox();
            this.EEPROMRead_Button = new System.Windows.Forms.Button();
            this.EEPROMWrite_Button = new System.Windows.Forms.Button();
            this.SaveConfiguration_Button = new System.Windows.Forms.Button();
            this.LoadConfiguration_Button = new System.Windows.Forms.Button();
            this.Configuration_TextBox = new System.Windows.Forms.TextBox();
            this.EEPROM_GroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MassCalPanel
            // 
            this.MassCalPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MassCalPanel.Location = new System.Drawing.Point(12, 12);
            this.MassCalPanel.Name = "MassCalPanel";
            this.MassCalPanel.Size = new System.Drawing.Size(150, 165);
            this.MassCalPanel.TabIndex = 0;
            // 
            // EEPROM_GroupBox
            // 
            this.EEPROM_GroupBox.Controls.Add(this.EEPROMRead_Button);
            this.EEPROM_GroupBox.Controls.Add(this.EEPROMWrite_Button);
            this.EEPROM_GroupBox.Controls.Add(this.SaveConfiguration_Button);
            this.EEPROM_GroupBox.Controls.Add(this.LoadConfiguration_Button);
            this.EEPROM_GroupBox.Controls.Add(this.Configuration_TextBox);
            this.EEPROM_GroupBox.Location = new System.Drawing.Point(168, 12);
            this.EEPROM_GroupBox.Name = "EEPROM_GroupBox";
            this.EEPROM_GroupBox.Size = new System.Drawing.Size(620, 165);
            this.EEPROM_GroupBox.TabIndex = 1;
            this.EEPROM_GroupBox.TabStop = false;
            this.EEPROM_GroupBox.Text = "EEPROM Configuration (hex)";
            // 
            // EEPROMRead_Button
            // 
            this.EEPROMRead_Button.Location = new System.Drawing.Point(7, 19);
            this.EEPROMRead_Button.Name = "EEPROMRead_Button";
            this.EEPROMRead_Button.Size = new System.Drawing.Size(110, 24);
            this.EEPROMRead_Button.TabIndex = 0;
            this.EEPROMRead_Button.Text = "Read EEPROM";
            this.EEPROMRead_Button.UseVisualStyleBackColor = true;
            this.EEPROMRead_Button.Click += new System.EventHandler(this.EEPROMRead_Button_Click);
            // 
            // EEPROMWrite_Button
            // 
            this.EEPROMWrite_Button.Location = new System.Drawing.Point(123, 19);
            this.EEPROMWrite_Button.Name = "EEPROMWrite_Button";
            this.EEPROMWrite_Button.Size = new System.Drawing.Size(110, 24);
            this.EEPROMWrite_Button.TabIndex = 1;
            this.EEPROMWrite_Button.Text = "Write EEPROM";
            this.EEPROMWrite_Button.UseVisualStyleBackColor = true;
            this.EEPROMWrite_Button.Click += new System.EventHandler(this.EEPROMWrite_Button_Click);
            // 
            // SaveConfiguration_Button
            // 
            this.SaveConfiguration_Button.Location = new System.Drawing.Point(382, 19);
            this.SaveConfiguration_Button.Name = "SaveConfiguration_Button";
            this.SaveConfiguration_Button.Size = new System.Drawing.Size(110, 24);
            this.SaveConfiguration_Button.TabIndex = 2;
            this.SaveConfiguration_Button.Text = "Save Configuration";
            this.SaveConfiguration_Button.UseVisualStyleBackColor = true;
            this.SaveConfiguration_Button.Click += new System.EventHandler(this.SaveConfiguration_Button_Click);
            // 
            // LoadConfiguration_Button
            // 
            this.LoadConfiguration_Button.Location = new System.Drawing.Point(498, 19);
            this.LoadConfiguration_Button.Name = "LoadConfiguration_Button";
            this.LoadConfiguration_Button.Size = new System.Drawing.Size(110, 24);
            this.LoadConfiguration_Button.TabIndex = 3;
            this.LoadConfiguration_Button.Text = "Load Configuration";
            this.LoadConfiguration_Button.UseVisualStyleBackColor = true;
            this.LoadConfiguration_Button.Click += new System.EventHandler(this.LoadConfiguration_Button_Click);
            // 
            // Configuration_TextBox
            // 
            this.Configuration_TextBox.Font = new System.Drawing.Font("Courier New", 9F);
            this.Configuration_TextBox.Location = new System.Drawing.Point(7, 49);
            this.Configuration_TextBox.Multiline = true;
            this.Configuration_TextBox.Name = "Configuration_TextBox";
            this.Configuration_TextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Configuration_TextBox.Size = new System.Drawing.Size(601, 105);
            this.Configuration_TextBox.TabIndex = 4;
            // 
            // ConfigurationImage_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 190);
            this.Controls.Add(this.MassCalPanel);
            this.Controls.Add(this.EEPROM_GroupBox);
            this.EEPROM_GroupBox.ResumeLayout(false);
            this.EEPROM_GroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel MassCalPanel;
        private System.Windows.Forms.GroupBox EEPROM_GroupBox;
        private System.Windows.Forms.Button EEPROMRead_Button;
        private System.Windows.Forms.Button EEPROMWrite_Button;
        private System.Windows.Forms.Button SaveConfiguration_Button;
        private System.Windows.Forms.Button LoadConfiguration_Button;
        private System.Windows.Forms.TextBox Configuration_TextBox;
    }
}
