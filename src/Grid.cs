/*
 * Builds the grid image that Graph.DrawGraph shifts under the plotted lines: light gray, with
 * dotted white lines every 10 pixels across and every grid_scale_h pixels down. Its size comes
 * from the shared GridSize. The width is three times the visible span rounded up to whole grid
 * units, and the height is 40 pixels less than GridSize.Height.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
namespace service_tool
{
    public class Grid
    {
        private Bitmap grid_bitmap;     // グリッド用Bitmap
        public GridSize size;

        public Grid(GridSize sz)
        {
            this.size = sz;
        }

        public int GetGridBitmapWidth()
        {
            // Same formula as GridSize.GetGridBitmapWidth, applied to the size object.
            return ((int)((size.Width - this.size.graph_shift_size) / size.grid_unit) + 1) * (int)size.grid_unit * 3;
        }

        public Bitmap GetBitmap()
        {
            return (grid_bitmap);
        }
        public void Draw()
        {
            // Bitmap再作成
            if (this.grid_bitmap != null)
            {
                // Any Bitmap taken earlier from GetBitmap becomes unusable from here on.
                this.grid_bitmap.Dispose();
            }
            // GridSize.Height must exceed 40, since the Bitmap constructor throws for a zero or
            // negative height.
            this.grid_bitmap = new Bitmap(size.GetGridBitmapWidth(), size.Height - 40); //幅を制限して、描画にかかる時間を制限する
            Graphics graph_g = Graphics.FromImage(this.grid_bitmap);                    // グラフィック領域作成

            graph_g.FillRectangle(System.Drawing.Brushes.LightGray, 0, 0, grid_bitmap.Width, grid_bitmap.Height);  // 背景塗りつぶし

            Pen white_pen = new Pen(Color.White, 1);                                    // 大間用Pen
            white_pen.DashStyle = DashStyle.Dot;                                        // 波線スタイル

            //グリッド配置処理
            float tempShiftGridposition_x = 0;                  // グリッド書き出し時のx軸の領域外にかかるグリッドの座標
            float tempShiftGridposition_y = 0;                  // グリッド書き出し時のy軸の領域外にかかるグリッドの座標
            // Cancels to 10 whatever grid_scale_w is, so vertical lines stay 10 pixels apart at
            // every zoom while DrawGraph offsets the image.
            float tempGridwidth = 10 / size.grid_scale_w * size.grid_scale_w;                       // 表示グリッド幅の拡大・縮小値
                                                            // グリッドの配置
            for (int i = 0; i < (grid_bitmap.Width / (size.grid_unit)); i++)          // x軸の線を引く
            {
                // With defaults, width 240 divided by grid_unit 10 gives 24 lines at x 0 to 230.
                graph_g.DrawLine(white_pen, tempShiftGridposition_x, 0, tempShiftGridposition_x, grid_bitmap.Height);
                tempShiftGridposition_x += tempGridwidth;
            }
            for (int i = 0; i < (grid_bitmap.Height / (size.grid_scale_h)); i++)         // y軸の線を引く
            {
                graph_g.DrawLine(white_pen, 0, tempShiftGridposition_y, this.grid_bitmap.Width, tempShiftGridposition_y);
                // With default Height 100 the bitmap is 60 pixels high, giving 6 lines at y 0 to
                // 50.
                tempShiftGridposition_y += size.grid_scale_h;
            }

            white_pen.Dispose();
            graph_g.Dispose();
        }
    }
}
