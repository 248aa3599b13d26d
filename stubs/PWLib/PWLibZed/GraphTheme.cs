// Replaces PWLib's GraphTheme for this project: dark colours for a ZedGraph graph, matching WinFormsThemer.
using System.Drawing;
using System.Windows.Forms;
using PWLibForms;
using ZedGraph;

namespace PWLibZed
{
    public static class GraphTheme
    {
        public static void ApplyDarkMode(ZedGraphControl graph)
        {
            GraphPane pane = graph.GraphPane;
            Color fore = WinFormsThemer.Fore;

            graph.BackColor = WinFormsThemer.Back;
            pane.Fill = new Fill(WinFormsThemer.Back);
            pane.Chart.Fill = new Fill(WinFormsThemer.Field);
            pane.Border.Color = WinFormsThemer.Back;
            pane.Chart.Border.Color = Color.Gray;
            pane.Title.FontSpec.FontColor = fore;

            foreach (Axis axis in new Axis[] { pane.XAxis, pane.YAxis })
            {
                axis.Color = fore;
                axis.Title.FontSpec.FontColor = fore;
                axis.Scale.FontSpec.FontColor = fore;
                axis.MajorTic.Color = fore;
                axis.MinorTic.Color = fore;
                axis.MajorGrid.Color = Color.FromArgb(90, 90, 90);
            }

            pane.Legend.Fill = new Fill(WinFormsThemer.Back);
            pane.Legend.Border.Color = Color.Gray;
            pane.Legend.FontSpec.FontColor = fore;

            // Lightens the curves so that dark ones stay readable on the dark chart.
            foreach (CurveItem curve in pane.CurveList)
            {
                if (curve is LineItem line)
                {
                    line.Color = ControlPaint.Light(line.Color, 0.6f);
                    line.Symbol.Border.Color = line.Color;
                }
            }
        }
    }
}
