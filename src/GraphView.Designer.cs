namespace service_tool
{
    partial class GraphView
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

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.comboBox_param = new System.Windows.Forms.ComboBox();
            this.label_title = new System.Windows.Forms.Label();
            this.button_zoom_in = new System.Windows.Forms.Button();
            this.button_zoom_out = new System.Windows.Forms.Button();
            this.button_amp_up = new System.Windows.Forms.Button();
            this.button_amp_down = new System.Windows.Forms.Button();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.SuspendLayout();
            // 
            // comboBox_param
            // 
            this.comboBox_param.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_param.Location = new System.Drawing.Point(30, 1);
            this.comboBox_param.Name = "comboBox_param";
            this.comboBox_param.Size = new System.Drawing.Size(200, 22);
            this.comboBox_param.SelectedIndexChanged += new System.EventHandler(this.comboBox_param_SelectedIndexChanged);
            // 
            // label_title
            // 
            this.label_title.Location = new System.Drawing.Point(240, 4);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(400, 18);
            this.label_title.Text = "No title";
            // 
            // button_zoom_in
            // 
            this.button_zoom_in.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_zoom_in.BackColor = System.Drawing.SystemColors.Control;
            this.button_zoom_in.Location = new System.Drawing.Point(803, 0);
            this.button_zoom_in.Name = "button_zoom_in";
            this.button_zoom_in.Size = new System.Drawing.Size(40, 23);
            this.button_zoom_in.Text = "T+";
            this.button_zoom_in.Click += new System.EventHandler(this.button_zoom_in_Click);
            // 
            // button_zoom_out
            // 
            this.button_zoom_out.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_zoom_out.BackColor = System.Drawing.SystemColors.Control;
            this.button_zoom_out.Location = new System.Drawing.Point(845, 0);
            this.button_zoom_out.Name = "button_zoom_out";
            this.button_zoom_out.Size = new System.Drawing.Size(40, 23);
            this.button_zoom_out.Text = "T-";
            this.button_zoom_out.Click += new System.EventHandler(this.button_zoom_out_Click);
            // 
            // button_amp_up
            // 
            this.button_amp_up.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_amp_up.Enabled = false;
            this.button_amp_up.BackColor = System.Drawing.SystemColors.Control;
            this.button_amp_up.Location = new System.Drawing.Point(897, 0);
            this.button_amp_up.Name = "button_amp_up";
            this.button_amp_up.Size = new System.Drawing.Size(40, 23);
            this.button_amp_up.Text = "A+";
            this.button_amp_up.Click += new System.EventHandler(this.button_amp_up_Click);
            // 
            // button_amp_down
            // 
            this.button_amp_down.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_amp_down.Enabled = false;
            this.button_amp_down.BackColor = System.Drawing.SystemColors.Control;
            this.button_amp_down.Location = new System.Drawing.Point(939, 0);
            this.button_amp_down.Name = "button_amp_down";
            this.button_amp_down.Size = new System.Drawing.Size(40, 23);
            this.button_amp_down.Text = "A-";
            this.button_amp_down.Click += new System.EventHandler(this.button_amp_down_Click);
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            // 
            // GraphView
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.comboBox_param);
            this.Controls.Add(this.label_title);
            this.Controls.Add(this.button_zoom_in);
            this.Controls.Add(this.button_zoom_out);
            this.Controls.Add(this.button_amp_up);
            this.Controls.Add(this.button_amp_down);
            this.Controls.Add(this.hScrollBar1);
            this.Name = "GraphView";
            this.Size = new System.Drawing.Size(983, 120);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ComboBox comboBox_param;
        private System.Windows.Forms.Label label_title;
        private System.Windows.Forms.Button button_zoom_in;
        private System.Windows.Forms.Button button_zoom_out;
        private System.Windows.Forms.Button button_amp_up;
        private System.Windows.Forms.Button button_amp_down;
        private System.Windows.Forms.HScrollBar hScrollBar1;
    }
}
