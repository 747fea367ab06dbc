/*
 * Shows a unit's stored error codes in a read-only grid and passes the Get button's click on to
 * whoever subscribes to GetButtonClick. The owner fills CodeList and ErrorCodeSettingParam, then
 * calls ListUpdate. The button stays disabled from the designer until EnabledButton is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace service_tool
{
    /// <summary>
    /// ユニットのエラー履歴（EEPROM）表示
    /// </summary>
    public partial class TroubleHistory : UserControl
    {
        public delegate void GetButtonClickHandler(object sender, EventArgs e);

        /// <summary>
        /// 取得ボタンが押された
        /// </summary>
        public event GetButtonClickHandler GetButtonClick;

        /// <summary>
        /// 読み出したエラーコード
        /// </summary>
        public List<UInt32> CodeList = new List<UInt32>();

        public ErrorCodeSetting ErrorCodeSettingParam { get; set; }

        public TroubleHistory()
        {
            InitializeComponent();
        }

        public void EnabledButton()
        {
            button_get.Enabled = true;
        }

        public void Disabled()
        {
            button_get.Enabled = false;
        }

        /// <summary>
        /// CodeList を表示する（知らないコードは番号のみ）
        /// </summary>
        public void ListUpdate()
        {
            dataGridView1.Rows.Clear();
            for (int i = 0; i < CodeList.Count; i++)
            {
                ErrorCode code;
                // The range check comes before the byte cast. Without it, 0x1FF (511) would be cut
                // to 0xFF and could match another code; with it, 511 is shown as plain "511" with
                // an empty message.
                if (ErrorCodeSettingParam != null && CodeList[i] <= byte.MaxValue &&
                    ErrorCodeSettingParam.InternalPcsCode.TryGetValue((byte)CodeList[i], out code))
                {
                    // Rows are numbered from 1, and a known code such as 0x21 shows as its public
                    // code followed by " (33)".
                    dataGridView1.Rows.Add(i + 1, code.PublicCode + " (" + CodeList[i] + ")", code.MessageString);
                }
                else
                {
                    dataGridView1.Rows.Add(i + 1, CodeList[i].ToString(), "");
                }
            }
        }

        private void button_get_Click(object sender, EventArgs e)
        {
            if (GetButtonClick != null)
            {
                GetButtonClick(this, e);
            }
        }
    }
}
