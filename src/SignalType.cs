/*
 * Signal kinds, matched by name against each Param's Type attribute in the parameter table.
 */
namespace service_tool
{
    /// <summary>
    /// 信号の種類（室内機のビットフィールドはSriToCodeで取り出す）
    /// </summary>
    public enum SignalType
    {
        Normal,
        InnerRoomTemp,
        InnerSettingTemp,
        InnerExTemp,
        InnerOpeMode,
        InnerReqCode
    }
}
