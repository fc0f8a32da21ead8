namespace FenroVio.SurfacePlot
{
    partial class SurfacePlotForm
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
            this.Activate3DView_Button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Activate3DView_Button
            // 
            this.Activate3DView_Button.Location = new System.Drawing.Point(12, 12);
            this.Activate3DView_Button.Name = "Activate3DView_Button";
            this.Activate3DView_Button.Size = new System.Drawing.Size(105, 23);
            this.Activate3DView_Button.TabIndex = 0;
            this.Activate3DView_Button.Text = "Activate 3D View";
            this.Activate3DView_Button.UseVisualStyleBackColor = true;
            this.Activate3DView_Button.Click += new System.EventHandler(this.Activate3DView_Button_Click);
            // 
            // SurfacePlotForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(661, 525);
            this.Controls.Add(this.Activate3DView_Button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SurfacePlotForm";
            this.Text = "SurfacePlot";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button Activate3DView_Button;
    }
}
