/*
 * Checks GraphView drawing, double-click hit testing and scrolling on recorded series. LineRows
 * reads the private graph field and counts bitmap rows that hold opaque near-black pixels, so a
 * flat line covers few rows and a climbing line covers many.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace service_tool.Tests
{
    public class GraphTests
    {
        private class ClickableGraphView : GraphView
        {
            /// <summary>
            /// Exposes the protected handler; y is fixed at 60, so only x selects the sample.
            /// </summary>
            public void DoubleClickAt(int x)
            {
                OnMouseDoubleClick(new MouseEventArgs(MouseButtons.Left, 2, x, 60, 0));
            }
        }

        /// <summary>
        /// Rows of the view's graph bitmap that hold pixels of the first line colour (black).
        /// </summary>
        private static int LineRows(GraphView view)
        {
            Graph graph = (Graph)typeof(GraphView).GetField("graph", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
            Bitmap bitmap = graph.GetBitmap();
            int rows = 0;
            // The bottom 10 rows are skipped, and the break counts each row once however many dark
            // pixels it holds.
            for (int y = 0; y < bitmap.Height - 10; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    Color c = bitmap.GetPixel(x, y);
                    if (c.A == 255 && c.R < 60 && c.G < 60 && c.B < 60)
                    {
                        rows++;
                        break;
                    }
                }
            }
            return rows;
        }

        /// <summary>
        /// Graph: each of the form's views draws the series of its own parameter.
        /// </summary>
        [Fact]
        public void TheFormsViewsDrawTheRecordedSeries()
        {
            GraphViewList.Clear();
            // The form fills the static GraphViewList, and the lines below read its first two
            // views.
            using (MainForm form = new MainForm())
            {
                // parameter 0 climbs, parameter 1 stays level
                TestData.Record(60, (param, sample) => param == 0 ? sample * 10 : 2450);
                // Calls the named method on every view in the list.
                GraphViewList.Do("InitializeGraph");
                GraphViewList.Do("UpdateView");

                Assert.Equal("Outdoor Air Temp [°C]", GraphViewList.Views(0).Title);
                Assert.Equal("High Pressure [kPa]", GraphViewList.Views(1).Title);
                Assert.True(LineRows(GraphViewList.Views(0)) > 20);
                Assert.InRange(LineRows(GraphViewList.Views(1)), 1, 3);
            }
        }

        [Fact]
        public void ADoubleClickMarksTheSampleUnderTheMouseAtTheZoomAndScroll()
        {
            TestData.Record(100, (param, sample) => sample);
            ClickableGraphView view = new ClickableGraphView();
            int clicked = -1;
            view.GraphMouseDoubleClick += (sender, index) => clicked = index;
            view.InitializeGraph();

            view.NowLocation = 200;
            view.DoubleClickAt(30 + 50);
            // At 10 px per sample after the 30 px offset: (200 + 50) / 10 = 25.
            Assert.Equal(25, clicked);
            Assert.Equal(25, view.SelectIndex);

            view.GridWidthScale = 5;
            view.DoubleClickAt(30 + 50);
            // The expected 50 matches (200 + 50) / 5.
            Assert.Equal(50, clicked);

            clicked = -1;
            view.NowLocation = 0;
            view.DoubleClickAt(30 + 5 * 150);
            // 750 / 5 = 150 is past the 100 samples, so no event fires and clicked stays −1.
            Assert.Equal(-1, clicked);
        }

        [Fact]
        public void AutoScrollKeepsTheNewestSampleInViewAndToHeadGoesBack()
        {
            TestData.Record(100, (param, sample) => sample);
            GraphView view = new GraphView();
            view.InitializeGraph();

            // Without auto scroll, the position stays at 0.
            view.AddData(false);
            Assert.Equal(0, view.NowLocation);
            view.AddData(true);
            // 100 samples at 10 px each, less one view of 960 px
            Assert.Equal(40, view.NowLocation);

            view.ToHead();
            Assert.Equal(0, view.NowLocation);
        }
    }
}
