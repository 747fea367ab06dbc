using System;
using System.Windows.Forms;

namespace service_tool
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainForm form = new MainForm();
            // Mono keeps the message loop running when the form is closed in its Load event.
            form.FormClosed += (sender, e) => Application.ExitThread();
            Application.Run(form);
        }
    }
}
