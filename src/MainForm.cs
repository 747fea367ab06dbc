/*
 * Runs the main window of the monitoring tool. At startup it loads the setting files; it then
 * starts and stops a BackgroundWorker that drives the Communication object, and on each
 * timer_update tick on the UI thread it moves the current sample into CommDataOperator and
 * refreshes the parameter displays, error window, history list and the four graph views. The
 * worker and the timer share only plain bool fields: is_now_com keeps the worker loop alive,
 * is_communication_start tells the timer the port has opened, is_eep_get asks the worker for one
 * EEP read, and is_eep_get_fin reports that read as done. Menu items and toolbar buttons with the
 * same meaning are kept in step by copying Checked from one to the other. Recorded data can also
 * be saved to and loaded from .hst files.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;

namespace service_tool
{
    public partial class MainForm : Form
    {
        #region Constant and Enum
        /// <summary>
        /// Base of the window title; the constructor appends the assembly version to it.
        /// </summary>
        private const string title = "Pelvitia General Service Monitoring Tool ";

        /// <summary>
        /// 通信開始状態を表す
        /// </summary>
        private const bool START = true;

        /// <summary>
        /// 通信停止状態を表す
        /// </summary>
        private const bool STOP = false;

        /// <summary>
        /// COM_DATAの取得状態種別
        /// </summary>
        private enum COM_DATA_GET_STATE
        {
            /// <summary>
            /// 通常のデータ取得処理
            /// </summary>
            Normal,

            /// <summary>
            /// EEPデータのみの取得
            /// </summary>
            EEPDataGet
        }
        #endregion

        #region Private member valiable
        /// <summary>
        /// Title plus version. ShowStatusInTitleBar builds on this value, so each status replaces
        /// the previous one instead of piling up.
        /// </summary>
        private string title_string;
        private string version;
        /// <summary>
        /// Created here so the STOP branch of CommunicationControl can close it even before the
        /// first start; each start replaces it with a new instance.
        /// </summary>
        private CommStart comm_start_window = new CommStart();
        #endregion

        #region Public member valiable
        public Version version_win;
        public SetupWin setup_win;
        public SystemSetting system_setting;
        public Communication communication;
        /// <summary>
        /// Created once in the constructor and then only shown or hidden, so its error list lives
        /// as long as the main form; it is cleared at each start and at each file load.
        /// </summary>
        private Form_Aircon_Err aircon_error_window;
        #endregion

        #region Local variable
        /// <summary>
        /// Read and written only by the worker loop, which switches to EEPDataGet for exactly one
        /// pass and then back to Normal.
        /// </summary>
        private COM_DATA_GET_STATE com_data_get_state;
        /// <summary>
        /// Written on the UI thread by CommunicationControl and read by the worker loop on every
        /// pass; setting it to STOP is what ends the loop.
        /// </summary>
        private bool is_now_com;
        /// <summary>
        /// Request raised by the trouble-history Get button; the worker takes it after its next
        /// Normal update and clears it.
        /// </summary>
        private bool is_eep_get;
        /// <summary>
        /// Set by the worker after an EEP read; the next Active timer tick refreshes the trouble
        /// list and clears it.
        /// </summary>
        private bool is_eep_get_fin;
        /// <summary>
        /// Set by the worker once communication.Start has returned; the first timer tick that sees
        /// it does the one-time setup, and the STOP branch clears it.
        /// </summary>
        private bool is_communication_start; // 通信スタート（画面特定要素）の表示制御フラグ
        private Stopwatch sw = new Stopwatch();
        /// <summary>
        /// Switched to Active by the first tick after the port opens; only the STOP branch of
        /// CommunicationControl sets it back to Stop.
        /// </summary>
        private COM_STATE communication_state;
        /// <summary>
        /// Set only while a file is being loaded; Progress reads it, so the callback depends on
        /// loadRecordFileToolStripMenuItem_Click having created it first.
        /// </summary>
        private ProgressWindow progress_window;
        #endregion


        /// <summary>
        /// 本ソフトメイン画面ウィンドウの生成
        /// </summary>
        /// <remarks>
        /// 各クラスをインスタンス化する
        ///　GraphViewList の初期値は0であるが、現状数である４を設定する
        /// </remarks>
        public MainForm()
        {
            // The designer controls must exist before the graph views are added to GraphViewList
            // below.
            InitializeComponent();

            version_win = new Version();
            setup_win = new SetupWin();
            system_setting = new SystemSetting();
            // Sizes CommDataOperator's storage before any data can arrive; the two numbers are
            // passed unchanged.
            CommDataOperator.SetLength(5, 43200);

            communication = new Communication();

            // バージョン番号の設定
            communication.CommSetting = system_setting;
            // The version dialog shows this cached string, while saving a file reads the assembly
            // version again.
            version = GetAppVersion();
            title_string = title + version;
            this.Text = title_string;

            // グラフビューの設定
            GraphViewList.Add(graphView1);
            GraphViewList.Add(graphView2);
            GraphViewList.Add(graphView3);
            GraphViewList.Add(graphView4);
            // The designer leaves every IndexNumber at 0, so each view gets its position here, 0
            // for graphView1 up to 3 for graphView4, and all of them share the one SettingParam
            // object.
            for (int i = 0; i < GraphViewList.CountOf(); i++)
            {
                GraphViewList.Views(i).IndexNumber = i;
                GraphViewList.Views(i).SettingParam = system_setting.SettingParam;
            }

            // 異常データウィンドウ
            aircon_error_window = new Form_Aircon_Err();
            aircon_error_window.main_form = this;
            // As an owned form, the error window stays in front of the main form and is minimized
            // and closed with it.
            aircon_error_window.Owner = this;            
        }

        /// <summary>
        /// ソフトウェアバージョンを取得する
        /// </summary>
        /// <returns>ソフトのバージョン文字列</returns>
        private string GetAppVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// メニュー［ファイル］-［履歴保存］をクリックしたときの処理
        /// 現在の通信データを .hst ファイルとして保存する
        /// </summary>
        /// <param name="sender">未使用</param>
        /// <param name="e">未使用</param>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Windows file names cannot contain colons, so the time part uses semicolons. A save
            // at 14:05:09 gives a name such as "HIST_2024-01-02 14;05;09.hst" (24-hour clock).
            saveFileDialog_hist.FileName = "HIST_" + DateTime.Now.ToString("yyyy-MM-dd HH;mm;ss") + ".hst";
            // Cancelling the dialog writes nothing.
            if (saveFileDialog_hist.ShowDialog() == DialogResult.OK)
            {
                string unknown = "";
                // The same IsDefault check makes the timer warn that model data was not found;
                // here it puts a warning label into the saved file in place of an empty string.
                if (system_setting.IsDefault)
                {
                    unknown = "! Undefined Model !";
                }
                // Saves whatever CommDataOperator holds at this moment, together with the version,
                // the label and the memo text; after LoadFromFile, the loaded file's memo is read
                // back through CommDataOperator.Memo.
                CommDataOperator.SaveToFile(saveFileDialog_hist.FileName, GetAppVersion(), unknown, textBox_memo.Text);
            }
        }

        /// <summary>
        /// メニュー［バージョン］-［バージョン情報］をクリックしたときの処理
        /// その時点でのソフトのバージョンの詳細情報を表示する
        /// </summary>
        /// <param name="sender">未使用</param>
        /// <param name="e">未使用</param>
        private void versionInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The licence key is copied into the dialog and copied back after it closes, whatever
            // the dialog result, so a key edited there is kept in SettingParam.
            version_win.LicenceKey = system_setting.SettingParam.LicenceKey;
            version_win.VersionInfo = version;
            version_win.ModelFileVersion = system_setting.ModelFileVersion;
            version_win.CodeFileVersion = system_setting.CodeFileVersion;
            version_win.ShowDialog();
            system_setting.SettingParam.LicenceKey = version_win.LicenceKey;
        }

        private void setupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The port list is read from the system each time the menu is used.
            string[] ports = SerialPort.GetPortNames();

            // Port choice with ports COM3 and COM4: an empty saved name becomes COM3. With
            // IsComportSave on, a saved COM7 that is absent is replaced by COM3 after a warning,
            // while a saved COM4 is kept. With it off, COM3 is chosen every time.
            if (ports.Length >= 1)
            {
                if (string.IsNullOrEmpty(system_setting.SettingParam.ComPortName))
                {
                    system_setting.SettingParam.ComPortName = ports[0];
                }
                if (system_setting.SettingParam.IsComportSave)
                {
                    if (Array.IndexOf(ports, system_setting.SettingParam.ComPortName) == -1)
                    {
                        MessageBox.Show("Missing com port has changed to port " + ports[0], "Caution", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        system_setting.SettingParam.ComPortName = ports[0];
                    }
                }
                else
                {
                    system_setting.SettingParam.ComPortName = ports[0];
                }
                this.setup_win.SetComPort(ports, system_setting.SettingParam.ComPortName);
            }
            else
            {
                // With no ports the setup dialog still opens with the current settings, and the
                // saved port name is left as it was.
                MessageBox.Show("Cannot find com port", "Caution", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            setup_win.SettingParam = system_setting.SettingParam;

            // Only OK applies the settings. The new SettingParam is then assigned again to
            // CommDataOperator and to every view, because each of them holds its own reference to
            // the settings object.
            if (setup_win.ShowDialog() == DialogResult.OK)
            {
                system_setting.SettingParam = setup_win.SettingParam;

                CommDataOperator.SettingParam = system_setting.SettingParam;

                // グラフビューの設定
                for (int i = 0; i < GraphViewList.CountOf(); i++)
                {
                    GraphViewList.Views(i).SettingParam = system_setting.SettingParam;
                }

                // The displays, graphs and history list are rebuilt at once so they reflect the
                // new settings, even while communication is stopped.
                paramDisplay_outer.UpdateDisplay();
                paramDisplay_inner.UpdateDisplay();

                GraphViewList.Do("UpdateView");

                // The history list is set up again and then refilled with all data recorded so
                // far.
                historyRecords1.Setup();
                historyRecords1.AllDataSet();
            }
        }

        /// <summary>
        /// ソフトウェアの終了処理
        /// </summary>
        /// <param name="sender">未使用</param>
        /// <param name="e">未使用</param>
        /// <remarks>
        /// AppSettingデータの保存を行う。
        /// </remarks>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including the closes started from MainForm_Load and
            // MainForm_Shown.
            system_setting.SaveAppSettingFile("setup.cfg");
        }

        /// <summary>
        /// システムの起動処理
        /// </summary>
        /// <param name="sender">未使用</param>
        /// <param name="e">未使用</param>
        /// <remarks>
        /// 各システム設定データの更新
        /// Model設定データの更新
        /// </remarks>
        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                // setup.cfg is read first, so a later failure does not leave FormClosing to
                // write the defaults over it.
                system_setting.LoadAppSettingFile("setup.cfg");
                // The remaining files are read in this order; the first one that throws skips the
                // rest and all of the wiring below.
                system_setting.LoadErrorSettingFile("esetting.fgs");
                system_setting.LoadComParamSettingFile("setting.xml");
                system_setting.LoadCommModelSettingFile("setting.fgs");
                // CommDataOperator and the views receive the settings only after every file has
                // loaded.
                CommDataOperator.SettingParam = system_setting.SettingParam;
                CommDataOperator.CommunicatableParamList_S = system_setting.CommunicationModelVisibleOnly;
                // Assigned again because the constructor gave the views the SettingParam reference
                // that existed before loading.
                for (int i = 0; i < GraphViewList.CountOf(); i++)
                {
                    GraphViewList.Views(i).SettingParam = system_setting.SettingParam;
                }
                GraphViewList.Do("UpdateView");
            }
            catch
            {
                MessageBox.Show("Cannot find setting file", "Caution", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Any load failure closes the form. FormClosing still runs, so setup.cfg is
                // written back with the values read from it, or with the defaults when it could
                // not be read.
                Close();
            }
        }

        /// <summary>
        /// メニュー［グラフ］-［複数行表示］をクリックしたときの処理
        /// グラフ表示「複数行表示」「単数行表示」の区別を描画する
        /// </summary>
        /// <param name="sender">未使用</param>
        /// <param name="e">未使用</param>
        private void multiLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Setting Checked in code does not raise the button's Click event, so the menu and
            // button handlers never call each other.
            toolStripButton_multiline.Checked = multiLineToolStripMenuItem.Checked;
            ChangeGraphMultiLine();

        }

        ///ツールストリップボタンクリックイベントで画面の再描画を行う
        private void toolStripButton_multiline_Click(object sender, EventArgs e)
        {
            multiLineToolStripMenuItem.Checked = toolStripButton_multiline.Checked;
            ChangeGraphMultiLine();
        }

        private void ChangeGraphMultiLine()
        {
            // Multi-line mode draws everything in graphView1, enlarged to 500 pixels, and hides
            // the other three views; single mode restores four views of 120 pixels each.
            if (multiLineToolStripMenuItem.Checked)
            {
                graphView2.Visible = false;
                graphView3.Visible = false;
                graphView4.Visible = false;

                graphView1.IsMultiLine = true;
                graphView2.IsMultiLine = false;
                graphView3.IsMultiLine = false;
                graphView4.IsMultiLine = false;
                graphView1.Height = 500;
            }
            else
            {
                graphView1.IsMultiLine = false;
                graphView2.IsMultiLine = false;
                graphView3.IsMultiLine = false;
                graphView4.IsMultiLine = false;
                graphView1.Height = 120;
                graphView2.Visible = true;
                graphView3.Visible = true;
                graphView4.Visible = true;
            }
            // The graph type is changed before UpdateView so the redraw uses the new mode.
            GraphViewList.Do("ChangeGraphType");

            GraphViewList.Do("UpdateView");

            system_setting.SettingParam.IsMultiLine = multiLineToolStripMenuItem.Checked;
        }

        /// <summary>
        /// 本ソフトのグラフの更新
        /// </summary>
        /// <remarks>
        /// グラフのデータ情報の更新
        /// グラフの描画
        /// </remarks>
        private void UpdateGraph()
        {
            // Each view receives the error ranges the error window holds at this moment, before
            // the new data is added.
            for (int i = 0; i < GraphViewList.CountOf(); i++)
            {
                GraphViewList.Views(i).ErrorRengeList = aircon_error_window.aircon_error.GetErrorRenge();
            }

            // Each view's AddData receives the current auto-scroll check.
            GraphViewList.Do("AddData",autoScrollToolStripMenuItem.Checked);
            // In multi-line mode only graphView1 is visible, so only that view is redrawn.
            if (multiLineToolStripMenuItem.Checked)
            {
                graphView1.UpdateView();
            }
            else
            {
                GraphViewList.Do("UpdateView");
            }

        }

        /// <summary>
        /// 通信の開始を処理を呼び出す
        /// </summary>
        /// <param name="sender">未使用</param>
        /// <param name="e">未使用</param>
        private void startToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 通信スレッド

            CommunicationControl(START);
        }

        /// <summary>
        /// 通信開始処理
        /// </summary>
        /// <remarks>
        /// Communication.Startの呼び出し
        /// SetUpData()の呼び出し
        /// 通信状態に合わせてCommunication.Updateの呼び出し　Or　Communication.GetEEPData()の呼び出し
        /// </remarks>
        private void backgroundWorker_com_control_DoWork(object sender, DoWorkEventArgs e)
        {
            // 通信
            try
            {
                // Runs on the worker thread. If opening the port throws, the exception reaches
                // RunWorkerCompleted_1 and SetUpData is never called, so the timer stays in its
                // Stop branch.
                communication.Start(system_setting.SettingParam.ComPortName);

                SetUpData();

                // Repeats until the UI thread sets is_now_com to STOP. The loop has no wait of its
                // own, so its pace is set by communication.Update and GetEEPData.
                while (is_now_com)
                {
                    switch (com_data_get_state)
                    {
                        case COM_DATA_GET_STATE.Normal:
                            communication.Update();
                            // A Get request is noticed only after a full Normal update, so the EEP
                            // read happens on the following pass.
                            if (is_eep_get)
                            {
                                com_data_get_state = COM_DATA_GET_STATE.EEPDataGet;
                                is_eep_get = false;
                            }
                            break;

                        case COM_DATA_GET_STATE.EEPDataGet:
                            // EEPデータの読み出し
                            troubleHistory1.CodeList = communication.GetEEPData(!is_now_com);

                            // Returns to Normal after a single read; the finished flag lets the
                            // timer refresh the trouble list on the UI thread.
                            com_data_get_state = COM_DATA_GET_STATE.Normal;
                            is_eep_get_fin = true;
                            break;

                        default:
                            // 処理なし
                            break;
                    }
                }

                // Marks the run as cancelled when the loop ends; the completion handler looks only
                // at e.Error.
                e.Cancel = true;

            }
            catch
            {
                e.Cancel = true;
                // Rethrowing lets BackgroundWorker hand the exception to RunWorkerCompleted_1 as
                // e.Error.
                throw;
            }
            sw.Stop();
        }

        /// <summary>
        /// 通信開始フラグを設定する
        /// </summary>
        private void SetUpData()
        {
            // Called from the worker once communication.Start has returned; the timer picks the
            // flag up on its next tick.
            is_communication_start = true;
        }

        /// <summary>
        /// メニュー［通信］-［Stop］をクリックしたときの処理
        /// 通信の停止をする
        /// </summary>
        /// <param name="sender">未使用</param>
        /// <param name="e">未使用</param>
        private void stopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 通信スレッドのstop
            CommunicationControl(STOP);
            toolStripButton_stop.Enabled = false;
        }

        /// <summary>
        /// 試用期間の確認（常に期限内として扱う）
        /// </summary>
        /// <returns>True 期限内</returns>
        private bool IsOverExpirationDate()
        {
            return true;
        }

        /// <summary>
        /// 通信の開始と停止を行う
        /// </summary>
        /// <param name="is_start">True 開始　False　停止</param>
        private void CommunicationControl(bool is_start)
        {

            // A worker still finishing a previous run blocks a new start: the user is told, and no
            // state changes.
            if (is_start)
            {
                if (backgroundWorker_com_control.IsBusy)
                {
                    LogWrite("Communication driver is busy. Please wait a few minutes.");
                    MessageBox.Show("Communication driver is busy. Please wait a few minutes.", "Caution", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ShowStatusInTitleBar("Now communicating");

                // A new CommStart window is created for each start, because the previous one has
                // been closed.
                comm_start_window = new CommStart();
                comm_start_window.Show(this);
                textBox_comm_error.Visible = false;
                toolStripButton_start.Enabled = false;
                toolStripButton_stop.Enabled = true;
                // Set before RunWorkerAsync, so the worker loop sees it on its first check.
                is_now_com = START;
                // 通信スレッドスタート
                backgroundWorker_com_control.RunWorkerAsync();

                // Clears messages from the previous run; SetErrorMessage makes the box visible
                // again when a new message arrives.
                textBox_comm_error.Clear();

                startToolStripMenuItem.Enabled = false;
                stopToolStripMenuItem.Enabled = true;

                LogWrite("Start communication");

                // Errors from the previous run are dropped before new data arrives.
                aircon_error_window.aircon_error.Clear();
                // The first tick comes after one second; once the port is open, the Stop branch of
                // the tick switches to the sampling interval.
                timer_update.Interval = 1000;
                timer_update.Start();
            }
            else
            {
                // The timer is stopped first so no tick can run ComActIntInterval between the
                // steps below.
                timer_update.Stop();

                // Ends the worker loop at its next check. CancelAsync below only sets the worker's
                // cancellation flag, which the loop does not read.
                is_now_com = STOP;

                ShowStatusInTitleBar("Stop communication");
                // 通信スレッドストップ
                backgroundWorker_com_control.CancelAsync();

                startToolStripMenuItem.Enabled = true;
                stopToolStripMenuItem.Enabled = false;

                // Clearing both values sends the next start through the one-time setup in the
                // timer again.
                is_communication_start = false;
                communication_state = COM_STATE.Stop;

                LogWrite("Stop communication");

                paramDisplay_outer.UpdateDisplay();
                troubleHistory1.Disabled();

                // One last graph update draws the data gathered up to the stop.
                UpdateGraph();

                // Closes the starting window even when the port never opened.
                comm_start_window.Close();

                toolStripButton_start.Enabled = true;
            }
        }

        /// <summary>
        /// タイトルバーにメッセージを表示をする
        /// </summary>
        /// <param name="message">メッセージ</param>
        private void ShowStatusInTitleBar(string message)
        {
            // Gives, for example, the title and version followed by " - Now communicating"; each
            // call replaces the previous status.
            this.Text = title_string + " - " + message;
        }


        // timerはm秒単位
        private void timer_update_Tick(object sender, EventArgs e)
        {
            // In Stop, each tick waits for the worker's start flag and then does the one-time
            // setup; in Active, each tick records and shows one sample.
            switch (communication_state)
            {
                case COM_STATE.Stop:
                    if (is_communication_start)
                    {
                        CommDataOperator.Clear();
                        // The sampling interval is in seconds: a value of 2 gives a 2000 ms tick
                        // from now on.
                        timer_update.Interval = system_setting.SettingParam.SampleingInterval * 1000;
                        // The port is open, so the starting window is closed.
                        comm_start_window.Close();
                        is_communication_start = false;
                        // The trouble history, the communication object and the error window all
                        // receive the same error code settings.
                        troubleHistory1.ErrorCodeSettingParam = system_setting.ErrorCodeSettingParam;
                        communication.ErrorCodeSettingParam = system_setting.ErrorCodeSettingParam;
                        aircon_error_window.aircon_error.ErrorCodeSettingParam = system_setting.ErrorCodeSettingParam;
                        CommDataOperator.CommunicatableParamList_S = system_setting.CommunicationModelVisibleOnly;
                        CommDataOperator.Update();

                        paramDisplay_inner.SetDisplayParam();
                        paramDisplay_outer.SetDisplayParam();

                        historyRecords1.Setup();

                        GraphViewList.Do("InitializeGraph");

                        if (system_setting.IsDefault)
                        {
                            SetErrorMessage("Caution: Do not find model data. Indicative data may be inaccurate.");
                        }

                        // === 通信開始処理 ==
                        ComActIntInterval();
                        troubleHistory1.EnabledButton();

                        textBox_Log.AppendText(("Software : " + communication.TargetModelName + " Series") + Environment.NewLine);

                        // From the next tick on, each tick goes through the Active branch.
                        communication_state = COM_STATE.Active;
                    }
                    break;

                case COM_STATE.Active:
                    ComActIntInterval();

                    // The EEP result read by the worker is shown here on the UI thread.
                    if (is_eep_get_fin)
                    {
                        troubleHistory1.ListUpdate();
                        is_eep_get_fin = false;
                    }
                    break;

                default:
                    //処理なし
                    break;
            }
        }

        /// <summary>
        /// 異常メッセージを表示する
        /// </summary>
        /// <remarks>
        /// 初期表示の場合は、非表示から表示への設定を行う
        /// 上記処理以外の場合は、メッセージをメッセージリストの末尾に追記する
        /// </remarks>
        /// <param name="mes">表示するメッセージ</param>
        private void SetErrorMessage(string mes)
        {
            // The box starts hidden and is hidden again at each start, so the first message makes
            // it visible; later messages are appended below it.
            if (!textBox_comm_error.Visible)
            {
                textBox_comm_error.Visible = true;
            }
            textBox_comm_error.AppendText(mes + Environment.NewLine);
        }

        /// <summary>
        /// timer_update_TickのCOM通信データの取得と画面描画処理を呼び出す
        /// </summary>
        /// <remarks>
        /// 通信状態の取得
        /// CommDataOperatorの各データ格納処理の実施
        /// ParamDisplayのdisplayデータ更新処理を呼び出す
        /// Graphクラスのメソッドを呼び出す
        /// </remarks>
        private void ComActIntInterval()
        {
            // The communication status is handed to CommDataOperator before Add is called.
            CommDataOperator.SetComStatus(communication.is_communication_normal);
            // When Add returns false, the recording time limit has been reached: communication
            // stops, the messages are written, and the rest of the update is skipped.
            if (!CommDataOperator.Add())
            {
                CommunicationControl(STOP);
                SetErrorMessage("Warning : Recording data is over maximum time range. Stop communication.");
                textBox_Log.AppendText("Recording data is over maximum time range." + Environment.NewLine);
                return;
            }

            paramDisplay_outer.UpdateDisplay();
            paramDisplay_inner.UpdateDisplay();

            aircon_error_window.aircon_error.UpdateDisplay();

            // While an error exists, ShowErrorWindow runs on every tick. It does nothing when the
            // window is already marked as open, so a window the user closed is opened again on the
            // next tick that still has an error.
            if (aircon_error_window.aircon_error.IsErrorExsist())
            {
                ShowErrorWindow();
            }

            UpdateGraph();

            historyRecords1.ViewUpdate();
        }

        /// <summary>
        /// 通信終了時の通信データ取得と画面描画処理を呼び出す
        /// 画面の再描画も行う
        /// </summary>
        private void backgroundWorker_com_control_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CommunicationControl(STOP);
            LogWrite("Abort communication");
        }

        /// <summary>
        /// ログをテキストボックスに追加をする
        /// </summary>
        /// <param name="log">メッセージ</param>
        private void LogWrite(string log)
        {
            // Uses CRLF directly, while other calls append Environment.NewLine; on Windows both
            // give the same line break.
            textBox_Log.AppendText(log + "\r\n");
        }

        /// <summary>
        /// グラフの複数表示設定時の処理
        /// </summary>
        /// <remarks>
        /// オプション［複数グラフを同時に動かす］未使用
        /// </remarks>
        private void syncMultipleGraphsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// メニュー［ファイル］-［終了］をクリックしたときの処理
        /// ソフトの終了処理の開始？
        /// </summary>
        /// <param name="sender">未使用</param>
        /// <param name="e">未使用</param>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // FormClosing then writes setup.cfg.
            this.Close();
        }

        /// <summary>
        /// グラフビューのスクロールビュー操作処理
        /// </summary>
        /// <param name="sender">未使用</param>
        /// <param name="e">未使用</param>
        /// <remarks>
        /// Tag符号1～4 「外－内－圧縮機運転周波数－点火」
        /// それぞれのグラフにGraph.NowLocationの値を反映する
        /// </remarks>
        private void graphView1_ViewScroll(object sender, EventArgs e)
        {
            // Tag符号1～4 「外－内－圧縮機運転周波数－点火」
            // それぞれのグラフにGraph.NowLocationの値を反映する

            if (syncMultipleGraphsToolStripMenuItem.Checked)
            {
                // While sync is on, the scrolled view's position is copied to every other view,
                // which is then redrawn. The sender must be a GraphView, as all four views are
                // wired to this handler in the designer.
                float now_location = ((GraphView)sender).NowLocation;
                for (int i = 0; i < GraphViewList.CountOf(); i++)
                {
                    if (GraphViewList.Views(i) != ((GraphView)sender))
                    {
                        GraphViewList.Views(i).NowLocation = now_location;
                        GraphViewList.Views(i).Redraw();
                    }
                }
            }
        }

        /// <summary>
        /// グラフビューのスクロールビュー終了時の処理
        /// </summary>
        /// <param name="sender">未使用</param>
        /// <param name="e">未使用</param>
        /// <remarks>
        /// GraphViewクラスのメソッド UpdateView() を呼び出す
        /// Tag符号1～4 「外－内－圧縮機運転周波数－点火」
        /// </remarks>
        private void graphView1_ViewMouseUp(object sender, EventArgs e)
        {
            // When scrolling ends, the other views get a full UpdateView in place of the Redraw
            // used during the scroll.
            if (syncMultipleGraphsToolStripMenuItem.Checked)
            {
                for (int i = 0; i < GraphViewList.CountOf(); i++)
                {
                    if (GraphViewList.Views(i) != ((GraphView)sender))
                    {
                        GraphViewList.Views(i).UpdateView();
                    }
                }
            }
        }

        /// <summary>
        /// 本ソフトのメインフォーム表示処理
        /// </summary>
        /// <param name="sender">未使用</param>
        /// <param name="e">未使用</param>
        /// <remarks>
        /// 開始画面のウィンドウを生成する
        /// OKボタンをクリック：メインフォーム画面の表示
        /// Cancelボタンをクリック：終了処理
        /// </remarks>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Runs after Load. Any result other than OK from the Opening dialog closes the main
            // form, which still runs FormClosing.
            Opening op = new Opening();
            if (op.ShowDialog() == DialogResult.OK)
            {
                op.Dispose();
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// トラブル履歴小画面の更新処理
        /// </summary>
        private void troubleHistory1_GetButtonClick(object sender, EventArgs e)
        {
            // Only raises the request; the worker performs the read after its next Normal update.
            is_eep_get = true;
        }

        /// <summary>
        /// 通信の終了処理とエラー処理を行う
        /// </summary>
        /// <param name="sender">未使用</param>
        /// <param name="e">未使用</param>
        /// <remarks>
        /// RunWorkerCompletedの通信停止終了処理の更に後の処理を行う
        /// エラーの場合はメッセージボックスの表示と通信の終了をさせる
        /// </remarks>
        private void backgroundWorker_com_control_RunWorkerCompleted_1(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after the worker ends, and acts only on a failed run: it stops
            // the UI side and shows the message. A run without error has already ended through a
            // STOP that reset the UI.
            if (e.Error != null)
            {
                string message = "An unexpected error has occurred.";
                // Falls back to the generic text when the exception has no message.
                if (e.Error.Message != null)
                {
                    message = e.Error.Message;
                }
                CommunicationControl(STOP);
                MessageBox.Show(message, "Error", MessageBoxButtons.OK,MessageBoxIcon.Error);
                LogWrite("Abort communication (Communication Error)");
            }
        }

        /// <summary>
        /// エアコンのエラーのテーブルがダブルクリックされたときに発生します。
        /// </summary>
        /// <param name="sender">未使用</param>
        /// <param name="e">未使用</param>
        private void airconError1_RowDoubleClick(object sender, int e)
        {
        }

        /// <summary>
        /// Takes a data index. Auto scroll is turned off in both the menu and the toolbar, then
        /// every view is moved to that index.
        /// </summary>
        public void AirconErrorOccure(int e)
        {
            autoScrollToolStripMenuItem.Checked = false;
            toolStripButton_autoscroll.Checked = false;

            GraphViewList.Do("SetDataIndex", e);
        }

        //オートスクロールボタン
        private void toolStripButton_autoscroll_Click(object sender, EventArgs e)
        {
            autoScrollToolStripMenuItem.Checked = toolStripButton_autoscroll.Checked;
        }

        //オートスクロールメニュー
        private void autoScrollToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton_autoscroll.Checked = autoScrollToolStripMenuItem.Checked;
        }

        //マルチスクロールメニュー
        private void syncMultipleGraphsToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // Every view is redrawn after the sync setting changes.
            toolStripButton_sync_graph.Checked = syncMultipleGraphsToolStripMenuItem.Checked;
            GraphViewList.Do("Redraw");
        }

        //マルチスクロールボタン
        private void toolStripButton_sync_graph_Click(object sender, EventArgs e)
        {
            syncMultipleGraphsToolStripMenuItem.Checked = toolStripButton_sync_graph.Checked;
            GraphViewList.Do("Redraw");
        }

        private void toolStripButton_autoscale_Click(object sender, EventArgs e)
        {
            // Auto scaling has no menu item, so the button sets it directly on every view.
            for (int i = 0; i < GraphViewList.CountOf(); i++)
            {
                GraphViewList.Views(i).IsAutoScaling = toolStripButton_autoscale.Checked;
            }
        }

        /// <summary>
        /// ファイル読み込み状態プログレスバーウィンドウの更新処理
        /// </summary>
        /// <param name="filesize">ファイルのデータサイズ</param>
        /// <param name="now">現在の位置</param>
        /// <param name="is_cancel">キャンセルフラグ</param>
        private void Progress(long filesize, long now, ref bool is_cancel)
        {
            // Called by CommDataOperator and historyRecords1 while a file loads; the ref flag
            // tells the caller whether Cancel was pressed.
            progress_window.SetProgress(filesize, now);
            is_cancel = progress_window.IsCancel;

            // DoEvents lets the progress window repaint and its Cancel be clicked while the load
            // runs on the UI thread.
            Application.DoEvents();
        }

        private void loadRecordFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cleared so the dialog does not offer the designer's default name or the last file
            // chosen.
            openFileDialog_load_file.FileName = "";
            if (openFileDialog_load_file.ShowDialog() == DialogResult.OK)
            {
                // プログレスバーウィンドウの表示
                progress_window = new ProgressWindow();
                progress_window.Show(this);
                progress_window.IsCancel = false;

                // The callback is set before loading so LoadFromFile can report progress and check
                // for cancel.
                CommDataOperator.Progress = Progress;

                progress_window.Caption = "File analyzing";
                // Existing data is cleared before the file is read.
                CommDataOperator.Clear();

                CommDataOperator.LoadFromFile(openFileDialog_load_file.FileName);

                progress_window.Caption = "Data registering";

                // The history list reports its registration progress through the same window.
                historyRecords1.Progress = Progress;

                // 履歴リストへの登録
                historyRecords1.AllDataSet();

                // プログレスバーウィンドウのクローズ
                progress_window.Close();

                // メモ情報の読み込み
                textBox_memo.Text = CommDataOperator.Memo;

                // The error window's contents belong to the previous data, so they are cleared;
                // the graphs are then initialized and drawn from the loaded data.
                aircon_error_window.aircon_error.Clear();

                GraphViewList.Do("InitializeGraph");

                GraphViewList.Do("UpdateView");
            }
        }

        private void graphView1_GraphMouseDoubleClick(object sender, int index)
        {
            // While sync is on, a double-click selects the same index in every other view.
            if (syncMultipleGraphsToolStripMenuItem.Checked)
            {
                for (int i = 0; i < GraphViewList.CountOf(); i++)
                {
                    if (GraphViewList.Views(i) != ((GraphView)sender))
                    {
                        GraphViewList.Views(i).SelectIndex = index;
                        GraphViewList.Views(i).Redraw();
                    }
                }
            }
        }

        /// <summary>
        /// Zoom is copied to every other view whether or not sync is on: each one takes the
        /// sender's location and grid width scale and is fully updated.
        /// </summary>
        private void graphView1_GraphZoomIn(object sender, float scale, float location)
        {
            for (int i = 0; i < GraphViewList.CountOf(); i++)
            {
                if (GraphViewList.Views(i) != ((GraphView)sender))
                {
                    GraphViewList.Views(i).TotalLocation = location;
                    GraphViewList.Views(i).GridWidthScale = scale;
                    GraphViewList.Views(i).UpdateView();
                }
            }
        }

        /// <summary>
        /// Handles zoom out the same way as zoom in.
        /// </summary>
        private void graphView1_GraphZoomOut(object sender, float scale, float location)
        {
            for (int i = 0; i < GraphViewList.CountOf(); i++)
            {
                if (GraphViewList.Views(i) != ((GraphView)sender))
                {
                    GraphViewList.Views(i).TotalLocation = location;
                    GraphViewList.Views(i).GridWidthScale = scale;
                    GraphViewList.Views(i).UpdateView();
                }
            }

        }

        private void button_clear_Click(object sender, EventArgs e)
        {
            textBox_Log.Clear();
        }

        private void button_marklist_Click(object sender, EventArgs e)
        {
            historyRecords1.ShowMarkList();
        }

        private void airconErrorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This item has no CheckOnClick, so Checked tracks whether the window is shown: a
            // checked item hides the window, an unchecked one shows it.
            if (airconErrorToolStripMenuItem.Checked)
            {
                CloseErrorWindow();
                aircon_error_window.Hide();
            }
            else
            {
                ShowErrorWindow();
            }
        }

        /// <summary>
        /// Only clears the check mark; hiding the window is left to the caller.
        /// </summary>
        public void CloseErrorWindow()
        {
            if (airconErrorToolStripMenuItem.Checked)
            {
                airconErrorToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Shows the window only when the check mark says it is hidden, then sets the mark.
        /// </summary>
        public void ShowErrorWindow()
        {
            if (!airconErrorToolStripMenuItem.Checked)
            {
                aircon_error_window.Show();
                airconErrorToolStripMenuItem.Checked = true;
            }
        }

        private void toolStripButton_to_head_Click(object sender, EventArgs e)
        {
            GraphViewList.Do("ToHead");
        }

        private void debugToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Debug menu item is hidden in the designer, so this handler is reached only once
            // that item is made visible.
            DebugWindow win = new DebugWindow();
            win.Show(this);
        }
    }
}
