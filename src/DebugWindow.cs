/*
 * Debug window that rebuilds a list box from the shared CommDataOperator.comm_data, showing each
 * transmit and receive pair as byte strings. A designer timer rebuilds it every 1000 ms. While the
 * list is read, the static is_comm_data_locked flag is set, and it is cleared in a finally block
 * even when the rebuild throws.
 */
using System;
using System.Windows.Forms;

namespace service_tool
{
    /// <summary>
    /// 送受信フレームの表示（デバッグ用）
    /// </summary>
    public partial class DebugWindow : Form
    {
        public DebugWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// CommDataOperator.comm_data の表示（読み込み中は is_comm_data_locked で追加を待たせる）
        /// </summary>
        public void UpdateList()
        {
            CommDataOperator.is_comm_data_locked = true;
            try
            {
                // BeginUpdate and EndUpdate stop the list from redrawing once per added item
                // during the rebuild.
                listBox_frames.BeginUpdate();
                listBox_frames.Items.Clear();
                foreach (ComDataPare pare in CommDataOperator.comm_data)
                {
                    listBox_frames.Items.Add("Tx: " + pare.Tx.ToByteArrayString() + "  Rx: " + pare.Rx.ToByteArrayString());
                }
                listBox_frames.EndUpdate();
            }
            finally
            {
                CommDataOperator.is_comm_data_locked = false;
            }
        }

        /// <summary>
        /// The timer is enabled in the designer, so this runs every second for as long as the form
        /// exists.
        /// </summary>
        private void timer_update_Tick(object sender, EventArgs e)
        {
            UpdateList();
        }
    }
}
