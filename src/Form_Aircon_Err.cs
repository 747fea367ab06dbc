/*
 * Tool window that hosts an AirconError control. When the user closes it, the window is only
 * hidden, and row double-clicks are passed on to the main form.
 */
using System.Windows.Forms;

namespace service_tool
{
    /// <summary>
    /// エアコンのエラーメッセージウィンドウ（閉じると非表示にする）
    /// </summary>
    public partial class Form_Aircon_Err : Form
    {
        /// <summary>
        /// Must be assigned before the user closes the window or double-clicks a row, because both
        /// handlers use it directly.
        /// </summary>
        public MainForm main_form;

        public Form_Aircon_Err()
        {
            InitializeComponent();
        }

        private void Form_Aircon_Err_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ユーザーが閉じた場合は非表示にして、メニューのチェックを外す
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
                main_form.CloseErrorWindow();
            }
        }

        private void aircon_error_RowDoubleClick(object sender, int e)
        {
            main_form.AirconErrorOccure(e);
        }
    }
}
