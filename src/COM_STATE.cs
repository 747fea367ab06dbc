namespace service_tool
{
    /// <summary>
    /// 通信の状態
    /// </summary>
    public enum COM_STATE
    {
        Stop,
        Active
    }
}
