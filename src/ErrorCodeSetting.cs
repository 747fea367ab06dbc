using System;
using System.Collections.Generic;

namespace service_tool
{
    /// <summary>
    /// エラーコード設定（esetting.fgs）
    /// </summary>
    public class ErrorCodeSetting
    {
        /// <summary>
        /// 内部コードからエラーコードへの表
        /// </summary>
        public Dictionary<byte, ErrorCode> InternalPcsCode = new Dictionary<byte, ErrorCode>();

        /// <summary>
        /// エラー履歴のEEPROMアドレス（各コードの下位、上位の順）
        /// </summary>
        public List<UInt16> EepAdress = new List<UInt16>();
    }
}
