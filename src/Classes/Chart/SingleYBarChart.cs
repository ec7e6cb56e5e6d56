/*
 * Sets up a ZedGraph control's pane in one constructor call. It sets the titles, turns each Line
 * into a curve, styles the Y axis and background, and adds an on-chart usage hint. It then enables
 * scrolling and point tooltips, recalculates the axes and repaints. The object keeps no state; the
 * control passed in is what changes.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using ZedGraph;
namespace AlnoTo.Classes.Chart
{
	public class SingleYBarChart
	{
		public SingleYBarChart(ref ZedGraphControl GraphControl, string Title, string LabelX, string LabelY, List<Line> Lines)
		{
			GraphPane oPane = GraphControl.GraphPane;

			oPane.Title.Text = Title;
			oPane.XAxis.Title.Text = LabelX;
			oPane.YAxis.Title.Text = LabelY;

			foreach (Line oLine in Lines) {
				// Point holds integers, so each X and Y becomes a double pair here.
				PointPairList oPoints = new PointPairList();

				foreach (Point oPoint in oLine.Points) {
					oPoints.Add(oPoint.X, oPoint.Y);
				}

				LineItem oCurve = oPane.AddCurve(oLine.Title, oPoints, oLine.Color, oLine.SymbolType);
				// The symbol fill uses SymbolColor, separate from the line's Color.
				oCurve.Symbol.Fill = new Fill(oLine.SymbolColor);
			}

			oPane.XAxis.MajorGrid.IsVisible = true;

			oPane.YAxis.Scale.FontSpec.FontColor = Color.Red;
			oPane.YAxis.Title.FontSpec.FontColor = Color.Red;
			oPane.YAxis.MajorTic.IsOpposite = false;
			oPane.YAxis.MinorTic.IsOpposite = false;
			oPane.YAxis.MajorGrid.IsZeroLine = false;
			oPane.YAxis.Scale.Align = AlignP.Inside;
			// Pins the Y axis minimum at 0.
			oPane.YAxis.Scale.Min = 0;

			oPane.Y2Axis.Scale.FormatAuto = true;

			oPane.Chart.Fill = new Fill(Color.White, Color.LightGray, 45);

			TextObj oInstText = new TextObj("Zoom: left mouse & drag\nPan: middle mouse & drag\nContext Menu: right mouse",
				0.05f, 0.95f, CoordType.ChartFraction, AlignH.Left, AlignV.Bottom);
			oInstText.FontSpec.StringAlignment = StringAlignment.Near;
			oPane.GraphObjList.Add(oInstText);

			GraphControl.IsShowHScrollBar = true;
			GraphControl.IsShowVScrollBar = true;
			GraphControl.IsAutoScrollRange = true;
			GraphControl.IsScrollY2 = true;
			GraphControl.IsShowPointValues = true;

			GraphControl.PointValueEvent += new ZedGraphControl.PointValueHandler(MyPointValueHandler);

			// AxisChange runs after all curves are added so the scales fit the data.
			GraphControl.AxisChange();
			GraphControl.Invalidate();
		}
		private string MyPointValueHandler(ZedGraphControl control, GraphPane pane, CurveItem curve, int iPt)
		{
			// Get the PointPair that is under the mouse
			PointPair pt = curve[iPt];

			// For example, the point (3, 12) on curve "A" reads "A is 12.00 units at 3.0 days".
			return (curve.Label.Text + " is " +  pt.Y.ToString("f2") + " units at " + pt.X.ToString("f1") + " days");
		}
	}
}
