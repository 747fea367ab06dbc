/*
 * Unclosable fixed dialog that shows one centered label and holds no logic of its own.
 */
using System.Windows.Forms;

namespace service_tool
{
    /// <summary>
    /// 通信開始中の表示ウィンドウ
    /// </summary>
    public partial class CommStart : Form
    {
        public CommStart()
        {
            InitializeComponent();
        }
    }
}
