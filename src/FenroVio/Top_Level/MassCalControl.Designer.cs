namespace FenroVio.Top_Level
{
    partial class MassCalControl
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
            this.ChannelNumber_ComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.Measure_RadioButton = new System.Windows.Forms.RadioButton();
            this.Program_RadioButton = new System.Windows.Forms.RadioButton();
            this.label113 = new System.Windows.Forms.Label();
            this.label112 = new System.Windows.Forms.Label();
            this.serialNum_TextBox = new System.Windows.Forms.TextBox();
            this.readSerial_Button = new System.Windows.Forms.Button();
            this.writeSerial_button = new System.Windows.Forms.Button();
            this.AccessDUT_Button = new System.Windows.Forms.Button();
            this.AccessStatus_LED = new System.Windows.Forms.Button();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // ChannelNumber_ComboBox
            // 
            this.ChannelNumber_ComboBox.FormattingEnabled = true;
            this.ChannelNumber_ComboBox.Location = new System.Drawing.Point(56, 47);
            this.ChannelNumber_ComboBox.Name = "ChannelNumber_ComboBox";
            this.ChannelNumber_ComboBox.Size = new System.Drawing.Size(82, 21);
            this.ChannelNumber_ComboBox.TabIndex = 1;
            this.ChannelNumber_ComboBox.SelectedIndexChanged += new System.EventHandler(this.ChannelNumber_ComboBox_SelectedIndexChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.Measure_RadioButton);
            this.groupBox4.Controls.Add(this.Program_RadioButton);
            this.groupBox4.Location = new System.Drawing.Point(7, 66);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(130, 26);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            // 
            // Measure_RadioButton
            // 
            this.Measure_RadioButton.AutoSize = true;
            this.Measure_RadioButton.Location = new System.Drawing.Point(67, 7);
            this.Measure_RadioButton.Name = "Measure_RadioButton";
            this.Measure_RadioButton.Size = new System.Drawing.Size(66, 17);
            this.Measure_RadioButton.TabIndex = 0;
            this.Measure_RadioButton.Text = "Measure";
            this.Measure_RadioButton.UseVisualStyleBackColor = true;
            this.Measure_RadioButton.CheckedChanged += new System.EventHandler(this.ProgramOrMeasure);
            this.Measure_RadioButton.Click += new System.EventHandler(this.ProgramOrMeasure);
            // 
            // Program_RadioButton
            // 
            this.Program_RadioButton.AutoSize = true;
            this.Program_RadioButton.Checked = true;
            this.Program_RadioButton.Location = new System.Drawing.Point(1, 7);
            this.Program_RadioButton.Name = "Program_RadioButton";
            this.Program_RadioButton.Size = new System.Drawing.Size(64, 17);
            this.Program_RadioButton.TabIndex = 1;
            this.Program_RadioButton.TabStop = true;
            this.Program_RadioButton.Text = "Program";
            this.Program_RadioButton.UseVisualStyleBackColor = true;
            this.Program_RadioButton.CheckedChanged += new System.EventHandler(this.ProgramOrMeasure);
            this.Program_RadioButton.Click += new System.EventHandler(this.ProgramOrMeasure);
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(4, 50);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(46, 13);
            this.label113.TabIndex = 115;
            this.label113.Text = "Channel";
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(35, 98);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(73, 13);
            this.label112.TabIndex = 116;
            this.label112.Text = "Serial Number";
            // 
            // serialNum_TextBox
            // 
            this.serialNum_TextBox.Location = new System.Drawing.Point(3, 114);
            this.serialNum_TextBox.Name = "serialNum_TextBox";
            this.serialNum_TextBox.Size = new System.Drawing.Size(135, 20);
            this.serialNum_TextBox.TabIndex = 3;
            // 
            // readSerial_Button
            // 
            this.readSerial_Button.Location = new System.Drawing.Point(2, 135);
            this.readSerial_Button.Name = "readSerial_Button";
            this.readSerial_Button.Size = new System.Drawing.Size(69, 25);
            this.readSerial_Button.TabIndex = 4;
            this.readSerial_Button.Text = "Read";
            this.readSerial_Button.UseVisualStyleBackColor = true;
            this.readSerial_Button.Click += new System.EventHandler(this.readSerial_Button_Click);
            // 
            // writeSerial_button
            // 
            this.writeSerial_button.Location = new System.Drawing.Point(70, 135);
            this.writeSerial_button.Name = "writeSerial_button";
            this.writeSerial_button.Size = new System.Drawing.Size(69, 25);
            this.writeSerial_button.TabIndex = 5;
            this.writeSerial_button.Text = "Write";
            this.writeSerial_button.UseVisualStyleBackColor = true;
            this.writeSerial_button.Click += new System.EventHandler(this.writeSerial_button_Click);
            // 
            // AccessDUT_Button
            // 
            this.AccessDUT_Button.Location = new System.Drawing.Point(3, 3);
            this.AccessDUT_Button.Name = "AccessDUT_Button";
            this.AccessDUT_Button.Size = new System.Drawing.Size(104, 40);
            this.AccessDUT_Button.TabIndex = 0;
            this.AccessDUT_Button.Text = "Access DUT";
            this.AccessDUT_Button.UseVisualStyleBackColor = true;
            this.AccessDUT_Button.Click += new System.EventHandler(this.AccessDUT_Button_Click);
            // 
            // AccessStatus_LED
            // 
            this.AccessStatus_LED.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.AccessStatus_LED.Location = new System.Drawing.Point(107, 3);
            this.AccessStatus_LED.Name = "AccessStatus_LED";
            this.AccessStatus_LED.Size = new System.Drawing.Size(33, 40);
            this.AccessStatus_LED.TabIndex = 117;
            this.AccessStatus_LED.UseVisualStyleBackColor = false;
            // 
            // MassCalControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(143, 163);
            this.Controls.Add(this.AccessStatus_LED);
            this.Controls.Add(this.ChannelNumber_ComboBox);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.label113);
            this.Controls.Add(this.label112);
            this.Controls.Add(this.serialNum_TextBox);
            this.Controls.Add(this.readSerial_Button);
            this.Controls.Add(this.writeSerial_button);
            this.Controls.Add(this.AccessDUT_Button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MassCalControl";
            this.Text = "Mass Calibrator Control";
            this.Load += new System.EventHandler(this.MassCalControl_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.ComboBox ChannelNumber_ComboBox;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton Measure_RadioButton;
        private System.Windows.Forms.RadioButton Program_RadioButton;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.TextBox serialNum_TextBox;
        private System.Windows.Forms.Button readSerial_Button;
        private System.Windows.Forms.Button writeSerial_button;
        private System.Windows.Forms.Button AccessDUT_Button;
        private System.Windows.Forms.Button AccessStatus_LED;
    }
}
