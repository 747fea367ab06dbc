/*
 * For each pair in SourceList, copies the source item's current Number into the target item's
 * AlternateNumber. Update must run after the source values are refreshed, and with an empty list
 * it does nothing.
 */
using System.Collections.Generic;

namespace service_tool
{
    /// <summary>
    /// 他の項目のワードから取り出す項目（室内機のビットフィールド）の解析
    /// </summary>
    public class Type3Analyze
    {
        /// <summary>
        /// 解析する項目と、そのワードを持つ項目の組
        /// </summary>
        public List<KeyValuePair<DisplayDataSet, DisplayDataSet>> SourceList = new List<KeyValuePair<DisplayDataSet, DisplayDataSet>>();

        /// <summary>
        /// 各項目に元の項目のワードを代替値として渡す
        /// </summary>
        public void Update()
        {
            foreach (KeyValuePair<DisplayDataSet, DisplayDataSet> pair in SourceList)
            {
                pair.Key.display_param.AlternateNumber = pair.Value.display_param.Number;
            }
        }
    }
}
