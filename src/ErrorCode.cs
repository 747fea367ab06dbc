/*
 * Plain data holder that pairs a public code string with its message text.
 */
namespace service_tool
{
    /// <summary>
    /// エラーコード（公開コードとメッセージ）
    /// </summary>
    public class ErrorCode
    {
        public string PublicCode { get; set; }
        public string MessageString { get; set; }
    }
}
