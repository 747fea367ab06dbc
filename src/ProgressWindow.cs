/*
 * Progress dialog for a long read. The caller sets Caption, feeds SetProgress and polls IsCancel.
 * The Cancel button only sets IsCancel; it never clears it or closes the window.
 */
using System;
using System.Windows.Forms;

namespace service_tool
{
    /// <summary>
    /// ファイル読み込みの進捗表示（Cancelで中断）
    /// </summary>
    public partial class ProgressWindow : Form
    {
        public ProgressWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 処理内容の表示
        /// </summary>
        public string Caption
        {
            get { return label_caption.Text; }
            set { label_caption.Text = value; }
        }

        /// <summary>
        /// キャンセルされた
        /// </summary>
        public bool IsCancel { get; set; }

        /// <summary>
        /// 進捗の設定
        /// </summary>
        public void SetProgress(long max, long now)
        {
            // Clamps the maximum to 1..int.MaxValue so that a zero or oversized long still gives a
            // valid bar. For example, max 0 gives a maximum of 1, and now 5 is then clamped to 1,
            // a full bar.
            progressBar1.Maximum = (int)Math.Max(1, Math.Min(max, int.MaxValue));
            progressBar1.Value = (int)Math.Max(0, Math.Min(now, progressBar1.Maximum));
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            IsCancel = true;
        }
    }
}
