/*
 * Operating modes of the indoor unit; the members take the values 0 to 5 in declaration order.
 */
namespace service_tool
{
    /// <summary>
    /// 運転モード（室内機の状態ワードのコード0～7）
    /// </summary>
    public enum OperationMode
    {
        ModeStop,
        ModeCool,
        ModeDry,
        ModeHeat,
        ModeVentilate,
        ModeAuto
    }
}
