/*
 * Exception that carries only a message and adds no fields or behavior.
 */
using System;

namespace service_tool
{
    /// <summary>
    /// 通信開始の失敗
    /// </summary>
    public class CommunicationException : Exception
    {
        public CommunicationException(string message)
            : base(message)
        { }
    }
}
