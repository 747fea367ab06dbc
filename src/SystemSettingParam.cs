namespace service_tool
{
    /// <summary>
    /// アプリケーション設定（setup.cfg）
    /// </summary>
    public class SystemSettingParam
    {
        public SystemSettingParam()
        {
            ComPortName = "";
            SampleingInterval = 1;
            IsPressureUnit = true;
            IsTemperatureUnit = true;
            LicenceKey = "";
        }

        /// <summary>
        /// COMポート名
        /// </summary>
        public string ComPortName { get; set; }

        /// <summary>
        /// COMポートを保存する
        /// </summary>
        public bool IsComportSave { get; set; }

        /// <summary>
        /// サンプリング間隔（秒）
        /// </summary>
        public int SampleingInterval { get; set; }

        /// <summary>
        /// 圧力をSI単位で表示する
        /// </summary>
        public bool IsPressureUnit { get; set; }

        /// <summary>
        /// 温度をSI単位で表示する
        /// </summary>
        public bool IsTemperatureUnit { get; set; }

        /// <summary>
        /// グラフを複数行表示する
        /// </summary>
        public bool IsMultiLine { get; set; }

        /// <summary>
        /// ライセンスキー
        /// </summary>
        public string LicenceKey { get; set; }
    }
}
