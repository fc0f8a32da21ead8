/*
 * Modal prompt whose OK and Cancel buttons set DialogResult and answer Enter and Esc; the caller
 * reads SelectedChannel afterwards, and the control's bounds keep it between 1 and 255.
 */
using System.Windows.Forms;

namespace FenroVio.ProductionWizard.ProductionWizard_ChildForms
{
    /// <summary>
    /// Asks for the channel of the next device, 1 to 255 as on the device selection page.
    /// </summary>
    public class NewChannelDialog : Form
    {
        public int SelectedChannel => (int)Channel_NumericControl.Value;

        public NewChannelDialog()
        {
            InitializeComponent();
        }

        #region GUI Boilerplate

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.Channel_NumericControl = new System.Windows.Forms.NumericUpDown();
            this.OK_Button = new System.Windows.Forms.Button();
            this.Cancel_Button = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.Channel_NumericControl)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "New channel:";
            // 
            // Channel_NumericControl
            // 
            this.Channel_NumericControl.Location = new System.Drawing.Point(92, 12);
            this.Channel_NumericControl.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.Channel_NumericControl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Channel_NumericControl.Name = "Channel_NumericControl";
            this.Channel_NumericControl.Size = new System.Drawing.Size(47, 20);
            this.Channel_NumericControl.TabIndex = 1;
            this.Channel_NumericControl.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // OK_Button
            // 
            this.OK_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK_Button.Location = new System.Drawing.Point(12, 44);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(75, 23);
            this.OK_Button.TabIndex = 2;
            this.OK_Button.Text = "OK";
            this.OK_Button.UseVisualStyleBackColor = true;
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_Button.Location = new System.Drawing.Point(93, 44);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new System.Drawing.Size(75, 23);
            this.Cancel_Button.TabIndex = 3;
            this.Cancel_Button.Text = "Cancel";
            this.Cancel_Button.UseVisualStyleBackColor = true;
            // 
            // NewChannelDialog
            // 
            this.AcceptButton = this.OK_Button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new System.Drawing.Size(180, 79);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Channel_NumericControl);
            this.Controls.Add(this.OK_Button);
            this.Controls.Add(this.Cancel_Button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewChannelDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Start New Calibration";
            ((System.ComponentModel.ISupportInitialize)(this.Channel_NumericControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private Label label1;
        private NumericUpDown Channel_NumericControl;
        private Button OK_Button;
        private Button Cancel_Button;
    }
}
