namespace service_tool
{
    /// <summary>
    /// 単位系のベース
    /// </summary>
    public class UnitBase
    {
        /// <summary>
        /// SI単位
        /// </summary>
        public string SIUnit = "";
        /// <summary>
        /// 本来使用されている単位
        /// </summary>
        public string LocalUnit = "";
        /// <summary>
        /// タイプ
        /// </summary>
        public UnitType type = UnitType.Other;
    }
}
