namespace FenroVio.Top_Level
{
    partial class ProductionWizard_Form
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
            this.Wizard_Panel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // Wizard_Panel
            // 
            this.Wizard_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Wizard_Panel.Location = new System.Drawing.Point(0, 0);
            this.Wizard_Panel.Name = "Wizard_Panel";
            this.Wizard_Panel.Size = new System.Drawing.Size(865, 545);
            this.Wizard_Panel.TabIndex = 1;
            // 
            // ProductionWizard_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(865, 545);
            this.Controls.Add(this.Wizard_Panel);
            this.Name = "ProductionWizard_Form";
            this.Text = "Production Wizard";
            this.Load += new System.EventHandler(this.ProductionWizard_Form_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel Wizard_Panel;
    }
}
