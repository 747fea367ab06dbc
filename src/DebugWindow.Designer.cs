namespace service_tool
{
    partial class DebugWindow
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
            this.components = new System.ComponentModel.Container();
            this.listBox_frames = new System.Windows.Forms.ListBox();
            this.timer_update = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // listBox_frames
            // 
            this.listBox_frames.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_frames.Font = new System.Drawing.Font("Courier New", 9F);
            this.listBox_frames.Name = "listBox_frames";
            // 
            // timer_update
            // 
            this.timer_update.Enabled = true;
            this.timer_update.Interval = 1000;
            this.timer_update.Tick += new System.EventHandler(this.timer_update_Tick);
            // 
            // DebugWindow
            // 
            this.ClientSize = new System.Drawing.Size(400, 400);
            this.Controls.Add(this.listBox_frames);
            this.Name = "DebugWindow";
            this.Text = "Debug - Frames";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListBox listBox_frames;
        private System.Windows.Forms.Timer timer_update;
    }
}
