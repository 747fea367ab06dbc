/*
 * A dialog that shows version labels and checks the licence key as it is typed. The version
 * properties only write a prefixed label, while LicenceKey reads and writes the text box, so
 * setting it also updates the licence label through TextChanged.
 */
using System;
using System.Windows.Forms;

namespace service_tool
{
    /// <summary>
    /// バージョン情報とライセンスキーの画面
    /// </summary>
    public partial class Version : Form
    {
        public Version()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ライセンスキー（画面で編集できる）
        /// </summary>
        public string LicenceKey
        {
            get { return textBox_licence_key.Text; }
            // Setting the text the box already holds raises no TextChanged, so the label keeps its
            // designer text "Licence : Invalid".
            set { textBox_licence_key.Text = value; }
        }

        /// <summary>
        /// アプリケーションのバージョン
        /// </summary>
        public string VersionInfo
        {
            set { label_version.Text = "Application Version : " + value; }
        }

        /// <summary>
        /// 機種データファイルのバージョン
        /// </summary>
        public string ModelFileVersion
        {
            set { label_model_file.Text = "Model File Version : " + value; }
        }

        /// <summary>
        /// エラーコードファイルのバージョン
        /// </summary>
        public string CodeFileVersion
        {
            set { label_code_file.Text = "Code File Version : " + value; }
        }

        /// <summary>
        /// キーが変わるたびにライセンスチェックの結果を表示する
        /// </summary>
        private void textBox_licence_key_TextChanged(object sender, EventArgs e)
        {
            // This runs on every keystroke, and only the result of the check is shown.
            if (Crypt.Is_Check_Licence(textBox_licence_key.Text))
            {
                label_licence.Text = "Licence : Valid";
            }
            else
            {
                label_licence.Text = "Licence : Invalid";
            }
        }
    }
}
