/*
 * A window that shows trace text and can also append it to SoftwareLog.dat on the user's desktop.
 * AppendText may be called from any thread; it moves to the UI thread, adds the text to the box
 * unless paused, and passes the same text to LogTrace, which writes it when the Log Debug button
 * is down. The window starts hidden and closing only hides it, so one instance lives on and keeps
 * its log header state. IntialiseTrace must run before logging, since it is the only place the log
 * path is set.
 */
namespace ZalreVia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public class TraceOutput : Form
    {      
        public TraceOutput()
        {
            InitializeComponent();
        }

        /******************************************************
         DEFINITIONS
        ******************************************************/       
        private string LogPath;
        private string LogFullName;
        /// <summary>
        /// True until the first logged line, so the header is written once per form instance, not
        /// once per file.
        /// </summary>
        private bool CreateLogHeader = true;
        private Form ParentMainForm;

        /******************************************************
         INITIALISATION FUNCTIONS
        ******************************************************/
        public void IntialiseTrace(string Name, Form MainForm)
        {
            this.Text = Name;
            this.ParentMainForm = MainForm;
            this.LogPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // Desktop folder plus a fixed name, so every instance writes to the same log file.
            this.LogFullName = LogPath + "/SoftwareLog.dat";
        }    

        /******************************************************
         INTERFACE FUNCTIONS
        ******************************************************/
        private void OutputTrace_Closing(object sender, FormClosingEventArgs e)
        {
            this.Visible = false;
            // Cancelling keeps the form and its text alive; it comes back by being made visible
            // again.
            e.Cancel = true;
            return;
        }

        public void AppendText(string Data)
        {
            // Null or empty text is dropped before any thread change or log write.
            if (string.IsNullOrEmpty(Data))
            {
                return;
            }

            // check if calling from another thread and if so use Invoke to make this run in main thread
            if (this.InvokeRequired)
            {
                // Invoke blocks the caller until the UI thread has run this method with the same
                // text.
                this.Invoke(new Action<string>(this.AppendText), Data);
            }
            else
            {
                // Pausing only stops the on-screen display; the log write below still happens.
                if (!PauseButton.Checked)
                {
                    DataOutput.Text = DataOutput.Text + Data;
                    // Once the box passes 1000 lines it is emptied completely rather than trimmed,
                    // so the newest text leaves the view too.
                    if (DataOutput.Lines.Count() > 1000)
                    {
                        DataOutput.Text = "";
                    }
                }

                this.LogTrace(Data);                
            }
        }        

        private void OutputTrace_Load(object sender, EventArgs e)
        {
            // Hidden at load so the window appears only when shown on purpose.
            this.Visible = false;
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            DataOutput.Text = "";
        }

        private void PauseButton_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means paused: the button then offers "Run" and the bar stops its marquee.
            if (PauseButton.Checked)
            {
                PauseButton.Text = "Run";
                ActivityDisplay.Value = 0;
                ActivityDisplay.Style = ProgressBarStyle.Continuous;
            }
            else
            {
                PauseButton.Text = "Pause";
                ActivityDisplay.Style = ProgressBarStyle.Marquee;
            }

            if (!(this.ParentMainForm is null))
            {
            }

            return;
        }

        private void LogTrace(string Data)
        {
            if (LogEnable.Checked)
            {
                // if log enable on first time check if file exists if not create file and add header and append data
                if (CreateLogHeader)
                {
                    // Either branch first writes a dashed line, creating the file if needed, so
                    // each new log section is split from earlier ones.
                    if (!File.Exists(this.LogFullName))
                    {
                        using (StreamWriter sw = File.CreateText(this.LogFullName))
                        {
                            sw.WriteLine("--------------------------------------------------------------");
                        }
                    }
                    else
                    {
                        using (StreamWriter sw = File.AppendText(this.LogFullName))
                        {
                            sw.WriteLine("--------------------------------------------------------------");
                        }
                    }

                    // Header lines give the version from another assembly's constant and the date
                    // as MM/dd/yyyy.
                    using (StreamWriter wr = File.AppendText(this.LogFullName))
                    {
                        string Header = "New Log";
                        wr.WriteLine(Header);
                        Header = "Software Version: " + MelriTo.SVNVersionDetails.VersionString;
                        wr.WriteLine(Header);
                        Header = "Date:-" + DateTime.Now.ToString("MM/dd/yyyy");
                        wr.WriteLine(Header);
                    }

                    CreateLogHeader = false;
                }

                // Each line opens and closes the file, so the log is flushed after every call.
                using (StreamWriter wr = File.AppendText(this.LogFullName))
                {
                    wr.WriteLine(Data);
                }

            }
            return;
        }

        private void DataOutput_TextChanged(object sender, EventArgs e)
        {
            // Moving the caret to the end and scrolling keeps the latest text in view after each
            // change.
            DataOutput.SelectionStart = DataOutput.Text.Length;
            DataOutput.ScrollToCaret();
            DataOutput.Refresh();
        }

        private void LogEnable_CheckedChanged(object sender, EventArgs e)
        {

        }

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
            this.ClearButton = new System.Windows.Forms.Button();
            this.PauseButton = new System.Windows.Forms.CheckBox();
            this.DataOutput = new System.Windows.Forms.RichTextBox();
            this.LogEnable = new System.Windows.Forms.CheckBox();
            this.ActivityDisplay = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // ClearButton
            // 
            this.ClearButton.Location = new System.Drawing.Point(12, 718);
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new System.Drawing.Size(75, 23);
            this.ClearButton.TabIndex = 40;
            this.ClearButton.Text = "Clear";
            this.ClearButton.UseVisualStyleBackColor = true;
            this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // PauseButton
            // 
            this.PauseButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.PauseButton.AutoSize = true;
            this.PauseButton.Location = new System.Drawing.Point(93, 718);
            this.PauseButton.Name = "PauseButton";
            this.PauseButton.Size = new System.Drawing.Size(47, 23);
            this.PauseButton.TabIndex = 41;
            this.PauseButton.Text = "Pause";
            this.PauseButton.UseVisualStyleBackColor = true;
            this.PauseButton.CheckedChanged += new System.EventHandler(this.PauseButton_CheckedChanged);
            // 
            // DataOutput
            // 
            this.DataOutput.Location = new System.Drawing.Point(2, 2);
            this.DataOutput.Name = "DataOutput";
            this.DataOutput.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.DataOutput.Size = new System.Drawing.Size(698, 712);
            this.DataOutput.TabIndex = 42;
            this.DataOutput.Text = "";
            this.DataOutput.TextChanged += new System.EventHandler(this.DataOutput_TextChanged);
            // 
            // LogEnable
            // 
            this.LogEnable.Appearance = System.Windows.Forms.Appearance.Button;
            this.LogEnable.AutoSize = true;
            this.LogEnable.Location = new System.Drawing.Point(146, 718);
            this.LogEnable.Name = "LogEnable";
            this.LogEnable.Size = new System.Drawing.Size(70, 23);
            this.LogEnable.TabIndex = 45;
            this.LogEnable.Text = "Log Debug";
            this.LogEnable.UseVisualStyleBackColor = true;
            this.LogEnable.CheckedChanged += new System.EventHandler(this.LogEnable_CheckedChanged);
            // 
            // ActivityDisplay
            // 
            this.ActivityDisplay.Location = new System.Drawing.Point(222, 720);
            this.ActivityDisplay.Maximum = 10;
            this.ActivityDisplay.Name = "ActivityDisplay";
            this.ActivityDisplay.Size = new System.Drawing.Size(478, 21);
            this.ActivityDisplay.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.ActivityDisplay.TabIndex = 44;
            // 
            // OutputTrace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 744);
            this.Controls.Add(this.LogEnable);
            this.Controls.Add(this.ActivityDisplay);
            this.Controls.Add(this.DataOutput);
            this.Controls.Add(this.PauseButton);
            this.Controls.Add(this.ClearButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "TraceOutput";
            this.Text = "Trace";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OutputTrace_Closing);
            this.Load += new System.EventHandler(this.OutputTrace_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Button ClearButton;
        private CheckBox PauseButton;
        private RichTextBox DataOutput;
        private CheckBox LogEnable;
        private ProgressBar ActivityDisplay;
        private IContainer components = null;
    }
}
