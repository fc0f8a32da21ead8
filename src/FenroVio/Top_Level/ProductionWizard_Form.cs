/*
 * Three-page production wizard that hosts each page, itself a Form, inside Wizard_Panel as a child
 * control. Pages report back through callbacks passed to their constructors and use the event
 * sender as the payload. Device selection sends a DeviceSelectionObject and leads to AFE
 * selection, or straight to calibration when an existing calibration is continued; the AFE page
 * sends its gain and leads to calibration. PW_Back follows the same path in reverse and disposes
 * the page being left. The AFE and calibration forms are kept in fields and reused, and before
 * either is shown the device under test is taken from MassCal and cast to the chosen device's
 * type.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics.Contracts;
using FenroVio.ProductionWizard.ProductionWizard_ChildForms;
using FenroVio.DeviceProgramming.Devices;
using PN034_ProgrammingDLL;

namespace FenroVio.Top_Level
{
    public partial class ProductionWizard_Form : Form
    {
        /// <summary>
        /// Set by Initialise, which must run before the form loads; MassCal is the main form's
        /// shared programming DLL, read again on each AFE or calibration visit.
        /// </summary>
        public Main                                                     MainFormControl;
        public ProgrammingDLL                                           MassCal;
        public ZSSC3240                                                 ZSSC3240_deviceUnderTest;
        public RAA2S4251B                                               RAA2S4251B_deviceUnderTest;

        /// <summary>
        /// Device chosen on the selection page; it decides which of the two typed device-under-test
        /// fields is filled.
        /// </summary>
        public Device                                                   device;
        private int                                                     gain;
        public string                                                   serialNumber;

        /// <summary>
        /// Page last shown, which PW_Back reads to decide where to go.
        /// </summary>
        public WizardPage_Enum                                          CurrentWizardPage;
        public PW_DeviceSelection_Form                                  Stored_PW_DeviceSelection_Form;
        private PW_AFE_Form                                             Stored_PW_AFE_Form;
        /// <summary>
        /// Stored page forms are reused when moving forward; PW_Back disposes and clears the one
        /// being left so it is rebuilt from scratch next time.
        /// </summary>
        private PW_Calibration_Form                                     Stored_PW_Calibration_Form;
        public int CurrentChannel = 1;
        /// <summary>
        /// Set by the selection page. When true, the AFE page is skipped going forward and going
        /// back, and the calibration page loads existing calibration data.
        /// </summary>
        bool ContinueExistingCal = false;

        public enum WizardPage_Enum
        {
            DeviceSelection,
            AFESelection,
            Calibration
        }

        /// <summary>
        /// Payload the device selection page passes as the sender of its event;
        /// PW_DeviceSelection_Event unboxes it, so any other sender type throws
        /// InvalidCastException.
        /// </summary>
        public struct DeviceSelectionObject
        {
            public Device  device;
            public bool    ContinueExistingCal;
        }

        public ProductionWizard_Form()
        {
            InitializeComponent();
        }

        public void Initialise(Main MainForm)
        {
            MainFormControl                                             = MainForm;
            MassCal                                                     = MainForm.MassCal;
        }

        private void ProductionWizard_Form_Load(object sender, EventArgs e)
        {
            WizardPage(WizardPage_Enum.DeviceSelection);
        }

        /// <summary>
        /// Hides and disables the page currently in the panel and removes it without disposing it.
        /// It then builds or reuses the form for wizardPage and shows it as a child of the panel.
        /// The selection page is always a new form docked to the top; the other two pages fill the
        /// panel.
        /// </summary>
        private void WizardPage(WizardPage_Enum wizardPage)
        {
            CurrentWizardPage                                           = wizardPage;

            foreach (Form f in Wizard_Panel.Controls)
            {
                f.Enabled                                               = false;
                f.Visible                                               = false;
            }

            // Clear only detaches the pages; disposing them is left to PW_Back and
            // PW_DeviceSelection_Event.
            Wizard_Panel.Controls.Clear();

            // Placeholder that every valid case replaces; an unknown page throws before it is
            // used.
            Form currentForm                                            = new Form();
            currentForm.Dock                                            = DockStyle.Top;

            switch (wizardPage)
            {
                case WizardPage_Enum.DeviceSelection:
                    currentForm                                         = new PW_DeviceSelection_Form(this, PW_DeviceSelection_Event);
                    currentForm.Dock                                    = DockStyle.Top;
                    Stored_PW_DeviceSelection_Form                      = (PW_DeviceSelection_Form)currentForm;
                    break;

                case WizardPage_Enum.AFESelection:
                    switch (device)
                    {
                        case Device.ZSSC3240:
                            // The as cast leaves the field null if the DLL's device under test is
                            // not a ZSSC3240. Devices other than the two listed leave both typed
                            // fields unchanged.
                            ZSSC3240_deviceUnderTest                    = MassCal.DeviceUnderTest as ZSSC3240;
                            break;

                        case Device.RAA2S4251B:
                            RAA2S4251B_deviceUnderTest                  = MassCal.DeviceUnderTest as RAA2S4251B;
                            break;
                    }

                    if (Stored_PW_AFE_Form == null)
                    {
                        currentForm                                     = new PW_AFE_Form(this, PW_AFE_Event);
                        currentForm.Dock                                = DockStyle.Fill;
                        Stored_PW_AFE_Form                              = (PW_AFE_Form)currentForm;
                    }
                    else
                    {
                        currentForm                                     = Stored_PW_AFE_Form;
                    }

                    // Runs on every visit, including when the stored form is reused after going
                    // back from calibration, so the page is set up again each time it is shown.
                    Stored_PW_AFE_Form.Initialise();

                    break;

                case WizardPage_Enum.Calibration:
                    switch (device)
                    {
                        case Device.ZSSC3240:
                            ZSSC3240_deviceUnderTest                    = MassCal.DeviceUnderTest as ZSSC3240;
                            break;

                        case Device.RAA2S4251B:
                            RAA2S4251B_deviceUnderTest                  = MassCal.DeviceUnderTest as RAA2S4251B;
                            break;
                    }

                    if (Stored_PW_Calibration_Form == null)
                    {
                        currentForm                                     = new PW_Calibration_Form(this, PW_Calibration_Event);
                        currentForm.Dock                                = DockStyle.Fill;
                        Stored_PW_Calibration_Form                      = (PW_Calibration_Form)currentForm;
                    }
                    else
                    {
                        currentForm                                     = Stored_PW_Calibration_Form;
                    }
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(wizardPage));
            }
            
            // A Form must have TopLevel set to false before it can be added to another control's
            // Controls collection; Windows Forms throws otherwise.
            currentForm.TopLevel = false;
            currentForm.Visible = true;
            currentForm.Enabled = true;
            Wizard_Panel.Controls.Add(currentForm);
            currentForm.Show();

            // Existing calibration data is loaded only on the continue path, where the AFE
            // page was skipped, once the page shown has its device's lists.
            if (wizardPage == WizardPage_Enum.Calibration && ContinueExistingCal) Stored_PW_Calibration_Form.Load_Calibration();
        }

        /// <summary>
        /// Called from the pages to step back. On the selection page it disposes that page and
        /// builds a fresh one. Leaving AFE or calibration disposes that page and clears its field,
        /// so it is rebuilt next time. From calibration the target is the selection page on the
        /// continue path, because AFE was never shown; otherwise it is the kept AFE form, which
        /// WizardPage initialises again.
        /// </summary>
        public void PW_Back()
        {
            switch (CurrentWizardPage)
            {
                case WizardPage_Enum.DeviceSelection:
                    Stored_PW_DeviceSelection_Form.Dispose();
                    WizardPage(WizardPage_Enum.DeviceSelection);
                    break;

                case WizardPage_Enum.AFESelection:
                    Stored_PW_AFE_Form.Dispose();
                    Stored_PW_AFE_Form                                  = null;
                    WizardPage(WizardPage_Enum.DeviceSelection);
                    break;

                case WizardPage_Enum.Calibration:
                    Stored_PW_Calibration_Form.Dispose();
                    Stored_PW_Calibration_Form                          = null;

                    if (ContinueExistingCal)
                    {
                        WizardPage(WizardPage_Enum.DeviceSelection);
                    }
                    else
                    {
                        WizardPage(WizardPage_Enum.AFESelection);
                    }
                    break;

                default:
                    throw new InvalidOperationException("Unknown wizard page");
            }
        }

        private void PW_DeviceSelection_Event(object sender, EventArgs e)
        {
            // The selection page sends its choice as the sender, and unboxing fails for any other
            // type.
            DeviceSelectionObject O                                     = (DeviceSelectionObject)sender;

            device                                                      = O.device;
            ContinueExistingCal                                         = O.ContinueExistingCal;

            foreach (Form f in Wizard_Panel.Controls)
            {
                // The selection page is disposed here; WizardPage always builds a new one when
                // that page is next shown.
                f.Dispose();
            }
            
            if (ContinueExistingCal)
            {
                WizardPage(WizardPage_Enum.Calibration);
            }
            else
            {
                WizardPage(WizardPage_Enum.AFESelection);
            }
        }

        private void PW_AFE_Event(object sender, EventArgs e)
        {
            // The AFE page sends its gain as a boxed int in the sender slot.
            gain                                                        = (int)sender;
            WizardPage(WizardPage_Enum.Calibration);
        }

        private void PW_Calibration_Event(object sender, EventArgs e)
        {

        }
    }
}
