namespace service_tool
{
    partial class Form_Aircon_Err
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
            this.aircon_error = new service_tool.AirconError();
            this.SuspendLayout();
            // 
            // aircon_error
            // 
            this.aircon_error.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aircon_error.Name = "aircon_error";
            this.aircon_error.RowDoubleClick += new service_tool.AirconError.RowDoubleClickHandler(this.aircon_error_RowDoubleClick);
            // 
            // Form_Aircon_Err
            // 
            this.ClientSize = new System.Drawing.Size(608, 117);
            this.Controls.Add(this.aircon_error);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form_Aircon_Err";
            this.ShowInTaskbar = false;
            this.Text = "Error message";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Aircon_Err_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion

        public AirconError aircon_error;
    }
}
