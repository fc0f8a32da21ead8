namespace FenroVio.Top_Level
{
    partial class DebuggingOptions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.MassCalibratorDebug_CheckBox = new System.Windows.Forms.CheckBox();
            this.MassCalibratorConnected_CheckBox = new System.Windows.Forms.CheckBox();
            this.ActivateDebugging_CheckBox = new System.Windows.Forms.CheckBox();
            this.CommsFailures_TextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.BombardComms_Button = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.StartingChannel_NumericControl = new System.Windows.Forms.NumericUpDown();
            this.ReadStartingChannel_Button = new System.Windows.Forms.Button();
            this.SetStartingChannel_Button = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Flush_Comms_Button = new System.Windows.Forms.Button();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StartingChannel_NumericControl)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.MassCalibratorDebug_CheckBox);
            this.groupBox4.Controls.Add(this.MassCalibratorConnected_CheckBox);
            this.groupBox4.Location = new System.Drawing.Point(12, 47);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(137, 73);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Mass Calibrator";
            // 
            // MassCalibratorDebug_CheckBox
            // 
            this.MassCalibratorDebug_CheckBox.AutoSize = true;
            this.MassCalibratorDebug_CheckBox.Location = new System.Drawing.Point(6, 19);
            this.MassCalibratorDebug_CheckBox.Name = "MassCalibratorDebug_CheckBox";
            this.MassCalibratorDebug_CheckBox.Size = new System.Drawing.Size(58, 17);
            this.MassCalibratorDebug_CheckBox.TabIndex = 3;
            this.MassCalibratorDebug_CheckBox.Text = "Debug";
            this.MassCalibratorDebug_CheckBox.UseVisualStyleBackColor = true;
            this.MassCalibratorDebug_CheckBox.CheckedChanged += new System.EventHandler(this.MassCalibratorDebug_CheckBox_CheckedChanged);
            // 
            // MassCalibratorConnected_CheckBox
            // 
            this.MassCalibratorConnected_CheckBox.AutoSize = true;
            this.MassCalibratorConnected_CheckBox.Location = new System.Drawing.Point(6, 42);
            this.MassCalibratorConnected_CheckBox.Name = "MassCalibratorConnected_CheckBox";
            this.MassCalibratorConnected_CheckBox.Size = new System.Drawing.Size(84, 17);
            this.MassCalibratorConnected_CheckBox.TabIndex = 3;
            this.MassCalibratorConnected_CheckBox.Text = "Connected?";
            this.MassCalibratorConnected_CheckBox.UseVisualStyleBackColor = true;
            // 
            // ActivateDebugging_CheckBox
            // 
            this.ActivateDebugging_CheckBox.AutoSize = true;
            this.ActivateDebugging_CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ActivateDebugging_CheckBox.Location = new System.Drawing.Point(12, 12);
            this.ActivateDebugging_CheckBox.Name = "ActivateDebugging_CheckBox";
            this.ActivateDebugging_CheckBox.Size = new System.Drawing.Size(218, 29);
            this.ActivateDebugging_CheckBox.TabIndex = 2;
            this.ActivateDebugging_CheckBox.Text = "Activate Debugging";
            this.ActivateDebugging_CheckBox.UseVisualStyleBackColor = true;
            this.ActivateDebugging_CheckBox.CheckedChanged += new System.EventHandler(this.ActivateDebugging_CheckBox_CheckedChanged);
            // 
            // CommsFailures_TextBox
            // 
            this.CommsFailures_TextBox.Location = new System.Drawing.Point(118, 141);
            this.CommsFailures_TextBox.Name = "CommsFailures_TextBox";
            this.CommsFailures_TextBox.Size = new System.Drawing.Size(100, 20);
            this.CommsFailures_TextBox.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(128, 125);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Comms Failures";
            // 
            // BombardComms_Button
            // 
            this.BombardComms_Button.Location = new System.Drawing.Point(12, 126);
            this.BombardComms_Button.Name = "BombardComms_Button";
            this.BombardComms_Button.Size = new System.Drawing.Size(100, 23);
            this.BombardComms_Button.TabIndex = 6;
            this.BombardComms_Button.Text = "Bombard Comms";
            this.BombardComms_Button.UseVisualStyleBackColor = true;
            this.BombardComms_Button.Click += new System.EventHandler(this.BombardComms_Button_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(221, 163);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 13);
            this.label4.TabIndex = 7;
            // 
            // StartingChannel_NumericControl
            // 
            this.StartingChannel_NumericControl.Increment = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.StartingChannel_NumericControl.Location = new System.Drawing.Point(64, 20);
            this.StartingChannel_NumericControl.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.StartingChannel_NumericControl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.StartingChannel_NumericControl.Name = "StartingChannel_NumericControl";
            this.StartingChannel_NumericControl.Size = new System.Drawing.Size(60, 20);
            this.StartingChannel_NumericControl.TabIndex = 25;
            this.StartingChannel_NumericControl.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ReadStartingChannel_Button
            // 
            this.ReadStartingChannel_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReadStartingChannel_Button.Location = new System.Drawing.Point(11, 20);
            this.ReadStartingChannel_Button.Name = "ReadStartingChannel_Button";
            this.ReadStartingChannel_Button.Size = new System.Drawing.Size(48, 20);
            this.ReadStartingChannel_Button.TabIndex = 23;
            this.ReadStartingChannel_Button.Text = "Read";
            this.ReadStartingChannel_Button.UseVisualStyleBackColor = true;
            this.ReadStartingChannel_Button.Click += new System.EventHandler(this.ReadStartingChannel_Button_Click);
            // 
            // SetStartingChannel_Button
            // 
            this.SetStartingChannel_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetStartingChannel_Button.Location = new System.Drawing.Point(130, 20);
            this.SetStartingChannel_Button.Name = "SetStartingChannel_Button";
            this.SetStartingChannel_Button.Size = new System.Drawing.Size(48, 20);
            this.SetStartingChannel_Button.TabIndex = 24;
            this.SetStartingChannel_Button.Text = "Write";
            this.SetStartingChannel_Button.UseVisualStyleBackColor = true;
            this.SetStartingChannel_Button.Click += new System.EventHandler(this.SetStartingChannel_Button_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.StartingChannel_NumericControl);
            this.groupBox1.Controls.Add(this.ReadStartingChannel_Button);
            this.groupBox1.Controls.Add(this.SetStartingChannel_Button);
            this.groupBox1.Location = new System.Drawing.Point(9, 174);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(186, 48);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Host Starting Channel";
            // 
            // Flush_Comms_Button
            // 
            this.Flush_Comms_Button.Location = new System.Drawing.Point(12, 148);
            this.Flush_Comms_Button.Name = "Flush_Comms_Button";
            this.Flush_Comms_Button.Size = new System.Drawing.Size(100, 20);
            this.Flush_Comms_Button.TabIndex = 6;
            this.Flush_Comms_Button.Text = "Flush Comms";
            this.Flush_Comms_Button.UseVisualStyleBackColor = true;
            this.Flush_Comms_Button.Click += new System.EventHandler(this.Flush_Comms_Button_Click);
            // 
            // DebuggingOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(246, 232);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.Flush_Comms_Button);
            this.Controls.Add(this.BombardComms_Button);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.CommsFailures_TextBox);
            this.Controls.Add(this.ActivateDebugging_CheckBox);
            this.Controls.Add(this.groupBox4);
            this.Name = "DebuggingOptions";
            this.Text = "DebuggingOptions";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DebuggingOptions_FormClosing);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StartingChannel_NumericControl)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox ActivateDebugging_CheckBox;
        public System.Windows.Forms.CheckBox MassCalibratorConnected_CheckBox;
        public System.Windows.Forms.CheckBox MassCalibratorDebug_CheckBox;
        private System.Windows.Forms.TextBox CommsFailures_TextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button BombardComms_Button;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown StartingChannel_NumericControl;
        private System.Windows.Forms.Button ReadStartingChannel_Button;
        private System.Windows.Forms.Button SetStartingChannel_Button;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button Flush_Comms_Button;
    }
}
