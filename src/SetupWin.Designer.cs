namespace service_tool
{
    partial class SetupWin
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.label_port = new System.Windows.Forms.Label();
            this.comboBox_port = new System.Windows.Forms.ComboBox();
            this.checkBox_save_port = new System.Windows.Forms.CheckBox();
            this.label_interval = new System.Windows.Forms.Label();
            this.numericUpDown_interval = new System.Windows.Forms.NumericUpDown();
            this.groupBox_pressure = new System.Windows.Forms.GroupBox();
            this.radioButton_kpa = new System.Windows.Forms.RadioButton();
            this.radioButton_psi = new System.Windows.Forms.RadioButton();
            this.groupBox_temperature = new System.Windows.Forms.GroupBox();
            this.radioButton_celsius = new System.Windows.Forms.RadioButton();
            this.radioButton_fahrenheit = new System.Windows.Forms.RadioButton();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_interval)).BeginInit();
            this.groupBox_pressure.SuspendLayout();
            this.groupBox_temperature.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_port
            // 
            this.label_port.Location = new System.Drawing.Point(12, 15);
            this.label_port.Name = "label_port";
            this.label_port.Size = new System.Drawing.Size(120, 20);
            this.label_port.Text = "COM port";
            // 
            // comboBox_port
            // 
            this.comboBox_port.Location = new System.Drawing.Point(140, 12);
            this.comboBox_port.Name = "comboBox_port";
            this.comboBox_port.Size = new System.Drawing.Size(160, 22);
            this.comboBox_port.TabIndex = 0;
            // 
            // checkBox_save_port
            // 
            this.checkBox_save_port.Location = new System.Drawing.Point(140, 40);
            this.checkBox_save_port.Name = "checkBox_save_port";
            this.checkBox_save_port.Size = new System.Drawing.Size(160, 20);
            this.checkBox_save_port.TabIndex = 1;
            this.checkBox_save_port.Text = "Save the port";
            // 
            // label_interval
            // 
            this.label_interval.Location = new System.Drawing.Point(12, 71);
            this.label_interval.Name = "label_interval";
            this.label_interval.Size = new System.Drawing.Size(120, 20);
            this.label_interval.Text = "Sampling interval (s)";
            // 
            // numericUpDown_interval
            // 
            this.numericUpDown_interval.Location = new System.Drawing.Point(140, 68);
            this.numericUpDown_interval.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.numericUpDown_interval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_interval.Name = "numericUpDown_interval";
            this.numericUpDown_interval.Size = new System.Drawing.Size(80, 22);
            this.numericUpDown_interval.TabIndex = 2;
            this.numericUpDown_interval.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // groupBox_pressure
            // 
            this.groupBox_pressure.Controls.Add(this.radioButton_kpa);
            this.groupBox_pressure.Controls.Add(this.radioButton_psi);
            this.groupBox_pressure.Location = new System.Drawing.Point(12, 100);
            this.groupBox_pressure.Name = "groupBox_pressure";
            this.groupBox_pressure.Size = new System.Drawing.Size(140, 70);
            this.groupBox_pressure.Text = "Pressure";
            // 
            // radioButton_kpa
            // 
            this.radioButton_kpa.Location = new System.Drawing.Point(10, 20);
            this.radioButton_kpa.Name = "radioButton_kpa";
            this.radioButton_kpa.Size = new System.Drawing.Size(120, 20);
            this.radioButton_kpa.Text = "kPa (SI)";
            // 
            // radioButton_psi
            // 
            this.radioButton_psi.Location = new System.Drawing.Point(10, 42);
            this.radioButton_psi.Name = "radioButton_psi";
            this.radioButton_psi.Size = new System.Drawing.Size(120, 20);
            this.radioButton_psi.Text = "psi";
            // 
            // groupBox_temperature
            // 
            this.groupBox_temperature.Controls.Add(this.radioButton_celsius);
            this.groupBox_temperature.Controls.Add(this.radioButton_fahrenheit);
            this.groupBox_temperature.Location = new System.Drawing.Point(160, 100);
            this.groupBox_temperature.Name = "groupBox_temperature";
            this.groupBox_temperature.Size = new System.Drawing.Size(140, 70);
            this.groupBox_temperature.Text = "Temperature";
            // 
            // radioButton_celsius
            // 
            this.radioButton_celsius.Location = new System.Drawing.Point(10, 20);
            this.radioButton_celsius.Name = "radioButton_celsius";
            this.radioButton_celsius.Size = new System.Drawing.Size(120, 20);
            this.radioButton_celsius.Text = "°C (SI)";
            // 
            // radioButton_fahrenheit
            // 
            this.radioButton_fahrenheit.Location = new System.Drawing.Point(10, 42);
            this.radioButton_fahrenheit.Name = "radioButton_fahrenheit";
            this.radioButton_fahrenheit.Size = new System.Drawing.Size(120, 20);
            this.radioButton_fahrenheit.Text = "°F";
            // 
            // button_ok
            // 
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.Location = new System.Drawing.Point(144, 182);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.TabIndex = 3;
            this.button_ok.Text = "OK";
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(225, 182);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.TabIndex = 4;
            this.button_cancel.Text = "Cancel";
            // 
            // SetupWin
            // 
            this.AcceptButton = this.button_ok;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(314, 217);
            this.Controls.Add(this.label_port);
            this.Controls.Add(this.comboBox_port);
            this.Controls.Add(this.checkBox_save_port);
            this.Controls.Add(this.label_interval);
            this.Controls.Add(this.numericUpDown_interval);
            this.Controls.Add(this.groupBox_pressure);
            this.Controls.Add(this.groupBox_temperature);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetupWin";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setup";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_interval)).EndInit();
            this.groupBox_pressure.ResumeLayout(false);
            this.groupBox_temperature.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label_port;
        private System.Windows.Forms.ComboBox comboBox_port;
        private System.Windows.Forms.CheckBox checkBox_save_port;
        private System.Windows.Forms.Label label_interval;
        private System.Windows.Forms.NumericUpDown numericUpDown_interval;
        private System.Windows.Forms.GroupBox groupBox_pressure;
        private System.Windows.Forms.RadioButton radioButton_kpa;
        private System.Windows.Forms.RadioButton radioButton_psi;
        private System.Windows.Forms.GroupBox groupBox_temperature;
        private System.Windows.Forms.RadioButton radioButton_celsius;
        private System.Windows.Forms.RadioButton radioButton_fahrenheit;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
    }
}
