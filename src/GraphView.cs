/*
 * Scrolling time-series chart. Grid draws a background bitmap, Graph plots samples onto it, and
 * OnPaint draws that bitmap shifted by the scroll position, then adds error shading, a center
 * line, a selected-sample marker, axis labels and, in multi-line mode, the Legend. Positions are
 * in pixels, computed as sample index times grid_scale_w. now_location is the visible left edge,
 * and graph.TotalLocation is where the bitmap was last rendered. Small scrolls only repaint the
 * old bitmap. UpdateView renders again after large scrolls, zoom, amplitude or parameter changes.
 * Parameter data comes from the static CommDataOperator lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace service_tool
{
    /// <summary>
    /// グラフ表示コントロール（Grid、Graph、Legend で描画する）
    /// </summary>
    public partial class GraphView : UserControl
    {
        #region 定数とメンバ
        /// <summary>
        /// Subtracted from the client height in CanvasHeight and used as the plot's top offset in
        /// OnPaint.
        /// </summary>
        private const int TopBarHeight = 24;        // コンボボックス等の行の高さ
        /// <summary>
        /// This bottom strip of the plot is left out of the height of the shading, the center line
        /// and the marker.
        /// </summary>
        private const int TimeLineHeight = 10;      // Graph の時間線の高さ

        /// <summary>
        /// Holds the dimensions and the horizontal and vertical scales used for every pixel and
        /// index conversion in this control.
        /// </summary>
        private GridSize size = new GridSize();
        private Grid grid;
        private Graph graph = new Graph();
        private Legend legend = new Legend();
        /// <summary>
        /// Kept separate from graph.TotalLocation so that scrolling can repaint the previously
        /// rendered bitmap with an offset instead of rendering it again.
        /// </summary>
        private float now_location;                 // 表示中の左端の位置（ピクセル）
        /// <summary>
        /// Null when no parameters exist, which stops OnPaint from drawing axis labels.
        /// </summary>
        private Graph.GraphScale view_scale;        // 最後に描画したときの縦スケール
        /// <summary>
        /// Set on mouse-down inside the legend in multi-line mode, and always cleared on mouse-up.
        /// </summary>
        private bool is_legend_drag;
        /// <summary>
        /// Compared on mouse-up to tell a click on the legend from a drag.
        /// </summary>
        private Point mouse_down_point;
        private string title = "No title";
        #endregion

        #region イベント
        public delegate void ViewScrollHandler(object sender, EventArgs e);
        public event ViewScrollHandler ViewScroll;

        public delegate void ViewMouseUpHandler(object sender, EventArgs e);
        public event ViewMouseUpHandler ViewMouseUp;

        /// <summary>
        /// Raised after zooming, with the new pixels per sample and the adjusted left edge, so
        /// other views can follow.
        /// </summary>
        public delegate void GraphZoomInHandler(object sender, float scale, float location);
        public event GraphZoomInHandler GraphZoomIn;

        public delegate void GraphZoomOutHandler(object sender, float scale, float location);
        public event GraphZoomOutHandler GraphZoomOut;

        /// <summary>
        /// Carries the index of a double-clicked sample, raised only for indices inside the
        /// recorded history.
        /// </summary>
        public delegate void GraphMouseDoubleClickHandler(object sender, int index);
        public event GraphMouseDoubleClickHandler GraphMouseDoubleClick;
        #endregion

        public GraphView()
        {
            InitializeComponent();
            // Graph and Grid get the same GridSize instance, so size and scale changes made here
            // reach both renderers.
            graph.size = size;
            grid = new Grid(size);
            SelectIndex = -1;
            // Double buffering with full user painting avoids flicker, because OnPaint redraws the
            // whole plot every time.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        #region プロパティ
        /// <summary>
        /// 網掛けするエラー区間
        /// </summary>
        public List<ErrorRange> ErrorRengeList { get; set; }

        /// <summary>
        /// 縦グリッドの間隔
        /// </summary>
        public float GridScale
        {
            get { return size.grid_scale_h; }
            set { size.grid_scale_h = value; }
        }

        /// <summary>
        /// 時間軸の拡大率（1標本のピクセル数）
        /// </summary>
        public float GridWidthScale
        {
            get { return size.grid_scale_w; }
            set
            {
                size.grid_scale_w = value;
                // size.ws is updated only when value / 10 is found exactly in GridSize.wScale.
                // Otherwise ws keeps its previous index.
                int ws = Array.IndexOf(GridSize.wScale, value / 10);
                if (ws >= 0)
                {
                    size.ws = ws;
                }
            }
        }

        /// <summary>
        /// 単一表示で最初に表示するパラメータ
        /// </summary>
        public int IndexNumber { get; set; }

        public bool IsAutoScaling
        {
            get { return graph.IsAutoScaleing; }
            set
            {
                graph.IsAutoScaleing = value;
                // The manual amplitude buttons can be used only while auto scaling is off.
                button_amp_up.Enabled = !value;
                button_amp_down.Enabled = !value;
                // Without a window handle the control cannot paint, so rendering waits for a later
                // UpdateView.
                if (IsHandleCreated)
                {
                    UpdateView();
                }
            }
        }

        public bool IsDrawCenterLine { get; set; }

        /// <summary>
        /// 全パラメータを凡例付きで表示する
        /// </summary>
        public bool IsMultiLine
        {
            get { return graph.IsMultiLine; }
            set { graph.IsMultiLine = value; }
        }

        public bool IsSingle { get; set; }

        /// <summary>
        /// スクロール位置（表示の左端、ピクセル）
        /// </summary>
        public float NowLocation
        {
            get { return now_location; }
            set
            {
                now_location = value;
                // Only the scroll bar moves here. Nothing is rendered until UpdateView or a
                // repaint.
                SetScrollValue();
            }
        }

        /// <summary>
        /// マークした標本の値
        /// </summary>
        public float NowValue { get; set; }

        public SystemSettingParam SettingParam { get; set; }

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                label_title.Text = value;
            }
        }

        /// <summary>
        /// 描画した位置（設定するとスクロール位置も移る）
        /// </summary>
        public float TotalLocation
        {
            get { return graph.TotalLocation; }
            set
            {
                // Setting both the render origin and the view edge makes the next paint show the
                // bitmap with no shift.
                graph.TotalLocation = value;
                NowLocation = value;
            }
        }

        /// <summary>
        /// マークした標本（-1はなし）
        /// </summary>
        public int SelectIndex { get; set; }
        #endregion

        #region 描画
        /// <summary>
        /// 表示幅（ピクセル）
        /// </summary>
        private int ViewWidth
        {
            // The visible width is taken as one third of the grid bitmap width, e.g. a 2700 px
            // bitmap gives 900 px.
            get { return size.GetGridBitmapWidth() / 3; }
        }

        private int CanvasHeight
        {
            // Height left for plotting between the top bar and the scroll bar, e.g. 120 - 24 - 17
            // = 79 when the scroll bar is 17 px.
            get { return ClientSize.Height - TopBarHeight - hScrollBar1.Height; }
        }

        private int ParamCount
        {
            get
            {
                // Zero while the parameter list has not been created, so callers skip every data
                // lookup.
                return CommDataOperator.CommunicatableParamList_S == null ? 0 : CommDataOperator.CommunicatableParamList_S.Count;
            }
        }

        /// <summary>
        /// データに合わせてコンボボックスと位置を初期化する
        /// </summary>
        public void InitializeGraph()
        {
            comboBox_param.Items.Clear();
            if (ParamCount > 0)
            {
                foreach (string caption in CommDataOperator.GetCaption())
                {
                    comboBox_param.Items.Add(caption);
                }
                // Limits the preferred start parameter to the last one, e.g. IndexNumber 7 with 5
                // parameters selects index 4.
                graph.ComboIndex = Math.Min(IndexNumber, ParamCount - 1);
                // Setting SelectedIndex raises SelectedIndexChanged, which renders the view once
                // for this parameter.
                comboBox_param.SelectedIndex = graph.ComboIndex;
            }
            SelectIndex = -1;
            // Resets both the render origin and the scroll position to the first sample.
            TotalLocation = 0;
            ChangeGraphType();
        }

        /// <summary>
        /// 現在のデータで Grid と Graph を描き直す
        /// </summary>
        public void UpdateView()
        {
            // Rendering is skipped when the plot would be under 20 px tall or no wider than the
            // left margin.
            if (CanvasHeight < 20 || ClientSize.Width <= size.graph_shift_size)
            {
                return;
            }
            size.Width = ClientSize.Width;
            size.Height = CanvasHeight + 30;
            // The parameter list may have shrunk since the selection was made, so the index is
            // limited to the last entry to keep the lookup below in range.
            if (ParamCount > 0 && graph.ComboIndex >= ParamCount)
            {
                graph.ComboIndex = ParamCount - 1;
            }

            // Rendering restarts from the current left edge, and later scrolls shift this bitmap
            // until they move a full view width away.
            graph.TotalLocation = now_location;
            grid.Draw();
            // Grid must be drawn first, because Graph plots onto the bitmap that Grid provides.
            graph.DrawGraph(grid.GetBitmap());
            // Cleared before the parameter check so that, with no parameters, OnPaint draws no
            // stale axis labels.
            view_scale = null;
            if (ParamCount > 0)
            {
                // Stored so that OnPaint can turn pixel rows back into values for the axis labels.
                view_scale = graph.GetAutoScaleTotal();
                if (IsMultiLine)
                {
                    legend.Draw();
                    Title = "All parameters";
                }
                else
                {
                    DisplayParamNumeric param = CommDataOperator.CommunicatableParamList_S[graph.ComboIndex].display_param;
                    Title = param.Caption + " [" + param.GetUnit() + "]";
                }
            }
            // The scroll range depends on the zoom level, which may have changed, so it is
            // refreshed on every render.
            SetScrollValue();
            Invalidate();
        }

        /// <summary>
        /// 描き直さずに現在の位置で再表示する
        /// </summary>
        public void Redraw()
        {
            // Only repaints, reusing the last rendered bitmap shifted by the current now_location.
            Invalidate();
        }

        /// <summary>
        /// 標本が追加された（auto_scrollなら最新を表示する）
        /// </summary>
        public void AddData(bool auto_scroll)
        {
            if (auto_scroll)
            {
                // Puts the newest sample at the right edge, e.g. 500 samples at 2 px in a 900 px
                // view gives 1000 - 900 = 100. Shorter histories stay at 0.
                now_location = Math.Max(0, CommDataOperator.GetHistoryCount() * size.grid_scale_w - ViewWidth);
            }
            // Only the scroll bar is updated here, so the caller must render or repaint to show
            // the new data.
            SetScrollValue();
        }

        /// <summary>
        /// 単一表示と複数表示の切り替え
        /// </summary>
        public void ChangeGraphType()
        {
            // The parameter selector is shown only in single-line mode, where one chosen parameter
            // is plotted.
            comboBox_param.Visible = !IsMultiLine;
        }

        /// <summary>
        /// 標本をマークして表示する
        /// </summary>
        public void SetDataIndex(int index)
        {
            SelectIndex = index;
            // Centers the marked sample, e.g. index 300 at 2 px in a 900 px view gives 600 - 450 =
            // 150. Early indices are limited to 0.
            now_location = Math.Max(0, index * size.grid_scale_w - ViewWidth / 2);
            UpdateView();
        }

        /// <summary>
        /// 先頭に戻る
        /// </summary>
        public void ToHead()
        {
            now_location = 0;
            UpdateView();
        }

        private void SetScrollValue()
        {
            // Total history width in pixels, e.g. 500 samples at 2 px gives 1000.
            int total = (int)(CommDataOperator.GetHistoryCount() * size.grid_scale_w);
            // One page is one view width. Math.Max keeps LargeChange at least 1 before the grid
            // has a size.
            hScrollBar1.LargeChange = Math.Max(1, ViewWidth);
            // An arrow step moves ten samples.
            hScrollBar1.SmallChange = Math.Max(1, (int)(size.grid_scale_w * 10));
            // Maximum is one less than the content width, but never less than the view width, so a
            // short history still gives a valid range.
            hScrollBar1.Maximum = Math.Max(total, ViewWidth) - 1;
            // A WinForms scroll bar reaches at most Maximum - LargeChange + 1 through user input,
            // so Value is limited to that. With 1000 px of content and a 900 px view, Maximum 999
            // limits Value to 100.
            hScrollBar1.Value = Math.Max(0, Math.Min((int)now_location, hScrollBar1.Maximum - hScrollBar1.LargeChange + 1));
        }

        /// <summary>
        /// 画面のX座標にある標本の番号
        /// </summary>
        private int IndexAt(int x)
        {
            // Reverse of XOf: removes the left margin, adds the scroll offset, divides by pixels
            // per sample and rounds. With margin 50, x 250, offset 100 and 2 px per sample, the
            // result is (250 - 50 + 100) / 2 = 150.
            return (int)Math.Round((x - size.graph_shift_size + now_location) / size.grid_scale_w);
        }

        private float XOf(int index)
        {
            // Screen X of a sample. It can fall outside the plot for samples out of view, and the
            // clip in OnPaint hides them.
            return size.graph_shift_size + index * size.grid_scale_w - now_location;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Bitmap bitmap = graph.GetBitmap();
            // There is no bitmap until Graph has rendered once, so nothing is painted before the
            // first successful UpdateView.
            if (bitmap == null)
            {
                return;
            }
            // The plot starts to the right of the left margin, where the axis labels go, and below
            // the top bar.
            Rectangle plot = new Rectangle(size.graph_shift_size, TopBarHeight, ClientSize.Width - size.graph_shift_size, CanvasHeight);
            int line_height = plot.Height - TimeLineHeight;

            // The clip stops the shifted bitmap and the overlays from covering the top bar, the
            // axis labels and the scroll bar.
            g.SetClip(plot);
            // The bitmap is offset by how far the view has scrolled since it was rendered.
            g.DrawImage(bitmap, plot.X + graph.ViewAreaFirst - now_location, plot.Y, bitmap.Width, bitmap.Height);
            if (ErrorRengeList != null)
            {
                using (Brush shade = new SolidBrush(Color.FromArgb(70, Color.Red)))
                {
                    foreach (ErrorRange range in ErrorRengeList)
                    {
                        float x = XOf(range.start);
                        // The shading runs to the left edge of fin + 1, so fin is inclusive. It is
                        // at least 2 px wide so that a single sample stays visible when zoomed
                        // out.
                        g.FillRectangle(shade, x, plot.Y, Math.Max(2, XOf(range.fin + 1) - x), line_height);
                    }
                }
            }
            if (IsDrawCenterLine)
            {
                g.DrawLine(Pens.Gray, plot.X, plot.Y + line_height / 2, plot.Right, plot.Y + line_height / 2);
            }
            if (SelectIndex >= 0)
            {
                g.DrawLine(Pens.Red, XOf(SelectIndex), plot.Y, XOf(SelectIndex), plot.Y + line_height);
            }
            // The clip is removed so that the axis labels can be drawn in the left margin.
            g.ResetClip();

            // 縦軸の値
            if (view_scale != null && view_scale.scale != 0)
            {
                using (Font font = SystemSetting.GetSystemFont(7))
                {
                    // One label every 20 px. The value reverses the plot mapping pixel = center -
                    // shift - value * scale. With line_height 100, shift 0 and scale 2, the top
                    // label shows 25.
                    for (int y = 0; y < line_height; y += 20)
                    {
                        float value = (line_height / 2 - y - view_scale.shift) / view_scale.scale;
                        // Labels are raised 6 px to sit on their tick, except the top one, which
                        // is held at the plot's top edge.
                        g.DrawString(value.ToString("0.#"), font, Brushes.Black, 0, plot.Y + Math.Max(0, y - 6));
                    }
                }
            }

            if (IsMultiLine && ParamCount > 0)
            {
                // The legend is drawn last and without a clip, so it sits above everything else.
                legend.DrawToCanvas(ClientSize.Width, ClientSize.Height, g, true);
            }
        }
        #endregion

        #region 操作
        private void comboBox_param_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 after Items.Clear, and that must not become the graph's
            // parameter index.
            if (comboBox_param.SelectedIndex >= 0)
            {
                graph.ComboIndex = comboBox_param.SelectedIndex;
                UpdateView();
            }
        }

        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            // The scroll value is the new left edge in pixels.
            now_location = e.NewValue;
            // Within one view width of the render origin, only the shifted bitmap is repainted.
            // Beyond that, the view is rendered again.
            if (Math.Abs(now_location - graph.TotalLocation) >= ViewWidth)
            {
                UpdateView();
            }
            else
            {
                Redraw();
            }
            if (ViewScroll != null)
            {
                ViewScroll(this, EventArgs.Empty);
            }
            // When the thumb is released, the view is rendered once more at the final position,
            // then listeners are told the drag ended.
            if (e.Type == ScrollEventType.EndScroll)
            {
                UpdateView();
                if (ViewMouseUp != null)
                {
                    ViewMouseUp(this, EventArgs.Empty);
                }
            }
        }

        private void button_zoom_in_Click(object sender, EventArgs e)
        {
            // GridSize computes the new left edge while it still holds the old scale, and only
            // then is the scale stepped.
            now_location = size.LocationScaleUp(now_location);
            size.DecScaleWidth();
            UpdateView();
            if (GraphZoomIn != null)
            {
                // Listeners receive the new pixels per sample and left edge so they can match this
                // zoom.
                GraphZoomIn(this, size.grid_scale_w, now_location);
            }
        }

        private void button_zoom_out_Click(object sender, EventArgs e)
        {
            // Zooming out also passes the view width to GridSize when it computes the new left
            // edge, then steps the scale.
            now_location = size.LocationScaleDown(now_location, ViewWidth);
            size.AddScaleWidth();
            UpdateView();
            if (GraphZoomOut != null)
            {
                GraphZoomOut(this, size.grid_scale_w, now_location);
            }
        }

        private void button_amp_up_Click(object sender, EventArgs e)
        {
            // Passes the current amplitude to UpAmplitude, and the step rule is in GridSize.
            size.UpAmplitude(size.Amplitude);
            UpdateView();
        }

        private void button_amp_down_Click(object sender, EventArgs e)
        {
            // Passes half the current amplitude to DownAmplitude.
            size.DownAmplitude(size.Amplitude / 2);
            UpdateView();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // A legend drag starts only in multi-line mode and only inside the legend area.
            is_legend_drag = IsMultiLine && legend.IsLegendArea(e.Location);
            mouse_down_point = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (is_legend_drag)
            {
                legend.Move(e.Location);
                // Refresh paints at once, so the legend follows the pointer without waiting for
                // the message queue to go idle.
                Refresh();
                // 反対側に移った凡例はドラッグを終える
                is_legend_drag = legend.IsLegendArea(e.Location);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // A press and release less than 4 px apart, adding the X and Y distances, counts as a
            // click. A click selects a legend line instead of moving the legend.
            if (is_legend_drag && Math.Abs(e.X - mouse_down_point.X) + Math.Abs(e.Y - mouse_down_point.Y) < 4)
            {
                legend.SelectLine(e.Location);
                UpdateView();
            }
            // Always reset, so that a later move with no press does not drag the legend.
            is_legend_drag = false;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            // The sample under the pointer is found first, so that double-clicks outside the
            // history can be ignored.
            int index = IndexAt(e.X);
            if ((IsMultiLine && legend.IsLegendArea(e.Location)) || index < 0 || index >= CommDataOperator.GetHistoryCount())
            {
                return;
            }
            SelectIndex = index;
            if (ParamCount > 0)
            {
                // The value is read from the parameter chosen in the combo box, also in multi-line
                // mode.
                NowValue = CommDataOperator.CommunicatableParamList_S[graph.ComboIndex].display_param.GetCorrectedNumber(index);
            }
            Redraw();
            if (GraphMouseDoubleClick != null)
            {
                GraphMouseDoubleClick(this, index);
            }
        }
        #endregion
    }
}
