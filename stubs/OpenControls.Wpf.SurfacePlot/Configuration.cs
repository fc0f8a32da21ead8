// Stand-in for the plot settings of OpenControls.Wpf.SurfacePlot (see SurfacePlotControl.cs).
namespace OpenControls.Wpf.SurfacePlot.Model
{
    public class Configuration
    {
        public double LabelAngleInDegrees { get; set; }
        public double LabelFontSize { get; set; }
        public double ZScale { get; set; }
        public string BackgroundColour { get; set; }
        public string FrameColour { get; set; }
        public string GridColour { get; set; }
        public string LabelColour { get; set; }
        public bool TransparentLabelBackground { get; set; }
    }
}
