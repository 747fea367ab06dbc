/*
 * Unit kinds; Other comes first, so it is the default value.
 */
namespace service_tool
{
    /// <summary>
    /// 単位の種類
    /// </summary>
    public enum UnitType
    {
        Other,
        Pressure,
        Temperature,
        TemperatureF
    }
}
