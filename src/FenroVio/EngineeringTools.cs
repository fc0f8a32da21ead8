/*
 * Start screen that lists the program's screens as a column of buttons, plus one that opens a new
 * surface plot window on each click. All screen buttons share one click handler, which sends the
 * button's Tag to MainFormControl.ShowForm. Initialise must therefore receive the Main form before
 * any screen button is clicked.
 */
using System;
using System.Windows.Forms;

namespace FenroVio
{
    /// <summary>
    /// The first screen, shown at start and by Main Menu: a button for each screen Main registers,
    /// found by its Name, and one that opens the surface plot.
    /// </summary>
    public class EngineeringTools : Form
    {
        public Main MainFormControl;

        private System.Windows.Forms.Label Title_Label;
        private System.Windows.Forms.Button SurfacePlot_Button;

        public EngineeringTools()
        {
            InitializeComponent();
        }

        public void Initialise(Main MainForm)
        {
            MainFormControl = MainForm;
        }

        private void Screen_Button_Click(object sender, EventArgs e)
        {
            MainFormControl.ShowForm((string)((Button)sender).Tag);
        }

        private void SurfacePlot_Button_Click(object sender, EventArgs e)
        {
            new FenroVio.SurfacePlot.SurfacePlotForm().Show();
        }

        private Button ScreenButton(string text, string formName, int row)
        {
            Button button = new System.Windows.Forms.Button();
            // Rows sit 50 pixels apart from y = 60, so row 6 starts at 360 and ends at 400, above
            // the surface plot button at 460.
            button.Location = new System.Drawing.Point(20, 60 + row * 50);
            button.Name = formName + "_Button";
            button.Size = new System.Drawing.Size(300, 40);
            // The handler sends this Tag, not the caption, so it must match the Name that Main
            // registered the form under.
            button.Tag = formName;
            button.Text = text;
            button.Click += new System.EventHandler(this.Screen_Button_Click);
            return button;
        }

        private void InitializeComponent()
        {
            this.Title_Label = new System.Windows.Forms.Label();
            this.SurfacePlot_Button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // Title_Label
            //
            this.Title_Label.AutoSize = true;
            this.Title_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.Title_Label.Location = new System.Drawing.Point(16, 15);
            this.Title_Label.Name = "Title_Label";
            this.Title_Label.Text = "Engineering Tools";
            //
            // SurfacePlot_Button
            //
            this.SurfacePlot_Button.Location = new System.Drawing.Point(20, 460);
            this.SurfacePlot_Button.Name = "SurfacePlot_Button";
            this.SurfacePlot_Button.Size = new System.Drawing.Size(300, 40);
            this.SurfacePlot_Button.Text = "Surface Plot";
            this.SurfacePlot_Button.Click += new System.EventHandler(this.SurfacePlot_Button_Click);
            //
            // EngineeringTools
            //
            this.ClientSize = new System.Drawing.Size(660, 520);
            this.Controls.Add(this.Title_Label);
            this.Controls.Add(ScreenButton("ZSC31150", "ZSC31150_Form", 0));
            this.Controls.Add(ScreenButton("ZSC31050", "ZSC31050_Form", 1));
            this.Controls.Add(ScreenButton("RAA2S4251B", "RAA2S4251B_Form", 2));
            this.Controls.Add(ScreenButton("ZSSC3240", "ZSSC3240_Form", 3));
            this.Controls.Add(ScreenButton("Integrated Accelerometer", "IntegratedAccelerometer_Form", 4));
            this.Controls.Add(ScreenButton("Production Wizard", "ProductionWizard_Form", 5));
            this.Controls.Add(ScreenButton("Programmer Settings", "ProgrammerSettings_Form", 6));
            this.Controls.Add(this.SurfacePlot_Button);
            this.Name = "EngineeringTools";
            this.Text = "Engineering Tools";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
