/*
 * Draws a legend bitmap listing each parameter with its pen sample and caption. Mouse positions on
 * it toggle line visibility or switch it between the left and right sides. Draw lays entries out
 * in columns of 18 rows, each 16 pixels high. DrawToCanvas places the bitmap and records
 * LegendArea and IsDraw. SelectLine, Move and IsLegendArea test points against that recorded area.
 * Draw must run before DrawToCanvas, which does nothing without a bitmap, and DrawToCanvas before
 * the hit tests, since only it sets LegendArea.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace service_tool
{
    /// <summary>
    /// 凡例クラス
    /// </summary>
    public class Legend
    {
        /// <summary>
        /// 凡例Bitmap
        /// </summary>
        private Bitmap legend_bitmap;

        /// <summary>
        /// 凡例を表示する領域
        /// </summary>
        private Rectangle LegendArea;

        /// <summary>
        /// 前回凡例を表示したフラグ
        /// </summary>
        private bool IsDraw;

        /// <summary>
        /// 左側表示か
        /// </summary>
        private bool IsLeft;

        /// <summary>
        /// 1列の行数
        /// </summary>
        private const int row_count = 18;
        /// <summary>
        /// 列数
        /// </summary>
        private int ColumnCount = 1;
        /// <summary>
        /// 列の幅
        /// </summary>
        private int ColumnWidth = 1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Legend()
        {
        }

        /// <summary>
        /// 凡例の色取得
        /// </summary>
        /// <param name="index">色の番号</param>
        /// <returns>ペン</returns>
        public static Pen GetPen(int index)
        {
            // Uses the 21 line colours three times over. Indices 0 to 20 are solid, 21 to 41 are
            // dashed with colour index - 21, and 42 and up are black dash-dot. For example, 25
            // gives dashed Purple and 50 gives dash-dot Black.
            int color_index = 0;        // 色
            DashStyle line_style = DashStyle.Solid;  // 線種
            // 線の色、線種を決定する
            if (line_color.Length > index)       // 線色数内？
            {
                color_index = index;                    // 色の添字
                line_style = DashStyle.Solid;           // 実線
            }
            else
            {
                color_index = index - line_color.Length;
                if (line_color.Length > color_index)        // 線色数内？
                {
                    line_style = DashStyle.Dash;            // 波線
                }
                else                                        // 続いて
                {
                    color_index = 0;                        // 添字は0に戻す
                    line_style = DashStyle.DashDot;         // 破線
                }
            }

            // Each call returns a new Pen that the caller must dispose; both callers here wrap it
            // in using.
            return new Pen(line_color[color_index], 1.5f) { DashStyle = line_style };
        }

        /// <summary>
        /// 凡例クリック時に線の有無をトグルする
        /// </summary>
        /// <param name="p">クリック位置</param>
        public void SelectLine(Point p)
        {
            int x, y;
            int index;

            if (CommDataOperator.CommunicatableParamList_S == null)
            {
                return;
            }
            if (CommDataOperator.CommunicatableParamList_S.Count == 0)
            {
                return;
            }

            x = p.X - LegendArea.Left;
            y = p.Y - LegendArea.Top;

            // Clicks within 10 pixels of the left or right edge, or 4 pixels of the top or bottom,
            // are ignored; the side margins include the coloured bar that Move reacts to.
            if (x < 10)
            {
                return;
            }
            if (x > (LegendArea.Width - 10))
            {
                return;
            }
            if (y < 4)
            {
                return;
            }
            if (y > (LegendArea.Height - 4))
            {
                return;
            }

            // The row comes from the 16-pixel rows Draw starts 4 pixels down, and the column from
            // ColumnWidth measured from x 7, with 18 rows per column. Example: ColumnWidth 100 and
            // a click at (120, 40) inside the legend give 2 + 1 * 18 = index 20.
            index = ((y - 4) / 16) + (((x - 7) / ColumnWidth) * row_count);

            // Empty rows below the last entry of a partly filled column map past the end of the
            // list and are ignored.
            if (CommDataOperator.CommunicatableParamList_S.Count <= index)
            {
                return;
            }

            // Visible controls both the gray overlay redrawn here and whether Graph.DrawGraph
            // draws that parameter's line.
            CommDataOperator.CommunicatableParamList_S[index].display_param.Visible = !CommDataOperator.CommunicatableParamList_S[index].display_param.Visible;    // 線の可視不可視を逆にする

            this.Draw();  // 凡例を描く
        }

        /// <summary>
        /// 移動 ドラッグによる表示位置変更
        /// </summary>
        /// <param name="p">位置</param>
        public void Move(Point p)
        {
            int x = p.X - LegendArea.Left;

            // Flips sides once the pointer reaches the 7-pixel strip at the legend's inner edge:
            // the right edge while on the left, the left edge while on the right. Draw moves the
            // bar to the new inner edge, but LegendArea keeps its old place until the next
            // DrawToCanvas.
            if (IsLeft == true)
            {
                if (x >= (LegendArea.Width - 7))
                {
                    this.IsLeft = !this.IsLeft; // 左右逆転

                    this.Draw();  // 凡例を描く
                }
            }
            else
            {
                if (x <= 7)
                {
                    this.IsLeft = !this.IsLeft; // 左右逆転

                    this.Draw();  // 凡例を描く
                }
            }
        }

        /// <summary>
        /// 凡例領域内か
        /// </summary>
        /// <param name="p">判定位置</param>
        /// <returns>判定結果</returns>
        public bool IsLegendArea(Point p)
        {
            // False whenever the last DrawToCanvas was told not to draw, so a hidden legend takes
            // no clicks.
            if (this.IsDraw == false)
            {
                return (false);
            }

            if (p.X < this.LegendArea.Left)
            {
                return (false);
            }
            if (p.X > this.LegendArea.Right)
            {
                return (false);
            }
            if (p.Y < this.LegendArea.Top)
            {
                return (false);
            }
            if (p.Y > this.LegendArea.Bottom)
            {
                return (false);
            }

            // Right and Bottom lie one pixel past the rectangle and still count as inside.
            return (true);
        }

        /// <summary>
        /// 凡例をキャンバスに作成する
        /// </summary>
        /// <param name="width">キャンバスの幅</param>
        /// <param name="height">キャンバスの高さ</param>
        /// <param name="g">そこに描くGraphicsオブジェクト</param>
        /// <param name="is_draw">描くかどうかのフラグ</param>
        public void DrawToCanvas(int width, int height, Graphics g, bool is_draw)
        {
            int x, y;

            if (this.legend_bitmap == null)
            {
                return;
            }

            // The left position is fixed at (50, 50); the right position leaves a 20-pixel gap to
            // the canvas width at the same height.
            if (this.IsLeft == true)
            {                               // 左寄せの場合
                x = 50;
                y = 50;

                LegendArea.X = x;
                LegendArea.Y = y;
                LegendArea.Width = legend_bitmap.Width;
                LegendArea.Height = legend_bitmap.Height;
            }
            else                            // 右寄せの場合
            {
                x = width - (legend_bitmap.Width + 20);
                y = 50;

                LegendArea.X = x;
                LegendArea.Y = y;
                LegendArea.Width = legend_bitmap.Width;
                LegendArea.Height = legend_bitmap.Height;
            }

            // LegendArea is updated even when is_draw is false; IsDraw records whether the hit
            // tests may use it.
            this.IsDraw = is_draw;

            if (is_draw == true)
            {
                g.DrawImage(legend_bitmap, x, y);
            }
        }

        /// <summary>
        /// 凡例の幅取得
        /// </summary>
        /// <param name="font">フォント</param>
        /// <returns>空を含む凡例の文字の幅</returns>
        private int GetBitmapWidth(Font font)
        {
            // Starts at int.MinValue and keeps the widest caption as measured by TextRenderer in
            // this font, so with no captions the result stays int.MinValue.
            int ret_val = int.MinValue;

            foreach (string caption in CommDataOperator.GetCaption())
            {
                Size size_caption = TextRenderer.MeasureText(caption, font);

                if (ret_val <= size_caption.Width)
                {
                    ret_val = size_caption.Width;
                }
            }

            return ret_val;
        }

        /// <summary>
        /// 凡例名取得
        /// </summary>
        /// <param name="data">DisplayDataSet</param>
        /// <returns>凡例に表示する文字列</returns>
        private string GetCaption(DisplayDataSet data)
        {
            // Returns None for missing data or display_param; otherwise returns the caption tagged
            // [o] when IsOuter is set and [i] when not.
            if (data == null)
            {
                return ("None");
            }

            if (data.display_param == null)
            {
                return ("None");
            }

            if (data.display_param.IsOuter == true)
            {
                return (data.display_param.Caption + "[o]");
            }
            else
            {
                return (data.display_param.Caption + "[i]");
            }
        }

        /// <summary>
        /// Bitmapを描く
        /// </summary>
        public Bitmap GetBitmapWithDrawing()
        {
            // Rebuilds first, so the bitmap reflects current visibility and side; GetBitmap
            // returns whatever Draw last built, or null before any Draw.
            Draw();

            return (legend_bitmap);
        }

        public Bitmap GetBitmap()
        {
            return (legend_bitmap);
        }

        /// <summary>
        /// Bitmapを描く
        /// </summary>
        public void Draw()
        {
            Font font = SystemSetting.GetSystemFont(8);                         // システムフォント取得

            // 必要なBitmapのサイズを計算する
            int width = this.GetBitmapWidth(font);

            if (this.legend_bitmap != null)
            {
                // The old bitmap is disposed before the new one is built, so a Bitmap taken from
                // GetBitmap is invalid after any Draw.
                this.legend_bitmap.Dispose();
            }

            // 縦幅
            int height = CommDataOperator.GetCommParamCount() * 16;
            // One 16-pixel row per parameter, up to 18 rows; further entries wrap into more
            // columns.
            if (height >= (row_count * 16))
            {
                height = row_count * 16;
            }
            // 列数
            int column_count = CommDataOperator.GetCommParamCount() / row_count;
            // Rounds up, so 20 parameters give 20 / 18 = 1 plus 1 for the remainder, which is 2
            // columns.
            if ((CommDataOperator.GetCommParamCount() % row_count) > 0)
            {
                column_count++;
            }
            ColumnCount = column_count;       // 列数を保持する
            // The extra 30 pixels leave room for the pen sample ahead of the caption, which starts
            // 35 pixels into each column. Example: a widest caption of 60 and 20 parameters give
            // 90-pixel columns and a bitmap of 187 by 293 pixels.
            int column_width = width + 30;        // 列幅
            ColumnWidth = column_width;     // 列の幅を保持する

            this.legend_bitmap = new Bitmap((column_width * column_count) + 7, height + 5);

            Brush background = new SolidBrush(Color.FromArgb(180, Color.Snow));               // 背景描画色
            Brush color_frame = new SolidBrush(Color.FromArgb(180, Color.RoyalBlue));         // 枠描画色
            Graphics graph = Graphics.FromImage(this.legend_bitmap);                // グラフィック領域作成

            graph.FillRectangle(background, 0, 0, this.legend_bitmap.Width, this.legend_bitmap.Height);
            graph.DrawRectangle(Pens.RoyalBlue, 0, 0, this.legend_bitmap.Width - 1, this.legend_bitmap.Height - 1);

            // 矢印を描く
            if (this.IsLeft == true)        // 左寄せの場合
            {
                // On the left, the bar and a white triangle pointing right sit on the right edge.
                // On the right, they sit on the left edge with the triangle pointing left. This is
                // the 7-pixel strip Move watches for.
                graph.FillRectangle(color_frame, this.legend_bitmap.Width - 5, 0, 5, this.legend_bitmap.Height);

                // 左向き矢印
                List<PointF> points = new List<PointF>();
                points.Add(new PointF(this.legend_bitmap.Width - 1, this.legend_bitmap.Height / 2));
                points.Add(new PointF(this.legend_bitmap.Width - 4, (this.legend_bitmap.Height / 2) - 3));
                points.Add(new PointF(this.legend_bitmap.Width - 4, (this.legend_bitmap.Height / 2) + 3));

                graph.FillPolygon(Brushes.White, points.ToArray());
            }
            else                            // 右寄せの場合
            {
                graph.FillRectangle(color_frame, 0, 0, 5, this.legend_bitmap.Height);

                // 右向き矢印
                List<PointF> points = new List<PointF>();
                points.Add(new PointF(1, this.legend_bitmap.Height / 2));
                points.Add(new PointF(4, (this.legend_bitmap.Height / 2) - 3));
                points.Add(new PointF(4, (this.legend_bitmap.Height / 2) + 3));

                graph.FillPolygon(Brushes.White, points.ToArray());
            }

            background.Dispose();
            color_frame.Dispose();

            // 以下凡例文字の描画を行う
            graph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;  // 文字をキレイに

            int row = 0;        // 行数
            int column = 0;     // 列数
            int color_index = 0;
            Brush off_overlay = new SolidBrush(Color.FromArgb(180, Color.Gray));     // 凡例オフの時の表記

            if (CommDataOperator.CommunicatableParamList_S.Count > 0)               // 何らかのパラメータ選定済み？
            {
                // The guard checks CommunicatableParamList_S, but the entries come from
                // GetModelInfo; each entry's row, column and pen follow its position in that
                // sequence.
                foreach (DisplayDataSet param in CommDataOperator.GetModelInfo())
                {
                    // 凡例の背景色を塗る
                    graph.FillRectangle(System.Drawing.Brushes.LightGray, 10 + (column_width * column), (row * 16) + 6, 21, 10);

                    // 色の部分を描く　1:少し太い線
                    using (Pen pen = GetPen(color_index))
                    {
                        graph.DrawLine(pen, 10 + (column_width * column), (row * 16) + 10, 30 + (column_width * column), (row * 16) + 10);
                    }

                    // パラメータ名
                    Brush color;
                    if (param.display_param.IsOuter == true)
                    {
                        color = Brushes.Black;      // ECU外はBlackで
                    }
                    else
                    {
                        color = Brushes.Blue;       // ECU内はBlueで
                    }
                    graph.DrawString(param.display_param.Caption, font, color, 35 + (column_width * column), (row * 16) + 4);

                    if (param.display_param.Visible == false)       // 選択解除？
                    {
                        // A hidden entry gets a translucent gray cover over swatch and caption,
                        // starting 6 pixels into its column and 14 pixels high.
                        graph.FillRectangle(off_overlay, 6 + (column_width * column), (row * 16) + 4, column_width - 5, 14);      // 色を塗りつぶす
                    }

                    row++;
                    color_index++;

                    // After 18 rows a divider is drawn 3 pixels past the column boundary, and
                    // drawing resumes at the top of the next column.
                    if (row >= row_count)
                    {
                        // 列の境界線
                        graph.DrawLine(Pens.DarkGray, (column_width * (column + 1)) + 3, 10, (column_width * (column + 1)) + 3, this.legend_bitmap.Height - 10);

                        column++;
                        row = 0;
                    }
                }
            }

            off_overlay.Dispose();
            font.Dispose();
            graph.Dispose();
        }

        /// <summary>
        /// 凡例の線の色
        /// </summary>
        private static Color[] line_color = new Color[]
				{
					Color.Black,	     Color.Blue,	      Color.Red,
					Color.Green,	     Color.Purple,	      Color.Yellow,
					Color.LightPink,     Color.Orange,	      Color.DarkGoldenrod,
					Color.MediumSlateBlue,Color.Indigo,	      Color.PaleVioletRed,
					Color.Maroon,	     Color.DarkBlue,	  Color.Violet,
					Color.SlateBlue,     Color.Olive,	      Color.Aqua,
					Color.MediumVioletRed,Color.LawnGreen,    Color.Lavender
				};

    }
}
