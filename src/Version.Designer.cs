namespace service_tool
{
    partial class Version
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
            this.label_version = new System.Windows.Forms.Label();
            this.label_model_file = new System.Windows.Forms.Label();
            this.label_code_file = new System.Windows.Forms.Label();
            this.label_key = new System.Windows.Forms.Label();
            this.textBox_licence_key = new System.Windows.Forms.TextBox();
            this.label_licence = new System.Windows.Forms.Label();
            this.button_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_version
            // 
            this.label_version.Location = new System.Drawing.Point(12, 12);
            this.label_version.Name = "label_version";
            this.label_version.Size = new System.Drawing.Size(360, 20);
            // 
            // label_model_file
            // 
            this.label_model_file.Location = new System.Drawing.Point(12, 36);
            this.label_model_file.Name = "label_model_file";
            this.label_model_file.Size = new System.Drawing.Size(360, 20);
            // 
            // label_code_file
            // 
            this.label_code_file.Location = new System.Drawing.Point(12, 60);
            this.label_code_file.Name = "label_code_file";
            this.label_code_file.Size = new System.Drawing.Size(360, 20);
            // 
            // label_key
            // 
            this.label_key.Location = new System.Drawing.Point(12, 92);
            this.label_key.Name = "label_key";
            this.label_key.Size = new System.Drawing.Size(80, 20);
            this.label_key.Text = "Licence key";
            // 
            // textBox_licence_key
            // 
            this.textBox_licence_key.Location = new System.Drawing.Point(96, 89);
            this.textBox_licence_key.Name = "textBox_licence_key";
            this.textBox_licence_key.Size = new System.Drawing.Size(276, 22);
            this.textBox_licence_key.TabIndex = 0;
            this.textBox_licence_key.TextChanged += new System.EventHandler(this.textBox_licence_key_TextChanged);
            // 
            // label_licence
            // 
            this.label_licence.Location = new System.Drawing.Point(96, 116);
            this.label_licence.Name = "label_licence";
            this.label_licence.Size = new System.Drawing.Size(276, 20);
            this.label_licence.Text = "Licence : Invalid";
            // 
            // button_ok
            // 
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.Location = new System.Drawing.Point(297, 144);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.TabIndex = 1;
            this.button_ok.Text = "OK";
            // 
            // Version
            // 
            this.AcceptButton = this.button_ok;
            this.ClientSize = new System.Drawing.Size(384, 179);
            this.Controls.Add(this.label_version);
            this.Controls.Add(this.label_model_file);
            this.Controls.Add(this.label_code_file);
            this.Controls.Add(this.label_key);
            this.Controls.Add(this.textBox_licence_key);
            this.Controls.Add(this.label_licence);
            this.Controls.Add(this.button_ok);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Version";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Version Info";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_version;
        private System.Windows.Forms.Label label_model_file;
        private System.Windows.Forms.Label label_code_file;
        private System.Windows.Forms.Label label_key;
        private System.Windows.Forms.TextBox textBox_licence_key;
        private System.Windows.Forms.Label label_licence;
        private System.Windows.Forms.Button button_ok;
    }
}
