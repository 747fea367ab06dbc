/*
 * Holds the layout and zoom settings that Grid and Graph share: plot size, horizontal zoom as
 * index ws into wScale, the vertical Amplitude, and the static Scale table that Graph.GetAutoScale
 * searches. The zoom-step methods clamp ws to the table and recompute grid_scale_w, the pixels per
 * sample. The location helpers double or halve a pixel position to follow one zoom step.
 */
namespace service_tool
{
    public class GridSize
    {
        /*---STATIC---------------------------------------------------------------------------------------------*/
        /// <summary>
        /// スケール（縮尺）　
        /// グリッド単位
        /// </summary>
        static public float[] Scale = new float[] {
                50, 20, 10, 5, 2, 1, 0.5f, 0.2f, 0.1f, 0.05f, 0.01f, 0.005f, 0.001f, 0.0005f, 0.0001f
        };
        /// <summary>
        /// Horizontal zoom factors that halve at each step; grid_scale_w is the chosen factor times
        /// 10, so the default ws 4 gives 10 pixels per sample.
        /// </summary>
        static public float[] wScale = new float[]{
                16,8,4,2,1,0.5f,0.25f,0.125f,0.0625f,0.03125f
        };
        static public float GetScale(int scale)
        {
            // 境界チェック
            int index = scale;
            // Out-of-range indices clamp to the first or last entry instead of throwing, so -1
            // gives 50 and 20 gives 0.0001.
            if (scale < 0)
            {
                index = 0;
            }
            else if (scale >= Scale.Length)
            {
                index = Scale.Length - 1;
            }
            return Scale[index];
        }
        /*---END STATIC-----------------------------------------------------------------------------------------*/

        public int ws = 4;    //wScale配列の添字
        public int graph_shift_size = 30;

        public float grid_scale_h = 10.0f; //縦スケール
        
        public float grid_scale_w = 10.0f;   // 横スケール
        public float grid_unit = 10;         // タイムグリッド横幅単位
        
        public int Width = 100;
        public int Height = 100;

        public float Amplitude = 1.0f;       // 拡大率
        
        public float LocationScaleUp(float location)
        {
            // Doubling keeps the position on the same sample when grid_scale_w doubles, which
            // DecScaleWidth does only from ws above 0.
            if (ws > 0)     // 添字1以上？
            {
                location *= 2;            // 現在位置x2
            }

            return location;
        }
        public float LocationScaleDown(float location, float view_width)
        {
            // Halving matches AddScaleWidth, which halves grid_scale_w only while ws is below the
            // last index.
            if (ws < (wScale.Length - 1))   // 添字最大値未満？
            {
                location /= 2;            // 現在位置 / 2
            }

            // A position left nearer the start than view_width is reset to 0: 300 halves to 150,
            // and with view_width 400 it becomes 0.
            if (view_width > location)
            {
                location = 0;
            }

            return location;
        }

        public void AddScaleWidth()
        {
            ws++;  // 添字加算
            if (ws >= wScale.Length)          // 添字制限値を超えてる？
            {
                ws = wScale.Length - 1;     // 添字を制限値まで加算
            }
            // Moving to the next, smaller factor halves the spacing, so ws 4 to 5 turns 10 into 5.
            grid_scale_w = wScale[ws] * 10;       // 拡大率取得
        }
        public void DecScaleWidth()
        {
            ws--;  // 添字デクリメント
            if (ws < 0)           // 添字制限値を超えてる？
            {
                ws = 0;      // 添字を制限値に戻す
            }
            grid_scale_w = wScale[ws] * 10;       // 拡大率取得
        }

        public int GetGridBitmapWidth()
        {
            // Width less the 30-pixel graph_shift_size, cut to whole grid units plus one, then
            // times three: Width 100 and grid_unit 10 give (7 + 1) * 10 * 3 = 240.
            return ((int)((Width - this.graph_shift_size) / grid_unit) + 1) * (int)grid_unit * 3;
        }
        public void UpAmplitude(float f)
        {
            Amplitude += f;
            // UpAmplitude and DownAmplitude keep Amplitude within 0.01 to 50, but
            // Graph.GetAutoScaleTotal assigns the field directly without this clamp.
            if (Amplitude >= 50)
            {
                Amplitude = 50;
            }
        }

        public void DownAmplitude(float f)
        {
            Amplitude -= f;
            if (Amplitude <= 0.01f)
            {
                Amplitude = 0.01f;
            }
        }
    }
}
