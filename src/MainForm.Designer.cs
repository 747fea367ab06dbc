namespace service_tool
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Dispose() の実装です。オブジェクトの破棄形式を作成します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadRecordFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.communicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.setupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.multiLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.syncMultipleGraphsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoScrollToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.airconErrorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList_icon = new System.Windows.Forms.ImageList(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_condition = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.troubleHistory1 = new service_tool.TroubleHistory();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.paramDisplay_inner = new service_tool.ParamDisplay();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.paramDisplay_outer = new service_tool.ParamDisplay();
            this.tabPage_graph = new System.Windows.Forms.TabPage();
            this.graphView4 = new service_tool.GraphView();
            this.graphView3 = new service_tool.GraphView();
            this.graphView2 = new service_tool.GraphView();
            this.graphView1 = new service_tool.GraphView();
            this.tabPage_history = new System.Windows.Forms.TabPage();
            this.button_load_history = new System.Windows.Forms.Button();
            this.button_marklist = new System.Windows.Forms.Button();
            this.button_save_history = new System.Windows.Forms.Button();
            this.historyRecords1 = new service_tool.HistoryRecords();
            this.tabPage_other = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textBox_memo = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBox_Log = new System.Windows.Forms.TextBox();
            this.button_clear = new System.Windows.Forms.Button();
            this.backgroundWorker_com_control = new System.ComponentModel.BackgroundWorker();
            this.timer_update = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_start = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_stop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_multiline = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_autoscroll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_sync_graph = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_autoscale = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_to_head = new System.Windows.Forms.ToolStripButton();
            this.saveFileDialog_hist = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog_load_file = new System.Windows.Forms.OpenFileDialog();
            this.textBox_comm_error = new System.Windows.Forms.TextBox();
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage_condition.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage_graph.SuspendLayout();
            this.tabPage_history.SuspendLayout();
            this.tabPage_other.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.communicationToolStripMenuItem,
            this.graphToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.versionToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1007, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveAsToolStripMenuItem,
            this.loadRecordFileToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(36, 20);
            this.fileToolStripMenuItem.Text = "F&ile";
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.saveAsToolStripMenuItem.Text = "Save &History...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // loadRecordFileToolStripMenuItem
            // 
            this.loadRecordFileToolStripMenuItem.Name = "loadRecordFileToolStripMenuItem";
            this.loadRecordFileToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.loadRecordFileToolStripMenuItem.Text = "&Load Recording File...";
            this.loadRecordFileToolStripMenuItem.Click += new System.EventHandler(this.loadRecordFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(188, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // communicationToolStripMenuItem
            // 
            this.communicationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startToolStripMenuItem,
            this.stopToolStripMenuItem,
            this.toolStripSeparator1,
            this.setupToolStripMenuItem});
            this.communicationToolStripMenuItem.Name = "communicationToolStripMenuItem";
            this.communicationToolStripMenuItem.Size = new System.Drawing.Size(102, 20);
            this.communicationToolStripMenuItem.Text = "&Communication";
            // 
            // startToolStripMenuItem
            // 
            this.startToolStripMenuItem.Name = "startToolStripMenuItem";
            this.startToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.startToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.startToolStripMenuItem.Text = "&Start";
            this.startToolStripMenuItem.Click += new System.EventHandler(this.startToolStripMenuItem_Click);
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.stopToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.stopToolStripMenuItem.Text = "S&top";
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(118, 6);
            // 
            // setupToolStripMenuItem
            // 
            this.setupToolStripMenuItem.Name = "setupToolStripMenuItem";
            this.setupToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.setupToolStripMenuItem.Text = "Setu&p";
            this.setupToolStripMenuItem.Click += new System.EventHandler(this.setupToolStripMenuItem_Click);
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewModeToolStripMenuItem,
            this.syncMultipleGraphsToolStripMenuItem,
            this.autoScrollToolStripMenuItem});
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.graphToolStripMenuItem.Text = "&Graph";
            // 
            // viewModeToolStripMenuItem
            // 
            this.viewModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.multiLineToolStripMenuItem});
            this.viewModeToolStripMenuItem.Name = "viewModeToolStripMenuItem";
            this.viewModeToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.viewModeToolStripMenuItem.Text = "&View Mode";
            // 
            // multiLineToolStripMenuItem
            // 
            this.multiLineToolStripMenuItem.CheckOnClick = true;
            this.multiLineToolStripMenuItem.Name = "multiLineToolStripMenuItem";
            this.multiLineToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.multiLineToolStripMenuItem.Text = "Multi Line";
            this.multiLineToolStripMenuItem.Click += new System.EventHandler(this.multiLineToolStripMenuItem_Click);
            // 
            // syncMultipleGraphsToolStripMenuItem
            // 
            this.syncMultipleGraphsToolStripMenuItem.Checked = true;
            this.syncMultipleGraphsToolStripMenuItem.CheckOnClick = true;
            this.syncMultipleGraphsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.syncMultipleGraphsToolStripMenuItem.Name = "syncMultipleGraphsToolStripMenuItem";
            this.syncMultipleGraphsToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.syncMultipleGraphsToolStripMenuItem.Text = "Sync multiple graphs";
            this.syncMultipleGraphsToolStripMenuItem.Click += new System.EventHandler(this.syncMultipleGraphsToolStripMenuItem_Click_1);
            // 
            // autoScrollToolStripMenuItem
            // 
            this.autoScrollToolStripMenuItem.Checked = true;
            this.autoScrollToolStripMenuItem.CheckOnClick = true;
            this.autoScrollToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoScrollToolStripMenuItem.Name = "autoScrollToolStripMenuItem";
            this.autoScrollToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.autoScrollToolStripMenuItem.Text = "Auto scroll";
            this.autoScrollToolStripMenuItem.Click += new System.EventHandler(this.autoScrollToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.airconErrorToolStripMenuItem,
            this.debugToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.viewToolStripMenuItem.Text = "Vie&w";
            // 
            // airconErrorToolStripMenuItem
            // 
            this.airconErrorToolStripMenuItem.Name = "airconErrorToolStripMenuItem";
            this.airconErrorToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.airconErrorToolStripMenuItem.Text = "&Error message window";
            this.airconErrorToolStripMenuItem.Click += new System.EventHandler(this.airconErrorToolStripMenuItem_Click);
            // 
            // debugToolStripMenuItem
            // 
            this.debugToolStripMenuItem.Name = "debugToolStripMenuItem";
            this.debugToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.debugToolStripMenuItem.Text = "Debug";
            this.debugToolStripMenuItem.Visible = false;
            this.debugToolStripMenuItem.Click += new System.EventHandler(this.debugToolStripMenuItem_Click);
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.versionInfoToolStripMenuItem});
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            this.versionToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.versionToolStripMenuItem.Text = "&Version";
            // 
            // versionInfoToolStripMenuItem
            // 
            this.versionInfoToolStripMenuItem.Name = "versionInfoToolStripMenuItem";
            this.versionInfoToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.versionInfoToolStripMenuItem.Text = "Version Info...";
            this.versionInfoToolStripMenuItem.Click += new System.EventHandler(this.versionInfoToolStripMenuItem_Click);
            // 
            // imageList_icon
            // 
            this.imageList_icon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_icon.ImageStream")));
            this.imageList_icon.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_icon.Images.SetKeyName(0, "condition_icon_small.png");
            this.imageList_icon.Images.SetKeyName(1, "graph_icon_small.png");
            this.imageList_icon.Images.SetKeyName(2, "Warning.png");
            this.imageList_icon.Images.SetKeyName(3, "Error.png");
            this.imageList_icon.Images.SetKeyName(4, "Lightning.png");
            this.imageList_icon.Images.SetKeyName(5, "Problem.png");
            this.imageList_icon.Images.SetKeyName(6, "History.png");
            this.imageList_icon.Images.SetKeyName(7, "history.png");
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_condition);
            this.tabControl1.Controls.Add(this.tabPage_graph);
            this.tabControl1.Controls.Add(this.tabPage_history);
            this.tabControl1.Controls.Add(this.tabPage_other);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControl1.ImageList = this.imageList_icon;
            this.tabControl1.Location = new System.Drawing.Point(0, 50);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1007, 599);
            this.tabControl1.TabIndex = 3;
            // 
            // tabPage_condition
            // 
            this.tabPage_condition.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_condition.Controls.Add(this.label2);
            this.tabPage_condition.Controls.Add(this.troubleHistory1);
            this.tabPage_condition.Controls.Add(this.groupBox2);
            this.tabPage_condition.Controls.Add(this.groupBox1);
            this.tabPage_condition.ImageIndex = 0;
            this.tabPage_condition.Location = new System.Drawing.Point(4, 23);
            this.tabPage_condition.Name = "tabPage_condition";
            this.tabPage_condition.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_condition.Size = new System.Drawing.Size(999, 572);
            this.tabPage_condition.TabIndex = 0;
            this.tabPage_condition.Text = "Condition";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 451);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "Error History";
            // 
            // troubleHistory1
            // 
            this.troubleHistory1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.troubleHistory1.Location = new System.Drawing.Point(18, 470);
            this.troubleHistory1.Name = "troubleHistory1";
            this.troubleHistory1.Size = new System.Drawing.Size(969, 96);
            this.troubleHistory1.TabIndex = 0;
            this.troubleHistory1.GetButtonClick += new service_tool.TroubleHistory.GetButtonClickHandler(this.troubleHistory1_GetButtonClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.paramDisplay_inner);
            this.groupBox2.Location = new System.Drawing.Point(500, 18);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(488, 425);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Indoor Unit Measurements";
            // 
            // paramDisplay_inner
            // 
            this.paramDisplay_inner.Font = new System.Drawing.Font("Tahoma", 9F);
            this.paramDisplay_inner.IsOuter = false;
            this.paramDisplay_inner.Location = new System.Drawing.Point(9, 26);
            this.paramDisplay_inner.Name = "paramDisplay_inner";
            this.paramDisplay_inner.Size = new System.Drawing.Size(478, 386);
            this.paramDisplay_inner.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.paramDisplay_outer);
            this.groupBox1.Location = new System.Drawing.Point(9, 18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(488, 425);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Outdoor Unit Measurements";
            // 
            // paramDisplay_outer
            // 
            this.paramDisplay_outer.Font = new System.Drawing.Font("Tahoma", 9F);
            this.paramDisplay_outer.IsOuter = true;
            this.paramDisplay_outer.Location = new System.Drawing.Point(5, 26);
            this.paramDisplay_outer.Name = "paramDisplay_outer";
            this.paramDisplay_outer.Size = new System.Drawing.Size(478, 386);
            this.paramDisplay_outer.TabIndex = 0;
            // 
            // tabPage_graph
            // 
            this.tabPage_graph.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_graph.Controls.Add(this.graphView4);
            this.tabPage_graph.Controls.Add(this.graphView3);
            this.tabPage_graph.Controls.Add(this.graphView2);
            this.tabPage_graph.Controls.Add(this.graphView1);
            this.tabPage_graph.ImageIndex = 1;
            this.tabPage_graph.Location = new System.Drawing.Point(4, 23);
            this.tabPage_graph.Name = "tabPage_graph";
            this.tabPage_graph.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_graph.Size = new System.Drawing.Size(999, 572);
            this.tabPage_graph.TabIndex = 1;
            this.tabPage_graph.Text = "Graph";
            // 
            // graphView4
            // 
            this.graphView4.ErrorRengeList = null;
            this.graphView4.Font = new System.Drawing.Font("Tahoma", 9F);
            this.graphView4.GridScale = 10F;
            this.graphView4.GridWidthScale = 10F;
            this.graphView4.IndexNumber = 0;
            this.graphView4.IsAutoScaling = true;
            this.graphView4.IsDrawCenterLine = true;
            this.graphView4.IsMultiLine = false;
            this.graphView4.IsSingle = true;
            this.graphView4.Location = new System.Drawing.Point(8, 450);
            this.graphView4.Name = "graphView4";
            this.graphView4.NowLocation = 0F;
            this.graphView4.NowValue = 0F;
            this.graphView4.SettingParam = null;
            this.graphView4.Size = new System.Drawing.Size(983, 120);
            this.graphView4.TabIndex = 3;
            this.graphView4.Title = "No title";
            this.graphView4.TotalLocation = 0F;
            this.graphView4.ViewScroll += new service_tool.GraphView.ViewScrollHandler(this.graphView1_ViewScroll);
            this.graphView4.ViewMouseUp += new service_tool.GraphView.ViewMouseUpHandler(this.graphView1_ViewMouseUp);
            this.graphView4.GraphZoomOut += new service_tool.GraphView.GraphZoomOutHandler(this.graphView1_GraphZoomOut);
            this.graphView4.GraphZoomIn += new service_tool.GraphView.GraphZoomInHandler(this.graphView1_GraphZoomIn);
            this.graphView4.GraphMouseDoubleClick += new service_tool.GraphView.GraphMouseDoubleClickHandler(this.graphView1_GraphMouseDoubleClick);
            // 
            // graphView3
            // 
            this.graphView3.ErrorRengeList = null;
            this.graphView3.Font = new System.Drawing.Font("Tahoma", 9F);
            this.graphView3.GridScale = 10F;
            this.graphView3.GridWidthScale = 10F;
            this.graphView3.IndexNumber = 0;
            this.graphView3.IsAutoScaling = true;
            this.graphView3.IsDrawCenterLine = true;
            this.graphView3.IsMultiLine = false;
            this.graphView3.IsSingle = true;
            this.graphView3.Location = new System.Drawing.Point(8, 302);
            this.graphView3.Name = "graphView3";
            this.graphView3.NowLocation = 0F;
            this.graphView3.NowValue = 0F;
            this.graphView3.SettingParam = null;
            this.graphView3.Size = new System.Drawing.Size(983, 120);
            this.graphView3.TabIndex = 2;
            this.graphView3.Tag = "2";
            this.graphView3.Title = "No title";
            this.graphView3.TotalLocation = 0F;
            this.graphView3.ViewScroll += new service_tool.GraphView.ViewScrollHandler(this.graphView1_ViewScroll);
            this.graphView3.ViewMouseUp += new service_tool.GraphView.ViewMouseUpHandler(this.graphView1_ViewMouseUp);
            this.graphView3.GraphZoomOut += new service_tool.GraphView.GraphZoomOutHandler(this.graphView1_GraphZoomOut);
            this.graphView3.GraphZoomIn += new service_tool.GraphView.GraphZoomInHandler(this.graphView1_GraphZoomIn);
            this.graphView3.GraphMouseDoubleClick += new service_tool.GraphView.GraphMouseDoubleClickHandler(this.graphView1_GraphMouseDoubleClick);
            // 
            // graphView2
            // 
            this.graphView2.ErrorRengeList = null;
            this.graphView2.Font = new System.Drawing.Font("Tahoma", 9F);
            this.graphView2.GridScale = 10F;
            this.graphView2.GridWidthScale = 10F;
            this.graphView2.IndexNumber = 0;
            this.graphView2.IsAutoScaling = true;
            this.graphView2.IsDrawCenterLine = true;
            this.graphView2.IsMultiLine = false;
            this.graphView2.IsSingle = true;
            this.graphView2.Location = new System.Drawing.Point(8, 154);
            this.graphView2.Name = "graphView2";
            this.graphView2.NowLocation = 0F;
            this.graphView2.NowValue = 0F;
            this.graphView2.SettingParam = null;
            this.graphView2.Size = new System.Drawing.Size(983, 120);
            this.graphView2.TabIndex = 1;
            this.graphView2.Tag = "1";
            this.graphView2.Title = "No title";
            this.graphView2.TotalLocation = 0F;
            this.graphView2.ViewScroll += new service_tool.GraphView.ViewScrollHandler(this.graphView1_ViewScroll);
            this.graphView2.ViewMouseUp += new service_tool.GraphView.ViewMouseUpHandler(this.graphView1_ViewMouseUp);
            this.graphView2.GraphZoomOut += new service_tool.GraphView.GraphZoomOutHandler(this.graphView1_GraphZoomOut);
            this.graphView2.GraphZoomIn += new service_tool.GraphView.GraphZoomInHandler(this.graphView1_GraphZoomIn);
            this.graphView2.GraphMouseDoubleClick += new service_tool.GraphView.GraphMouseDoubleClickHandler(this.graphView1_GraphMouseDoubleClick);
            // 
            // graphView1
            // 
            this.graphView1.ErrorRengeList = null;
            this.graphView1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.graphView1.GridScale = 10F;
            this.graphView1.GridWidthScale = 10F;
            this.graphView1.IndexNumber = 0;
            this.graphView1.IsAutoScaling = true;
            this.graphView1.IsDrawCenterLine = true;
            this.graphView1.IsMultiLine = false;
            this.graphView1.IsSingle = true;
            this.graphView1.Location = new System.Drawing.Point(8, 6);
            this.graphView1.Name = "graphView1";
            this.graphView1.NowLocation = 0F;
            this.graphView1.NowValue = 0F;
            this.graphView1.SettingParam = null;
            this.graphView1.Size = new System.Drawing.Size(983, 120);
            this.graphView1.TabIndex = 0;
            this.graphView1.Tag = "0";
            this.graphView1.Title = "No title";
            this.graphView1.TotalLocation = 0F;
            this.graphView1.ViewScroll += new service_tool.GraphView.ViewScrollHandler(this.graphView1_ViewScroll);
            this.graphView1.ViewMouseUp += new service_tool.GraphView.ViewMouseUpHandler(this.graphView1_ViewMouseUp);
            this.graphView1.GraphZoomOut += new service_tool.GraphView.GraphZoomOutHandler(this.graphView1_GraphZoomOut);
            this.graphView1.GraphZoomIn += new service_tool.GraphView.GraphZoomInHandler(this.graphView1_GraphZoomIn);
            this.graphView1.GraphMouseDoubleClick += new service_tool.GraphView.GraphMouseDoubleClickHandler(this.graphView1_GraphMouseDoubleClick);
            // 
            // tabPage_history
            // 
            this.tabPage_history.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_history.Controls.Add(this.button_load_history);
            this.tabPage_history.Controls.Add(this.button_marklist);
            this.tabPage_history.Controls.Add(this.button_save_history);
            this.tabPage_history.Controls.Add(this.historyRecords1);
            this.tabPage_history.ImageIndex = 7;
            this.tabPage_history.Location = new System.Drawing.Point(4, 23);
            this.tabPage_history.Name = "tabPage_history";
            this.tabPage_history.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_history.Size = new System.Drawing.Size(999, 572);
            this.tabPage_history.TabIndex = 2;
            this.tabPage_history.Text = "History";
            // 
            // button_load_history
            // 
            this.button_load_history.Location = new System.Drawing.Point(916, 6);
            this.button_load_history.Name = "button_load_history";
            this.button_load_history.Size = new System.Drawing.Size(75, 23);
            this.button_load_history.TabIndex = 4;
            this.button_load_history.Text = "Load...";
            this.button_load_history.UseVisualStyleBackColor = true;
            this.button_load_history.Click += new System.EventHandler(this.loadRecordFileToolStripMenuItem_Click);
            // 
            // button_marklist
            // 
            this.button_marklist.Location = new System.Drawing.Point(754, 6);
            this.button_marklist.Name = "button_marklist";
            this.button_marklist.Size = new System.Drawing.Size(75, 23);
            this.button_marklist.TabIndex = 3;
            this.button_marklist.Text = "Mark List...";
            this.button_marklist.UseVisualStyleBackColor = true;
            this.button_marklist.Click += new System.EventHandler(this.button_marklist_Click);
            // 
            // button_save_history
            // 
            this.button_save_history.Location = new System.Drawing.Point(835, 6);
            this.button_save_history.Name = "button_save_history";
            this.button_save_history.Size = new System.Drawing.Size(75, 23);
            this.button_save_history.TabIndex = 1;
            this.button_save_history.Text = "Save...";
            this.button_save_history.UseVisualStyleBackColor = true;
            this.button_save_history.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // historyRecords1
            // 
            this.historyRecords1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.historyRecords1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.historyRecords1.Location = new System.Drawing.Point(3, 35);
            this.historyRecords1.Name = "historyRecords1";
            this.historyRecords1.Size = new System.Drawing.Size(993, 534);
            this.historyRecords1.TabIndex = 2;
            // 
            // tabPage_other
            // 
            this.tabPage_other.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_other.Controls.Add(this.groupBox4);
            this.tabPage_other.Controls.Add(this.groupBox3);
            this.tabPage_other.ImageIndex = 6;
            this.tabPage_other.Location = new System.Drawing.Point(4, 23);
            this.tabPage_other.Name = "tabPage_other";
            this.tabPage_other.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_other.Size = new System.Drawing.Size(999, 572);
            this.tabPage_other.TabIndex = 3;
            this.tabPage_other.Text = "Other";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textBox_memo);
            this.groupBox4.Location = new System.Drawing.Point(8, 192);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(983, 380);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Memo";
            // 
            // textBox_memo
            // 
            this.textBox_memo.Location = new System.Drawing.Point(20, 32);
            this.textBox_memo.Multiline = true;
            this.textBox_memo.Name = "textBox_memo";
            this.textBox_memo.Size = new System.Drawing.Size(878, 340);
            this.textBox_memo.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBox_Log);
            this.groupBox3.Controls.Add(this.button_clear);
            this.groupBox3.Location = new System.Drawing.Point(8, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(983, 180);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "User Operation Log";
            // 
            // textBox_Log
            // 
            this.textBox_Log.BackColor = System.Drawing.Color.GhostWhite;
            this.textBox_Log.Location = new System.Drawing.Point(20, 21);
            this.textBox_Log.Multiline = true;
            this.textBox_Log.Name = "textBox_Log";
            this.textBox_Log.ReadOnly = true;
            this.textBox_Log.Size = new System.Drawing.Size(878, 141);
            this.textBox_Log.TabIndex = 0;
            // 
            // button_clear
            // 
            this.button_clear.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_clear.Location = new System.Drawing.Point(904, 21);
            this.button_clear.Name = "button_clear";
            this.button_clear.Size = new System.Drawing.Size(73, 23);
            this.button_clear.TabIndex = 1;
            this.button_clear.Text = "Clear";
            this.button_clear.UseVisualStyleBackColor = true;
            this.button_clear.Click += new System.EventHandler(this.button_clear_Click);
            // 
            // backgroundWorker_com_control
            // 
            this.backgroundWorker_com_control.WorkerSupportsCancellation = true;
            this.backgroundWorker_com_control.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_com_control_DoWork);
            this.backgroundWorker_com_control.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_com_control_RunWorkerCompleted_1);
            // 
            // timer_update
            // 
            this.timer_update.Interval = 500;
            this.timer_update.Tick += new System.EventHandler(this.timer_update_Tick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.toolStrip1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_start,
            this.toolStripButton_stop,
            this.toolStripSeparator3,
            this.toolStripButton_multiline,
            this.toolStripButton_autoscroll,
            this.toolStripButton_sync_graph,
            this.toolStripButton_autoscale,
            this.toolStripSeparator4,
            this.toolStripButton_to_head});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1007, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton_start
            // 
            this.toolStripButton_start.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_start.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_start.Image")));
            this.toolStripButton_start.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_start.Name = "toolStripButton_start";
            this.toolStripButton_start.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_start.Text = "Start";
            this.toolStripButton_start.Click += new System.EventHandler(this.startToolStripMenuItem_Click);
            // 
            // toolStripButton_stop
            // 
            this.toolStripButton_stop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_stop.Enabled = false;
            this.toolStripButton_stop.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_stop.Image")));
            this.toolStripButton_stop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_stop.Name = "toolStripButton_stop";
            this.toolStripButton_stop.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_stop.Text = "Stop";
            this.toolStripButton_stop.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_multiline
            // 
            this.toolStripButton_multiline.CheckOnClick = true;
            this.toolStripButton_multiline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_multiline.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_multiline.Image")));
            this.toolStripButton_multiline.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolStripButton_multiline.Name = "toolStripButton_multiline";
            this.toolStripButton_multiline.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_multiline.Text = "Multi Line";
            this.toolStripButton_multiline.Click += new System.EventHandler(this.toolStripButton_multiline_Click);
            // 
            // toolStripButton_autoscroll
            // 
            this.toolStripButton_autoscroll.Checked = true;
            this.toolStripButton_autoscroll.CheckOnClick = true;
            this.toolStripButton_autoscroll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButton_autoscroll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_autoscroll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_autoscroll.Image")));
            this.toolStripButton_autoscroll.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolStripButton_autoscroll.Name = "toolStripButton_autoscroll";
            this.toolStripButton_autoscroll.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_autoscroll.Text = "Auto scroll";
            this.toolStripButton_autoscroll.Click += new System.EventHandler(this.toolStripButton_autoscroll_Click);
            // 
            // toolStripButton_sync_graph
            // 
            this.toolStripButton_sync_graph.Checked = true;
            this.toolStripButton_sync_graph.CheckOnClick = true;
            this.toolStripButton_sync_graph.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButton_sync_graph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_sync_graph.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_sync_graph.Image")));
            this.toolStripButton_sync_graph.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolStripButton_sync_graph.Name = "toolStripButton_sync_graph";
            this.toolStripButton_sync_graph.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_sync_graph.Text = "Sync multiple graph";
            this.toolStripButton_sync_graph.Click += new System.EventHandler(this.toolStripButton_sync_graph_Click);
            // 
            // toolStripButton_autoscale
            // 
            this.toolStripButton_autoscale.Checked = true;
            this.toolStripButton_autoscale.CheckOnClick = true;
            this.toolStripButton_autoscale.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButton_autoscale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_autoscale.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_autoscale.Image")));
            this.toolStripButton_autoscale.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolStripButton_autoscale.Name = "toolStripButton_autoscale";
            this.toolStripButton_autoscale.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_autoscale.Text = "Auto scaling";
            this.toolStripButton_autoscale.Click += new System.EventHandler(this.toolStripButton_autoscale_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_to_head
            // 
            this.toolStripButton_to_head.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_to_head.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_to_head.Image")));
            this.toolStripButton_to_head.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolStripButton_to_head.Name = "toolStripButton_to_head";
            this.toolStripButton_to_head.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_to_head.Text = "Move to Head";
            this.toolStripButton_to_head.Click += new System.EventHandler(this.toolStripButton_to_head_Click);
            // 
            // saveFileDialog_hist
            // 
            this.saveFileDialog_hist.Filter = "*.hst|*.hst|all|*.*";
            // 
            // openFileDialog_load_file
            // 
            this.openFileDialog_load_file.FileName = "openFileDialog1";
            this.openFileDialog_load_file.Filter = "*.hst|*.hst|all|*.*";
            // 
            // textBox_comm_error
            // 
            this.textBox_comm_error.BackColor = System.Drawing.Color.LightPink;
            this.textBox_comm_error.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_comm_error.Location = new System.Drawing.Point(706, 2);
            this.textBox_comm_error.Multiline = true;
            this.textBox_comm_error.Name = "textBox_comm_error";
            this.textBox_comm_error.ReadOnly = true;
            this.textBox_comm_error.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_comm_error.Size = new System.Drawing.Size(301, 67);
            this.textBox_comm_error.TabIndex = 0;
            this.textBox_comm_error.Visible = false;
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1007, 649);
            this.Controls.Add(this.textBox_comm_error);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Service Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage_condition.ResumeLayout(false);
            this.tabPage_condition.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabPage_graph.ResumeLayout(false);
            this.tabPage_history.ResumeLayout(false);
            this.tabPage_other.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList_icon;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem communicationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem setupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versionInfoToolStripMenuItem;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_condition;
        private System.Windows.Forms.TabPage tabPage_graph;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private GraphView graphView1;
        private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem multiLineToolStripMenuItem;
        private GraphView graphView3;
        private GraphView graphView2;
        private System.ComponentModel.BackgroundWorker backgroundWorker_com_control;
        private System.Windows.Forms.Timer timer_update;
        private System.Windows.Forms.TextBox textBox_Log;
        private System.Windows.Forms.ToolStripMenuItem syncMultipleGraphsToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_start;
        private System.Windows.Forms.ToolStripButton toolStripButton_stop;
        private TroubleHistory troubleHistory1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_hist;
        private ParamDisplay paramDisplay_inner;
        private ParamDisplay paramDisplay_outer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem autoScrollToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton_multiline;
        private System.Windows.Forms.ToolStripButton toolStripButton_autoscroll;
        private System.Windows.Forms.ToolStripButton toolStripButton_sync_graph;
        private System.Windows.Forms.ToolStripButton toolStripButton_autoscale;
        private System.Windows.Forms.ToolStripMenuItem loadRecordFileToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog_load_file;
        private System.Windows.Forms.Button button_clear;
        private System.Windows.Forms.TabPage tabPage_history;
        private System.Windows.Forms.Button button_save_history;
        private HistoryRecords historyRecords1;
        private System.Windows.Forms.Button button_marklist;
        private System.Windows.Forms.Label label2;
        private GraphView graphView4;
        private System.Windows.Forms.TabPage tabPage_other;
        private System.Windows.Forms.TextBox textBox_comm_error;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem airconErrorToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox textBox_memo;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button button_load_history;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButton_to_head;
        private System.Windows.Forms.ToolStripMenuItem debugToolStripMenuItem;
    }
}
