/*
 * Settings dialog that edits the port, the sampling interval and the units. Assigning SettingParam
 * fills the controls and keeps the given object. Reading SettingParam builds a new object from the
 * controls and copies IsMultiLine and LicenceKey from the kept object, so the setter should run
 * before the getter.
 */
using System;
using System.Windows.Forms;

namespace service_tool
{
    /// <summary>
    /// 通信設定画面
    /// </summary>
    public partial class SetupWin : Form
    {
        /// <summary>
        /// 画面で編集しない項目を引き継ぐための元の設定
        /// </summary>
        private SystemSettingParam base_param = new SystemSettingParam();

        public SetupWin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// COMポート一覧の設定
        /// </summary>
        /// <param name="ports">ポート名</param>
        /// <param name="selected">選択するポート</param>
        public void SetComPort(string[] ports, string selected)
        {
            comboBox_port.Items.Clear();
            comboBox_port.Items.AddRange(ports);
            comboBox_port.SelectedItem = selected;
        }

        /// <summary>
        /// 設定（取得すると画面で編集した値の新しい設定を返す）
        /// </summary>
        public SystemSettingParam SettingParam
        {
            get
            {
                SystemSettingParam param = new SystemSettingParam();
                param.ComPortName = comboBox_port.Text;
                param.IsComportSave = checkBox_save_port.Checked;
                param.SampleingInterval = (int)numericUpDown_interval.Value;
                // Each unit is stored as one bool. True means kPa or Celsius, the SI choice, and
                // false means psi or Fahrenheit.
                param.IsPressureUnit = radioButton_kpa.Checked;
                param.IsTemperatureUnit = radioButton_celsius.Checked;
                // Fields that are not shown in the dialog pass through from the most recently
                // assigned setting.
                param.IsMultiLine = base_param.IsMultiLine;
                param.LicenceKey = base_param.LicenceKey;
                return param;
            }
            set
            {
                base_param = value;
                comboBox_port.Text = value.ComPortName;
                checkBox_save_port.Checked = value.IsComportSave;
                // Clamped to the control's 1..3600 range, because setting a NumericUpDown Value
                // outside that range throws. For example, a stored 0 becomes 1.
                numericUpDown_interval.Value = Math.Max(numericUpDown_interval.Minimum, Math.Min(numericUpDown_interval.Maximum, value.SampleingInterval));
                radioButton_kpa.Checked = value.IsPressureUnit;
                radioButton_psi.Checked = !value.IsPressureUnit;
                radioButton_celsius.Checked = value.IsTemperatureUnit;
                radioButton_fahrenheit.Checked = !value.IsTemperatureUnit;
            }
        }
    }
}
