namespace service_tool
{
    /// <summary>
    /// 表示データ
    /// </summary>
    public class DisplayDataSet
    {
        /// <summary>
        /// 表示パラメータ
        /// </summary>
        public DisplayParamNumeric display_param;

        /// <summary>
        /// ベースインデックス
        /// </summary>
        public int base_index;

        /// <summary>
        /// 初期化
        /// </summary>
        public DisplayDataSet()
        {
            TableNumber = 0;
        }

        /// <summary>
        /// テーブル番号
        /// </summary>
        /// <remarks>ベーステーブル番号</remarks>
        public byte TableNumber { get; set; }

    }
}
