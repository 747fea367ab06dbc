/*
 * Startup dialog whose OK and Cancel buttons close it with matching DialogResult values.
 */
using System.Windows.Forms;

namespace service_tool
{
    /// <summary>
    /// 起動時の開始画面（OKで続行、Cancelで終了）
    /// </summary>
    public partial class Opening : Form
    {
        public Opening()
        {
            InitializeComponent();
        }
    }
}
