/*
 * A borderless child form of the production wizard lets the operator pick one of two amplifier
 * devices and a channel, while a 500 ms timer polls the programmer connection and shows its state
 * on a coloured status button. A device click halts polling and asks whether to continue an
 * existing calibration. It then sets up PW.MassCal for that device, starts DUT communications, and
 * on success raises PW_Child_Event_Func with a DeviceSelectionObject. A cancel or failure resumes
 * polling instead. Polling also stops and resumes as the form is hidden or shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenroVio.Top_Level;
using PN034_ProgrammingDLL;

namespace FenroVio.ProductionWizard.ProductionWizard_ChildForms
{
    public class PW_DeviceSelection_Form : Form
    {
        ProductionWizard_Form PW;
        /// <summary>
        /// Set for the whole of a timer tick, so StopProgrammerCheck can wait until a poll in
        /// progress has finished before MassCal is reconfigured.
        /// </summary>
        bool ProgrammerCheckInProgress = false;

        public delegate void PW_Child_Event(object obj, EventArgs e);

        #region "Constructors"

        /// <summary>
        /// Setting the channel control here can raise ValueChanged, but ChannelSelection then finds
        /// PW.CurrentChannel already equal and sends nothing; the value must lie within the
        /// control's 1 to 255 range.
        /// </summary>
        public PW_DeviceSelection_Form(ProductionWizard_Form pw, PW_Child_Event func)
        {
            InitializeComponent();

            PW = pw;
            PW_Child_Event_Func = func;
            ChannelNumber_NumericControl.Value = PW.CurrentChannel;
        }

        /// <summary>
        /// Keeps ResizePanel horizontally centred at its current Y; e.g. a width of 443 and a panel
        /// width of 432 give 221 - 216 = 5 with integer division.
        /// </summary>
        private void PW_DeviceSelectioon_Resize(object sender, EventArgs e)
        {
            int center_x = Width / 2 - ResizePanel.Width / 2;
            ResizePanel.Location = new Point(center_x, ResizePanel.Location.Y);
        }
        #endregion

        /// <summary>
        /// Yes continues the existing calibration, No starts afresh, and Cancel aborts the
        /// selection.
        /// </summary>
        private DialogResult ContinueCalibrationPrompt()
        {
            return MessageBox.Show("Continue Existing Calibration?", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        #region "Device Selection Events"

        /// <summary>
        /// Polling is stopped first so the timer does not use MassCal during the prompt and device
        /// setup. A true return from SetDeviceType or startDUTComms is treated as failure, reported
        /// through ProgErr or AmpErr, and polling is resumed.
        /// </summary>
        private async void IUA_Button_Click(object sender, EventArgs e)
        {
            StopProgrammerCheck();

            var res = ContinueCalibrationPrompt();

            if (res == DialogResult.Cancel)
            {
                ResumeProgrammerCheck();
                return;
            }

            PW.MassCal.SetDevice(Device.ZSSC3240);
            if (PW.MassCal.SetDeviceType((byte)DeviceType.ZMDI_Prog, false))
            {
                PW.MassCal.ProgErr();
                ResumeProgrammerCheck();
                return;
            }

            if (await PW.MassCal.startDUTComms())
            {
                PW.MassCal.AmpErr();
                ResumeProgrammerCheck();
                return;
            }
            // Cancel has already returned, so res is Yes or No and ContinueExistingCal is always
            // set explicitly.
            ProductionWizard_Form.DeviceSelectionObject device_select = default(ProductionWizard_Form.DeviceSelectionObject);
            device_select.device = Device.ZSSC3240;
            if (res == DialogResult.Yes)
                device_select.ContinueExistingCal = true;
            else if (res == DialogResult.No)
                device_select.ContinueExistingCal = false;
            PW_Child_Event_Func(device_select, new EventArgs());

        }

        /// <summary>
        /// Same sequence as the IUA handler but for RAA2S4251B, and it forwards the click's
        /// EventArgs rather than a new one.
        /// </summary>
        private async void IPA_Button_Click(object sender, EventArgs e)
        {
            StopProgrammerCheck();

            var res = ContinueCalibrationPrompt();

            if (res == DialogResult.Cancel)
            {
                ResumeProgrammerCheck();
                return;
            }

            PW.MassCal.SetDevice(Device.RAA2S4251B);
            if (PW.MassCal.SetDeviceType((byte)DeviceType.ZMDI_Prog, false))
            {
                PW.MassCal.ProgErr();
                ResumeProgrammerCheck();
                return;
            }

            if (await PW.MassCal.startDUTComms())
            {
                PW.MassCal.AmpErr();
                ResumeProgrammerCheck();
                return;
            }
            ProductionWizard_Form.DeviceSelectionObject device_select = default(ProductionWizard_Form.DeviceSelectionObject);
            device_select.device = Device.RAA2S4251B;
            if (res == DialogResult.Yes)
                device_select.ContinueExistingCal = true;
            else if (res == DialogResult.No)
                device_select.ContinueExistingCal = false;
            PW_Child_Event_Func(device_select, e);
        }
        #endregion

        #region "Programmming Connection Checks"

        /// <summary>
        /// Disabling the timer blocks new ticks, and the loop spins until a tick already running
        /// clears ProgrammerCheckInProgress.
        /// </summary>
        public void StopProgrammerCheck()
        {
            ProgrammerCheckTimer.Enabled = false;
            while (ProgrammerCheckInProgress)
            {
                // Do Nothing
            }
        }
        public void ResumeProgrammerCheck()
        {
            ProgrammerCheckTimer.Enabled = true;
        }

        /// <summary>
        /// In single-channel mode the channel is forced to 1 and locked. A true Start_Comms result
        /// shows yellow "Detected". A false result shows green "Connected" and pushes the selected
        /// channel to MassCal.
        /// </summary>
        private void ProgrammerCheckTimer_Tick(object sender, EventArgs e)
        {
            ProgrammerCheckInProgress = true;

            if (PW.MassCal.SingleChannel)
            {
                ChannelNumber_NumericControl.Enabled = false;
                // The ValueChanged this may raise reaches ChannelSelection, which does nothing in
                // single-channel mode.
                ChannelNumber_NumericControl.Value = 1;
            }

            if (PW.MassCal.progcommsStatus == FTDI_Interface_Class.FTDI_Interface.FTDI_Info.OK)
            {
                bool IsPowered = PW.MassCal.Start_Comms();

                if (IsPowered)
                {
                    ProgrammerStatus_Button.BackColor = Color.Yellow;
                    ProgrammerStatus_Button.Text = "Programmer Detected";
                }
                else
                {
                    ProgrammerStatus_Button.BackColor = Color.LightGreen;
                    ProgrammerStatus_Button.Text = "Programmer Connected";
                    ChannelSelection();
                }
            }
            else
            {
                ProgrammerStatus_Button.BackColor = Color.Red;
                ProgrammerStatus_Button.Text = "Programmer Disconnected";
            }

            ProgrammerCheckInProgress = false;
        }

        /// <summary>
        /// Showing the form restarts polling and hiding it waits for any running tick and then
        /// stops it.
        /// </summary>
        private void PW_DeviceSelection_Form_VisibleChanged(object sender, EventArgs e)
        {
            var c = (PW_DeviceSelection_Form)sender;

            if (c.Visible)
                ResumeProgrammerCheck();
            else
                StopProgrammerCheck();
        }
        #endregion

        #region "Channel Number Selection"
        private void ChannelNumber_NumericControl_ValueChanged(object sender, EventArgs e)
        {
            ChannelSelection();
        }

        /// <summary>
        /// Sends a channel only when multichannel and changed; e.g. the control at 3 with
        /// CurrentChannel 1 stores 3 and calls SetChannel(3). The control only holds whole numbers
        /// 1 to 255, so the int cast keeps the value.
        /// </summary>
        private void ChannelSelection()
        {
            if (!PW.MassCal.SingleChannel)
            {
                if (PW.CurrentChannel != ChannelNumber_NumericControl.Value)
                {
                    PW.CurrentChannel = (int)ChannelNumber_NumericControl.Value;
                    PW.MassCal.SetChannel(PW.CurrentChannel);
                }
            }
        }
        #endregion

        #region GUI Boilerplate

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components container owns the image list and the timer, so disposing it stops and
        /// frees both.
        /// </summary>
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

            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PW_DeviceSelection_Form));
            this.DeviceSelection_Groupbox = new System.Windows.Forms.GroupBox();
            this.IPA_Button = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.IUA_Button = new System.Windows.Forms.Button();
            this.ResizePanel = new System.Windows.Forms.Panel();
            this.ProgrammerStatus_Button = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.ProgrammerCheckTimer = new System.Windows.Forms.Timer(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.ChannelNumber_NumericControl = new System.Windows.Forms.NumericUpDown();
            this.DeviceSelection_Groupbox.SuspendLayout();
            this.ResizePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChannelNumber_NumericControl)).BeginInit();
            this.SuspendLayout();
            // 
            // DeviceSelection_Groupbox
            // 
            this.DeviceSelection_Groupbox.Controls.Add(this.ChannelNumber_NumericControl);
            this.DeviceSelection_Groupbox.Controls.Add(this.label2);
            this.DeviceSelection_Groupbox.Controls.Add(this.IPA_Button);
            this.DeviceSelection_Groupbox.Controls.Add(this.IUA_Button);
            this.DeviceSelection_Groupbox.Location = new System.Drawing.Point(3, 49);
            this.DeviceSelection_Groupbox.Name = "DeviceSelection_Groupbox";
            this.DeviceSelection_Groupbox.Size = new System.Drawing.Size(422, 272);
            this.DeviceSelection_Groupbox.TabIndex = 1;
            this.DeviceSelection_Groupbox.TabStop = false;
            // 
            // IPA_Button
            // 
            this.IPA_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            this.IPA_Button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.IPA_Button.ImageIndex = 1;
            this.IPA_Button.ImageList = this.imageList1;
            this.IPA_Button.Location = new System.Drawing.Point(6, 153);
            this.IPA_Button.Name = "IPA_Button";
            this.IPA_Button.Size = new System.Drawing.Size(407, 109);
            this.IPA_Button.TabIndex = 1;
            this.IPA_Button.Text = "IPA - ICE Poly Amplifier";
            this.IPA_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.IPA_Button.UseVisualStyleBackColor = true;
            this.IPA_Button.Click += new System.EventHandler(this.IPA_Button_Click);
            // 
            // imageList1
            // 
            this.imageList1.Images.AddRange(new System.Drawing.Image[] { new System.Drawing.Bitmap(16, 16), new System.Drawing.Bitmap(16, 16) }); // blank placeholders for the two pictures
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "IUA Front.png");
            this.imageList1.Images.SetKeyName(1, "IPA Front.png");
            // 
            // IUA_Button
            // 
            this.IUA_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            this.IUA_Button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.IUA_Button.ImageIndex = 0;
            this.IUA_Button.ImageList = this.imageList1;
            this.IUA_Button.Location = new System.Drawing.Point(6, 38);
            this.IUA_Button.Name = "IUA_Button";
            this.IUA_Button.Size = new System.Drawing.Size(407, 109);
            this.IUA_Button.TabIndex = 0;
            this.IUA_Button.Text = "IUA - ICE Universal Amplifier";
            this.IUA_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.IUA_Button.UseVisualStyleBackColor = true;
            this.IUA_Button.Click += new System.EventHandler(this.IUA_Button_Click);
            // 
            // ResizePanel
            // 
            this.ResizePanel.Controls.Add(this.ProgrammerStatus_Button);
            this.ResizePanel.Controls.Add(this.label1);
            this.ResizePanel.Controls.Add(this.DeviceSelection_Groupbox);
            this.ResizePanel.Location = new System.Drawing.Point(6, 5);
            this.ResizePanel.Name = "ResizePanel";
            this.ResizePanel.Size = new System.Drawing.Size(432, 331);
            this.ResizePanel.TabIndex = 2;
            // 
            // ProgrammerStatus_Button
            // 
            this.ProgrammerStatus_Button.Location = new System.Drawing.Point(302, 7);
            this.ProgrammerStatus_Button.Name = "ProgrammerStatus_Button";
            this.ProgrammerStatus_Button.Size = new System.Drawing.Size(114, 41);
            this.ProgrammerStatus_Button.TabIndex = 3;
            this.ProgrammerStatus_Button.Text = "Programmer Disconnected";
            this.ProgrammerStatus_Button.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(19, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(276, 39);
            this.label1.TabIndex = 2;
            this.label1.Text = "Device Selection";
            // 
            // ProgrammerCheckTimer
            // 
            this.ProgrammerCheckTimer.Enabled = true;
            this.ProgrammerCheckTimer.Interval = 500;
            this.ProgrammerCheckTimer.Tick += new System.EventHandler(this.ProgrammerCheckTimer_Tick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(307, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Channel:";
            // 
            // ChannelNumber_NumericControl
            // 
            this.ChannelNumber_NumericControl.Location = new System.Drawing.Point(358, 10);
            this.ChannelNumber_NumericControl.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.ChannelNumber_NumericControl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ChannelNumber_NumericControl.Name = "ChannelNumber_NumericControl";
            this.ChannelNumber_NumericControl.Size = new System.Drawing.Size(47, 20);
            this.ChannelNumber_NumericControl.TabIndex = 3;
            this.ChannelNumber_NumericControl.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ChannelNumber_NumericControl.ValueChanged += new System.EventHandler(this.ChannelNumber_NumericControl_ValueChanged);
            // 
            // PW_DeviceSelection_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(443, 343);
            this.Controls.Add(this.ResizePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PW_DeviceSelection_Form";
            this.Text = "PW_DeviceSelectioon";
            this.VisibleChanged += new System.EventHandler(this.PW_DeviceSelection_Form_VisibleChanged);
            this.Resize += new System.EventHandler(this.PW_DeviceSelectioon_Resize);
            this.DeviceSelection_Groupbox.ResumeLayout(false);
            this.DeviceSelection_Groupbox.PerformLayout();
            this.ResizePanel.ResumeLayout(false);
            this.ResizePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChannelNumber_NumericControl)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private Button IPA_Button;
        private Button IUA_Button;
        private ImageList imageList1;
        private Panel ResizePanel;
        private Label label1;
        /// <summary>
        /// The constructor stores the wizard's handler here, and each successful device click
        /// reports its selection to it.
        /// </summary>
        public event PW_Child_Event PW_Child_Event_Func;
        private Button ProgrammerStatus_Button;
        private GroupBox DeviceSelection_Groupbox;
        private Timer ProgrammerCheckTimer;
        private NumericUpDown ChannelNumber_NumericControl;
        private Label label2;
    }
}
