/*
 * Renders scrolling line graphs of parameter histories into a bitmap, and keeps a static list of
 * views that can all be sent one method call by name. DrawGraph drives the work: it draws the grid
 * image shifted to match TotalLocation, then gets a vertical scale from GetAutoScaleTotal, which
 * calls GetAutoScale and GetAutoShift. It then plots each parameter around a flipped mid-height
 * origin and labels a 10-pixel time strip below. The scale is fitted to the height of the
 * background_bitmap left by the previous DrawGraph, so until one exists the shift is 0 unless
 * ManualScale is set. A GridSize must be assigned to size before drawing.
 */
using System;
using System.Collections.Generic;

using System.Reflection;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace service_tool
{
    /// <summary>
    /// グラフ複数表示対応のグラフ管理クラス
    /// </summary>
    static public class GraphViewList
    {
        static List<GraphView> graph_views = new List<GraphView>();

        /// <summary>
        /// グラフの数を数えます。
        /// </summary>
        static public int CountOf()
        {
            return (graph_views.Count);
        }

        /// <summary>
        /// グラフを取得します。
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>GraphView</returns>
        static public GraphView Views(int index)
        {
            return (graph_views[index]);
        }

        /// <summary>
        /// グラフビューを追加
        /// </summary>
        /// <param name="data">データ</param>
        static public void Add(GraphView data)
        {
            graph_views.Add(data);
        }

        /// <summary>
        /// Calls the public method with this name on each registered view by reflection. It passes
        /// arg as the only argument, or no arguments when arg is null. A view whose type has no
        /// such method is skipped without error.
        /// </summary>
        static public void Do(string method, object arg = null)
        {
            foreach (GraphView graph_view in graph_views)
            {
                Type mytype = graph_view.GetType();
                // Type.GetMethod(string) searches only public members and throws
                // AmbiguousMatchException when the name is overloaded, so the target name must be
                // unique on each view type.
                MethodInfo mthInfo = mytype.GetMethod(method);
                if (mthInfo != null)
                {
                    if (arg == null)
                    {
                        mthInfo.Invoke(graph_view, null);
                    }
                    else
                    {
                        object[] args = new object[] { arg };
                        mthInfo.Invoke(graph_view, args);
                    }
                }
            }
        }

        static public void Clear()
        {
            graph_views.Clear();
        }
    }


    /// <summary>
    /// グラフ表示用データ管理クラス
    /// </summary>
    public class GraphData
    {
        public string Caption { get; set; }     // 名前
        public string Unit { get; set; }        // 単位
        public float[] val_element;         // 値
    }

    /// <summary>
    /// グラフ制御クラス
    /// </summary>
    public class Graph
    {
        private const int TimeLineBitmapHeight = 10;    // 時間線Bitmapの高さ

        public float ViewAreaFirst { get; set; }   // ビューエリアの先頭アドレス
        public float TotalLocation { get; set; }       // 全体の現在位置
        private Bitmap background_bitmap;           // 背景Bitmap
        public int ViewLength { get; set; }            // 表示している値の個数
        public int ComboIndex { get; set; }            // コンボボックスで選択しているグラフのインデックス
        public bool IsMultiLine { get; set; }          // 複数のラインを表示する場合はTrue
        public bool IsAutoScaleing { get; set; }       // 常に自動スケールの場合はTrue
        public GraphScale ManualScale { get; set; }    // フリーズ時の手動スケール
        public GridSize size;
        public Graph()
        {
            this.ViewAreaFirst = 0F;
            this.TotalLocation = 0F;
            this.ViewLength = 0;
            this.ComboIndex = 0;
            this.IsMultiLine = false;
            this.IsAutoScaleing = true;
            this.ManualScale = new GraphScale();
            // float.MinValue in min marks ManualScale as unset; as soon as min holds any other
            // value, GetAutoScaleTotal returns ManualScale instead of the computed scale.
            this.ManualScale.min = float.MinValue;
        }

        /// <summary>
        /// Maps a corrected value v to v * scale + shift pixels from the mid-height origin. min is
        /// the rounded value placed at the bottom margin, and div is 10 / scale, the value span
        /// covered by 10 pixels.
        /// </summary>
        public class GraphScale
        {
            public float min;
            public float div;

            public float shift;
            public float base_min;  // 自分が管理する後に、グラフ表示時に入れる値
            public float scale = 1;

            public GraphScale()
            {
            }

            public GraphScale(float s, float m, float d, float sh, float bm)
            {
                scale = s;
                min = m;
                div = d;
                shift = sh;
                base_min = bm;
            }
        }

        /// <summary>
        /// 背景Bitmap取得
        /// </summary>
        /// <returns>背景Bitmap</returns>
        public Bitmap GetBitmap()
        {
            return (this.background_bitmap);
        }

        /// <summary>
        /// 描画に使うパラメータの取得
        /// <param name="index">使いたいパラメータのインデックス</param>
        /// </summary>
        private IEnumerable<DisplayDataSet> GetDispData(bool is_multi_line, int index)
        {
            // This is a lazy iterator, so the list is read only when enumeration starts; in
            // single-line mode a bad index throws then, not at the call.
            if (is_multi_line)
            {
                foreach (DisplayDataSet param in CommDataOperator.CommunicatableParamList_S)
                {
                    yield return param;
                }
            }
            else
            {
                yield return CommDataOperator.CommunicatableParamList_S[index];
            }
        }


        /// <summary>
        /// グラフの最大値を含んだ情報を絶対値を基に取得する
        /// </summary>
        /// <returns>GraphScale</returns>
        public GraphScale GetAutoScaleTotal()
        {
            GraphScale graph_scale = new GraphScale();
            float max = float.MinValue;
            float min = float.MaxValue;

            // Takes the overall max and min over the visible parameters; in single-line mode the
            // selected parameter counts even when hidden. If nothing counts, both keep their
            // starting values and GetAutoScale returns the default scale.
            foreach (DisplayDataSet param in GetDispData(IsMultiLine, ComboIndex))
            {
                if (param.display_param.Visible || !IsMultiLine)
                {
                    //最大値と最小値を比較する
                    if (max < param.display_param.GetCorrectedMaxValue())
                    {
                        max = param.display_param.GetCorrectedMaxValue();
                    }
                    if (min > param.display_param.GetCorrectedMinValue())
                    {
                        min = param.display_param.GetCorrectedMinValue();
                    }
                }
            }

            graph_scale = this.GetAutoScale(false, max, min);

            // The ManualScale object itself is returned, not a copy, so a caller that edits the
            // result edits ManualScale; Amplitude is set to its scale so manual drawing uses the
            // same factor.
            if (this.ManualScale.min != float.MinValue)
            {
                // フリーズした時はこの値を使う
                graph_scale = this.ManualScale;
                size.Amplitude = graph_scale.scale;
            }
            else
            {
                if (this.IsAutoScaleing)
                {
                    // 自動スケーリングならAmplitudeを学習に使ってもらう
                    size.Amplitude = graph_scale.scale;
                }
                else
                {
                    // 手動スケーリングならAmplitudeに従ってもらう
                    graph_scale.scale = size.Amplitude;
                    graph_scale.div = 10 / graph_scale.scale;

                    // The multiply and divide by scale * 10 cancel, so this is min truncated
                    // toward zero: 3.7 gives 3, and -2.5 gives -2, which the next step lowers to
                    // -3 because min lies below it.
                    float round_off = (int)(min * graph_scale.scale * 10 / (graph_scale.scale * 10));
                    if ((round_off < 0) && (min - round_off < 0))  // ゼロ側に数値が大きすぎた場合
                    {
                        round_off--;
                    }
                    graph_scale.min = round_off;

                    graph_scale.shift = this.GetAutoShift(false, graph_scale.min * graph_scale.scale, min);
                }
            }

            return graph_scale;
        }

        /// <summary>
        /// グラフの最大値を含んだ情報を絶対値を基に取得する
        /// </summary>
        /// <param name="is_absolute">絶対値基準ならtrue, 6graph単位で表示するならfalse</param>
        /// <param name="max">ParameterDisplayの最大値</param>
        /// <param name="min">ParameterDisplayの最小値</param>
        public GraphScale GetAutoScale(bool is_absolute, float max, float min)
        {
            // With no bitmap there is no plot height to fit, so the default GraphScale is returned
            // (scale 1, all else 0); this happens until DrawGraph has built a bitmap.
            if (this.background_bitmap == null)
            {
                return (new GraphScale());
            }

            if (max == float.MinValue)
            {
                return (new GraphScale());
            }
            if (min == float.MaxValue)
            {
                return (new GraphScale());
            }

            float height = background_bitmap.Height - Graph.TimeLineBitmapHeight;
            float range_of_view = max - min;

            float scale = 0;
            float graph_min = 0;

            if (is_absolute == true)
            {
                scale = height / range_of_view;

                graph_min = min * scale * 10 / (scale * 10);    // 1 grid 分の切り下げ
            }
            else
            {
                int i;
                // Takes the first, largest table scale whose scaled range fits in the height less
                // a 20-pixel margin. For example, height 210 and range 30 give a limit of 190, so
                // 50, 20 and 10 (1500, 600 and 300 pixels) are rejected and 5 (150) is taken. If
                // nothing fits, the loop ends with scale at the last entry, 0.0001.
                for (i = 0; i < GridSize.Scale.Length; i++)     // きれいなスケールが得られるようスケール決定
                {
                    scale = GridSize.GetScale(i);

                    if (range_of_view * scale <= (height - 20))
                    {
                        break;
                    }
                }

                int round_off = (int)(min * scale * 10 / (scale * 10));

                if ((round_off < 0) && (min - round_off < 0))  // ゼロ側に数値が大きすぎた場合
                {
                    round_off--;
                }

                graph_min = round_off;
            }

            return new GraphScale(scale, graph_min, 10 / scale, this.GetAutoShift(is_absolute, graph_min * scale, min), 0);
        }

        /// <summary>
        /// 補正値を取得する
        /// </summary>
        /// <param name="is_absolute">絶対値基準ならtrueを入れる</param>
        /// <param name="minimum">縮小率をかけた後の数</param>
        /// <param name="min">最小値</param>
        public float GetAutoShift(bool is_absolute, float minimum, float min)
        {
            if (this.background_bitmap == null)
            {
                return 0;
            }
            if (min == float.MaxValue)
            {
                return 0;
            }

            float height;
            if (is_absolute == true)
            {
                height = (background_bitmap.Height - TimeLineBitmapHeight) / 2f;
            }
            else
            {
                height = (background_bitmap.Height - TimeLineBitmapHeight - 20) / 2f;    // グラフ枠分余白を持つ
            }
            // Minus half the usable height minus the scaled minimum, so graph_min lands at -half
            // below the origin. Example, non-absolute: a 220-pixel background gives half = (220 -
            // 10 - 20) / 2 = 95. Scale 5 and graph_min 4 give minimum 20 and shift -115, so value
            // 4 plots at -95, which is 10 pixels above the bottom of the 210-pixel line area.
            return -height - minimum;
        }

        /// <summary>
        /// 引数のグリッドを描く
        /// </summary>
        /// <param name="grid">グリッドのBitmap</param>
        public void DrawGraph(Bitmap grid)
        {
            if (grid == null)
            {
                return;
            }

            Bitmap line_bitmap = new Bitmap(grid.Width, grid.Height);
            Bitmap time_bitmap = new Bitmap(grid.Width, Graph.TimeLineBitmapHeight);
            Graphics line_g = Graphics.FromImage(line_bitmap);   // ライン描画用グラフィック領域作成
            Graphics time_g = Graphics.FromImage(time_bitmap);   // ライン描画用グラフィック領域作成

            // Samples per 10-pixel grid cell, since grid_scale_w is pixels per sample: 2.5 gives
            // 4. Above 10 pixels per sample this truncates to 0, and the guard below then skips
            // the modulo, which would divide by zero.
            int total_position = (int)(10 / size.grid_scale_w);     // グリッド一周分のパルス数
            float gridoffset_x = 0;                                    // 領域外にかかるグリッドのオフセットする座標
            if (total_position > 0)
            {
                // Shifts the grid by the sample's place within its cell. With grid_scale_w 2.5 and
                // TotalLocation 7, sample 2 of 4 gives a 5-pixel offset, so the grid lines scroll
                // with the data.
                gridoffset_x = ((int)(TotalLocation / size.grid_scale_w) % total_position) * size.grid_scale_w;
            }
            else
            {
                gridoffset_x = 0;
            }

            // グリッドを描画する
            line_g.DrawImage(grid, -gridoffset_x, 0);

            // 時間軸領域初期化
            time_g.FillRectangle(Brushes.AliceBlue, 0, 0, time_bitmap.Width, time_bitmap.Height);

            // 描画スタート地点から座標を変える
            line_g.ResetTransform();
            line_g.TranslateTransform(0, line_bitmap.Height / 2);
            line_g.ScaleTransform(1, -1); // ここでY軸は座標を反転させちゃいます。

            // パラメータが設定されている場合は
            if (CommDataOperator.CommunicatableParamList_S != null)
            {
                // With an empty list nothing is plotted, but background_bitmap is still rebuilt
                // from the grid and a blank time strip.
                if (CommDataOperator.CommunicatableParamList_S.Count > 0)
                {
                    line_g.SmoothingMode = SmoothingMode.AntiAlias;
                    Font system_font = SystemSetting.GetSystemFont(7);                         // システムフォント取得

                    // 座標系を考慮した描画する点の数
                    int point_count = (int)(size.GetGridBitmapWidth() / size.grid_scale_w);

                    // The window starts one third of the grid width behind TotalLocation. With
                    // GridSize defaults, width 240 and 10 pixels per sample give 24 points and an
                    // 80-pixel or 8-sample cut. TotalLocation 200 is sample 20, so ViewAreaFirst
                    // becomes 120, ViewLength 8, and samples 12 to 35 are drawn at x 0 to 230.
                    int cut_width = size.GetGridBitmapWidth() / 3;

                    // 本描画は時間軸が逆なので時間軸から整形しないとおかしくなる
                    int shift_timeaxis = (int)(TotalLocation / size.grid_scale_w);
                    int cut_timeaxis = (int)(cut_width / size.grid_scale_w);

                    // データ先頭インデックスとデータ長を保持
                    ViewAreaFirst = (int)(shift_timeaxis * size.grid_scale_w) - cut_width;
                    shift_timeaxis -= cut_timeaxis;
                    int timeaxis_line = shift_timeaxis;
                    ViewLength = cut_timeaxis;

                    int color_index = 0;
                    GraphScale graph_scale = GetAutoScaleTotal();
                    foreach (DisplayDataSet param in GetDispData(IsMultiLine, ComboIndex))
                    {
                        List<PointF> point = new List<PointF>();// ここに入れた値からラインが引かれる
                        shift_timeaxis = timeaxis_line;
                        for (int x = 0; x < point_count; x++)
                        {
                            // Indices before the start or past the end of this history are skipped
                            // while x still advances, so a short history leaves a gap at that
                            // side.
                            if (shift_timeaxis >= 0 &&
                                shift_timeaxis < param.display_param.number_history.Count)
                            {
                                float y_point;
                                // Both branches use the same factor, because GetAutoScaleTotal,
                                // called just above, has made Amplitude and graph_scale.scale
                                // equal in every case.
                                if (IsAutoScaleing == true)
                                {
                                    y_point = param.display_param.GetCorrectedNumber(shift_timeaxis)
                                            * graph_scale.scale;
                                    y_point += graph_scale.shift;
                                }
                                else
                                {
                                    y_point = (size.Amplitude * param.display_param.GetCorrectedNumber(shift_timeaxis));
                                    y_point += graph_scale.shift;
                                }

                                point.Add(new PointF(x * size.grid_scale_w, y_point));

                                // 時間の文字列を追加
                                if ((shift_timeaxis % (10 / (size.grid_scale_w / 10))) == 0)
                                {
                                    // A mark falls where the index is a multiple of 10 /
                                    // (grid_scale_w / 10): every 10 samples at 10 pixels per
                                    // sample and every 40 at 2.5, so 100 pixels apart either way.
                                    // time_history is read at an index checked only against
                                    // number_history, so it must be at least as long.
                                    line_g.DrawLine(Pens.White,
                                        new PointF(x * size.grid_scale_w, -(line_bitmap.Height / 2)),
                                        new PointF(x * size.grid_scale_w, +(line_bitmap.Height / 2)));
                                    time_g.DrawString(param.display_param.time_history[shift_timeaxis].ToString(), system_font, Brushes.Black, new PointF(x * size.grid_scale_w, 0));
                                }
                            }
                            shift_timeaxis++;
                        }

                        // データが2つ以上なら
                        if (point.Count > 1)
                        {
                            // Points are built for hidden parameters too, but drawn only when
                            // visible or in single-line mode. color_index advances for every
                            // parameter, so each line keeps the pen of its list position, numbered
                            // from 0 as Legend.Draw numbers its swatches.
                            if (param.display_param.Visible || !IsMultiLine)  // 表示フラグがonかマルチ表示でないなら
                            {
                                using (Pen pen = Legend.GetPen(color_index))
                                {
                                    line_g.DrawLines(pen, point.ToArray());
                                }
                            }
                        }
                        color_index++;
                    }
                    system_font.Dispose();
                }

                // Reached only when the parameter list exists; with a null list the old background
                // stays. The old bitmap is disposed here, so a Bitmap from GetBitmap must not be
                // used after the next DrawGraph.
                if (this.background_bitmap != null)
                {
                    this.background_bitmap.Dispose();
                }
                this.background_bitmap = new Bitmap(line_bitmap.Width, line_bitmap.Height + time_bitmap.Height);
                Graphics background_g = Graphics.FromImage(this.background_bitmap);   // ライン描画用グラフィック領域作成
                background_g.DrawImage(line_bitmap, 0, 0);
                background_g.DrawImage(time_bitmap, 0, line_bitmap.Height);
                background_g.Dispose();
            }
            line_g.Dispose();
            time_g.Dispose();
            line_bitmap.Dispose();
            time_bitmap.Dispose();
        }
    }
}
