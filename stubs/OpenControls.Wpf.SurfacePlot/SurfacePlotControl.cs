// Stand-in for the WPF 3-D surface plot control of OpenControls.Wpf.SurfacePlot, which no registry
// serves and whose WPF doesn't run here. It is a plain Windows Forms control that takes the
// configuration and the data and shows, as its text, what it was handed; it renders no plot.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OpenControls.Wpf.SurfacePlot.Model;

namespace OpenControls.Wpf.SurfacePlot
{
    public class SurfacePlotControl : Control
    {
        public void Initialise(Configuration configuration)
        {
            BackColor = Color.FromName(configuration.BackgroundColour);
            ForeColor = Color.FromName(configuration.LabelColour);
        }

        public void SetData(List<List<float>> z, double xMin, double xMax, int xTicks, double yMin, double yMax, int yTicks,
            double zMin, double zMax, int zTicks)
        {
            Text = $"Surface of {z.Count} × {z.Max(row => row.Count)} points: x {xMin}…{xMax}, y {yMin}…{yMax}, z {zMin}…{zMax}";
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
