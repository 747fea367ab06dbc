/*
 * Keeps the program's monitored parameters in static state. LoadFromFile fills the active list
 * CommunicatableParamList_S from entries of CommunicationParamList, Add samples every parameter,
 * SettingParam and Update set each one's display units, and SaveToFile writes the histories out.
 * Saved files carry [HEADER], [MEMO] and [RECORDS] sections, and CheckFileType admits a file only
 * when they appear in that order. Samples are appended to all parameters together, so history
 * index i means the same moment everywhere; GetHistoryCount and SaveToFile rely on this when they
 * read parameter 0. Separately, SetComData passes ComDataPare records through a buffer into
 * comm_data, keeping the newest 1000.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace service_tool
{
    /// <summary>
    /// 通信データ処理クラス
    /// </summary>
    public static class CommDataOperator
    {
        #region 通信項目
        /// <summary>
        /// Backing field for SettingParam, read by Update through IsSIUnit. IsSIUnit dereferences
        /// it, so it has to be assigned before Update runs on a non-empty list.
        /// </summary>
        private static SystemSettingParam setting_param;          //設定パラメータ

        /// <summary>
        /// 通信パラメータのリスト
        /// </summary>
        public static List<DisplayDataSet> CommunicationParamList { get; set; }
        #endregion

        /// <summary>
        /// 初期化
        /// </summary>
        static CommDataOperator()
        {
            // The active list starts empty rather than null, so the Count checks below work before
            // any file has been loaded.
            CommunicatableParamList_S = new List<DisplayDataSet>();
        }

        /// <summary>
        /// 記録長の設定
        /// </summary>
        /// <param name="sz"></param>
        /// <param name="len">記録する標本の数</param>
        public static void SetLength(int sz, int len)
        {
            // RecordLength is the cap that Add passes to each parameter. A parameter refuses new
            // samples once its history holds that many entries.
            RecordLength = len;
        }

        /// <summary>
        /// 通信可能パラメータのリスト
        /// </summary>
        public static List<DisplayDataSet> CommunicatableParamList_S { get; set; }

        /// <summary>
        /// 室外機／室内機のパラメータを取得
        /// </summary>
        /// <param name="is_outer">外気側なら真</param>
        /// <returns></returns>
        public static List<DisplayDataSet> GetInnerOuterParam(bool is_outer)
        {
            // An empty active list gives null, not an empty list, so callers must check for null.
            // Otherwise the result is a new list that holds the same DisplayDataSet objects whose
            // IsOuter matches, in their original order.
            if (CommunicatableParamList_S.Count > 0)
            {
                List<DisplayDataSet> temp = new List<DisplayDataSet>();
                foreach (DisplayDataSet set in CommunicatableParamList_S)
                {
                    if (set.display_param.IsOuter == is_outer)
                    {
                        temp.Add(set);
                    }
                }
                return temp;
            }

            return null;
        }

        /// <summary>
        /// Lazy iterator, so the list is read when the caller enumerates. With no parameters it
        /// yields one default DisplayDataSet, and that entry's display_param is null because the
        /// DisplayDataSet constructor does not create one.
        /// </summary>
        public static IEnumerable<DisplayDataSet> GetModelInfo()
        {
            if (CommunicatableParamList_S.Count > 0)
            {
                foreach (DisplayDataSet set in CommunicatableParamList_S)
                {
                    yield return set;
                }
            }
            else
            {
                yield return new DisplayDataSet();
            }
        }

        /// <summary>
        /// Yields one caption per parameter, or the single placeholder "None" when the list is
        /// empty, so a caller always gets at least one item.
        /// </summary>
        public static IEnumerable<string> GetCaption()
        {
            if (CommunicatableParamList_S.Count > 0)
            {
                foreach (DisplayDataSet set in CommunicatableParamList_S)
                {
                    yield return set.display_param.Caption;
                }
            }
            else
            {
                yield return "None";
            }
        }

        /// <summary>
        /// 通信パラメータの数を取得
        /// </summary>
        /// <returns></returns>
        public static int GetCommParamCount()
        {
            // Returns 1, not 0, for a null or empty list, in step with the single placeholder item
            // from GetModelInfo and GetCaption. GetParamCount returns the real count.
            if(CommunicatableParamList_S != null && CommunicatableParamList_S.Count > 0)
            {
                return CommunicatableParamList_S.Count;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// 記録する標本の数
        /// </summary>
        public static int RecordLength { get; set; }

        /// <summary>
        /// 設定パラメータ
        /// </summary>
        public static SystemSettingParam SettingParam
        {
            get
            {
                return setting_param;
            }
            set
            {
                setting_param = value;
                // Assigning a new setting recomputes IsSI on every loaded parameter at once, so
                // display units follow it without a separate call.
                Update();
            }
        }

        /// <summary>
        /// 設定パラメータを元に表示を決定
        /// </summary>
        public static void Update()
        {
            if (CommunicatableParamList_S != null)
            {
                for (int i = 0; i < CommunicatableParamList_S.Count; i++)
                {
                    // IsSI is recomputed for each parameter from its unit type and setting_param
                    // on every Update, including the one after LoadFromFile swaps in a new list.
                    CommunicatableParamList_S[i].display_param.IsSI = IsSIUnit(CommunicatableParamList_S[i], setting_param);
                }
            }
        }

        /// <summary>
        /// メモ
        /// </summary>
        public static string Memo = "";

        /// <summary>
        /// SI単位がどうか判定（高圧の場合のみ考慮しています。低圧を考慮の場合は別途追加してください）
        /// </summary>
        /// <param name="data"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        private static bool IsSIUnit(DisplayDataSet data, SystemSettingParam param)
        {
            // A parameter shows non-SI units only when its unit type matches a setting that is
            // switched off. With IsPressureUnit false, a Pressure unit gives false, but a
            // Temperature unit stays SI unless IsTemperatureUnit is also false. Temperature and
            // TemperatureF both follow IsTemperatureUnit, and all other unit types give true.
            if (param.IsPressureUnit == false)
            {
                if (data.display_param.Unit.type == UnitType.Pressure)
                {
                    return false;
                }
            }

            if (param.IsTemperatureUnit == false)
            {
                if (data.display_param.Unit.type == UnitType.Temperature)
                {
                    return false;
                }
            }

            if (param.IsTemperatureUnit == false)
            {
                if (data.display_param.Unit.type == UnitType.TemperatureF)
                {
                    return false;
                }
            }

            return true;
        }

        #region 通信管理
        /// <summary>
        /// 通信状態の設定
        /// </summary>
        /// <param name="is_com_state"></param>
        public static void SetComStatus(bool is_com_state)
        {
            if (CommunicatableParamList_S != null)
            {
                for (int i = 0; i < CommunicatableParamList_S.Count; i++)
                {
                    // Add copies this flag into each parameter's com_ok_history, so it has to be
                    // set before the Add of the sample it describes.
                    CommunicatableParamList_S[i].display_param.IsComOK = is_com_state;
                }
            }
        }

        /// <summary>
        /// 現在値を履歴に加える
        /// </summary>
        public static bool Add()
        {
            bool re_value = true;
            // One timestamp is taken before the loop so that every parameter records the same time
            // for this sample.
            DateTime now = DateTime.Now;
            if (CommunicatableParamList_S != null)
            {
                for (int i = 0; i < CommunicatableParamList_S.Count; i++)
                {
                    // Every parameter is still tried after one refuses. The result is false if any
                    // history had already reached RecordLength, while the others append as usual.
                    if (CommunicatableParamList_S[i].display_param.Add(RecordLength, now) == false)
                    {
                        re_value = false;
                    }
                }
            }

            return re_value;
        }

        /// <summary>
        /// データ数を取得
        /// </summary>
        /// <returns></returns>
        public static int GetParamCount()
        {
            if (CommunicatableParamList_S == null)
            {
                return 0;
            }

            return CommunicatableParamList_S.Count;
        }
        #endregion

        public static int GetHistoryCount()
        {
            if (CommunicatableParamList_S != null && CommunicatableParamList_S.Count > 0)
            {
                // The first parameter's history length stands for all of them. SaveToFile uses
                // this count to index every parameter's lists.
                return CommunicatableParamList_S[0].display_param.number_history.Count;
            }

            return 0;
        }

        /// <summary>
        /// 全てのデータを消去
        /// </summary>
        public static void Clear()
        {
            // Clears each parameter's histories and extremes and resets its Visible flag. The list
            // and its parameter objects stay in place.
            for (int i = 0; i < CommunicatableParamList_S.Count; i++)
            {
                CommunicatableParamList_S[i].display_param.Clear();
            }
        }

        #region モニタファイル
        /// <summary>
        /// 対象ファイルがモニタファイルかどうかをチェック
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool CheckFileType(string text)
        {
            //Header有無
            int index = CheckExsistKeyWord(-1, "[HEADER]", text);

            // The helper returns -1 when a keyword is missing or comes before the previous one, so
            // each -1 rejects the file.
            if (index == -1)
            {
                return false;
            }

            //[MEMO]、[RECORDS]を次に検索
            index = CheckExsistKeyWord(index, "[MEMO]", text);

            if (index == -1)
            {
                return false;
            }

            index = CheckExsistKeyWord(index, "[RECORDS]", text);

            if (index == -1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Finds the first occurrence of key anywhere in base_text and returns its position only if
        /// it lies after index, otherwise -1. Example: with [HEADER] at 0 and [MEMO] at 120, the
        /// [MEMO] call gets index 0 and returns 120. A text with [MEMO] before [HEADER] fails the
        /// same check.
        /// </summary>
        private static int CheckExsistKeyWord(int index, string key, string base_text)
        {
            int temp_index = base_text.IndexOf(key);

            if (index < temp_index)
            {
                return temp_index;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// モニタファイル読み込み
        /// </summary>
        /// <param name="path"></param>
        public static void LoadFromFile(string path)
        {
            // The whole file is read and checked with CheckFileType before any state changes, so a
            // rejected file leaves Memo and the active list as they were.
            StreamReader sr = new StreamReader(path, Encoding.GetEncoding("utf-8"));

            bool is_data = false;
            bool is_memo = false;

            List<DisplayDataSet> temp_list = new List<DisplayDataSet>();

            long count = 0;          //プログレスバー表示用

            string all_text = sr.ReadToEnd();
            if (CheckFileType(all_text) == false)
            {
                sr.Close();
                MessageBox.Show("History File does not open. File format error.", "Caution", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Lines are split on CRLF only, as SaveToFile writes them, and blank lines are
            // dropped.
            string[] text = all_text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            sr.Close();
            Memo = "";

            // max_num counts every line, but count advances only for lines that are not section
            // markers, so progress reaches max_num only through the call after the loop.
            long max_num = text.Length;
            bool is_cancel = false;

            foreach (string line in text)
            {
                // Section markers only switch flags, and neither flag is reset. Once [RECORDS] is
                // seen, every later line is parsed as a record row. Lines before [MEMO], such as
                // the header text, are skipped.
                if (line.Trim() == "[RECORDS]")
                {
                    is_data = true;

                }
                else if (line.Trim() == "[MEMO]")
                {
                    is_memo = true;
                }
                else
                {
                    if (is_data == true)
                    {
                        string[] data_set = line.Split(',');
                        if (data_set.Length == 0)
                        {
                            continue;
                        }

                        // In the [INDEX] row each field is a position in CommunicationParamList.
                        // The DisplayDataSet objects found there are collected themselves, so
                        // loaded samples go into the catalog's parameters. The column order here
                        // decides which parameter each [DATA] value goes to, and a non-numeric or
                        // out-of-range field throws.
                        if (data_set[0] == "[INDEX]")
                        {
                            for (int data = 1; data < data_set.Length; data++)
                            {
                                if (data_set[data] != "")
                                {
                                    temp_list.Add(CommDataOperator.CommunicationParamList[Convert.ToInt32(data_set[data])]);
                                }
                            }
                        }
                        else if (data_set[0] == "[CAPTION]")
                        {
                        }
                        else if (data_set[0] == "[DATA]")
                        {
                            // In a [DATA] row, field 1 is the quoted time and fields from 2 on are
                            // values, so field n goes to temp_list[n - 2]. Example:
                            // [DATA],"t","1.5","20.0", puts 1.5 in the first indexed parameter and
                            // 20.0 in the second, and the empty field after the trailing comma is
                            // skipped.
                            for (int data = 2; data < data_set.Length; data++)
                            {
                                if (data_set[data] != "")
                                {
                                    string time = data_set[1].Trim('"');
                                    string val = data_set[data].Trim('"');
                                    // Each loaded sample is recorded as received. Rows after
                                    // [STATUS] match none of the row tags and are ignored, so the
                                    // saved OK/NG states are not restored.
                                    temp_list[data - 2].display_param.IsComOK = true;
                                    // Values and times are parsed with the invariant culture, the
                                    // same culture SaveToFile formats with, so a file reads the
                                    // same under any locale.
                                    temp_list[data - 2].display_param.Add(Convert.ToSingle(val, CultureInfo.InvariantCulture), DateTime.Parse(time, CultureInfo.InvariantCulture));
                                }
                            }
                        
                        }
                    }
                    else if (is_memo == true)
                    {
                        // The memo of an earlier load is replaced, not repeated.
                        Memo = Memo + line.Trim() + Environment.NewLine;
                    }

                    #region プログレスバー表示
                    if (Progress != null)
                    {
                        // The callback gets the total line count and the lines handled so far, and
                        // can stop the load by setting is_cancel through the ref parameter.
                        Progress(max_num, count, ref is_cancel);
                        if (is_cancel == true)
                        {
                            // Cancelling returns before temp_list replaces the active list, so the
                            // previous parameters stay in place. Loaded samples are cleared from
                            // the shared parameters, so all histories stay the same length.
                            foreach (DisplayDataSet set in temp_list)
                            {
                                set.display_param.Clear();
                            }
                            return;
                        }
                    }
                    #endregion

                    count++;
                }

            }

            #region プログレスバー表示
            if (Progress != null)
            {
                // A final call with count equal to max_num reports completion.
                Progress(max_num, max_num, ref is_cancel);
            }
            #endregion


            // A file with no usable [INDEX] entries keeps the previous active list. Otherwise the
            // new list replaces it, and Update sets IsSI on the new parameters.
            if (temp_list.Count != 0)
            {
                CommunicatableParamList_S = temp_list;
                Update();
            }
        }

        /// <summary>
        /// モニタファイル保存
        /// </summary>
        /// <param name="path">対象パス</param>
        /// <param name="app_ver">アプリケーションバージョン</param>
        /// <param name="mes">機種名</param>
        /// <param name="memo">メモ</param>
        public static void SaveToFile(string path, string app_ver, string mes, string memo)
        {
            // The target file is overwritten, not appended to.
            StreamWriter sw = new StreamWriter(path, false, Encoding.GetEncoding("utf-8"));
            // LoadFromFile splits on CRLF, so the file is written with CRLF on every platform.
            sw.NewLine = "\r\n";

            // Both counts are read once. history_count comes from parameter 0 and is used as the
            // row count for every parameter.
            int history_count = GetHistoryCount();
            int param_count = GetParamCount();

            //Header
            sw.WriteLine("[HEADER]");
            // LoadFromFile skips everything between [HEADER] and [MEMO], so these lines do not
            // affect loading.
            sw.WriteLine("Pelvitia General SVC File. Application Version :" + app_ver);
            sw.WriteLine("Local Date :" + DateTime.Now.ToString(CultureInfo.InvariantCulture));
            sw.WriteLine("");
            sw.WriteLine(mes);
            sw.WriteLine("");

            //メモ
            sw.WriteLine("[MEMO]");
            // On load, each non-blank line between [MEMO] and [RECORDS] comes back trimmed as
            // Memo, so blank lines inside the memo are not kept.
            sw.WriteLine(memo);
            sw.WriteLine("");

            sw.WriteLine("[RECORDS]");
            if (CommunicatableParamList_S != null)
            {
                string index_caption = "[INDEX],";
                foreach (DisplayDataSet set in CommunicatableParamList_S)
                {
                    // LoadFromFile treats these numbers as positions in CommunicationParamList, so
                    // a file reloads the same parameters only when each base_index equals that
                    // position.
                    index_caption += set.base_index.ToString(CultureInfo.InvariantCulture) + ",";
                }
                sw.WriteLine(index_caption);

                string caption = "[CAPTION],time,";
                foreach (DisplayDataSet set in CommunicatableParamList_S)
                {
                    // Captions are written unquoted and are not parsed on load, because
                    // LoadFromFile ignores the [CAPTION] row.
                    caption += set.display_param.Caption + ",";
                }
                sw.WriteLine(caption);



                for (int i = 0; i < history_count; i++)
                {
                    string line = "[DATA],";

                    // Row layout: the tag, the quoted time taken from parameter 0, then one quoted
                    // value per parameter, each followed by a comma, e.g.
                    // [DATA],"<time>","1.5","20",.
                    line += "\"" + CommunicatableParamList_S[0].display_param.time_history[i].ToString(CultureInfo.InvariantCulture) + "\",";

                    for (int j = 0; j < param_count; j++)
                    {
                        // Raw stored values are written, not the results of GetNumber, so the file
                        // does not depend on the current unit setting.
                        line += "\"" + CommunicatableParamList_S[j].display_param.number_history[i].ToString(CultureInfo.InvariantCulture) + "\",";
                    }
                    sw.WriteLine(line);
                }

                // Each [STATUS] row holds one OK or NG per parameter for the same sample index,
                // taken from com_ok_history.
                sw.WriteLine("[STATUS]");
                for (int i = 0; i < history_count; i++)
                {
                    string line = "";

                    for (int j = 0; j < param_count; j++)
                    {
                        if (CommunicatableParamList_S[j].display_param.com_ok_history[i])
                        {
                            line += "\"OK\",";
                        }
                        else
                        {
                            line += "\"NG\",";
                        }
                    }
                    sw.WriteLine(line);
                }
            }
            else
            {
                // With a null list this is the only line after [RECORDS], so the file still passes
                // CheckFileType but loads no parameters.
                sw.WriteLine("No Data" + app_ver);
            }

            sw.Close();
        }
        #endregion

        #region 温度
        static float[] ConvertTempF = { -96,-95,-94,-93,-92, 
            -91,-90,-89,-88,-88,
            -87,-86,-85,-84,-83,
            -82,-81,-80,-79,-79,
            -78,-77,-76,-75,-74,
            -73,-72,-71,-70,-70,
            -69,-68,-67,-66,-65,	
            -64,-63,-62,-61,-60,
            -60,-59,-58,-57,-56,
            -55,-54,-53,-52,-52,
            -51,-50,-49,-48,-47,
            -46,-45,-44,-43,-43,
            -42,-41,-40,-39,-38,
            -37,-36,-35,-34,-34,
            -33,-32,-31,-30,-29,	
            -28,-27,-26,-25,-25,
            -24,-23,-22,-21,-20,
            -19,-18,-17,-16,-16,
            -15,-14,-13,-12,-11,
            -10,-9,-8,-7,-7,
            -6,-5,-4,-3,-2,
            -1,0,1,2,2,
            3,4,5,6,7,
            8,9,10,11,11,
            12,13,14,15,16,
            17,18,19,20,20,
            21,22,23,24,25,	
            26,27,28,29,29,
            30,31,32,33,34,
            35,36,37,38,38,
            39,40,41,42,43,
            44,45,46,47,47,
            48,49,50,51,52,
            53,54,55,56,57,
            58,59,60,61,62,
            63,64,65,66,67,
            68,69,70,71,72,
            73,74,75,76,77,	
            78,79,80,81,82,
            83,84,85,86,87,
            88,88,89,90,91,
            92,93,94,95,96,
            97,97,98,99,100,
            101,102,103,104,105,
            106,106,107,108,109,
            110,111,112,113,114,
            115,115,116,117,118,
            119,120,121,122,123,
            124,124,125,126,127,
            128,129,130,131,132,
            133,133,134,135,136,
            137,138,139,140,141,
            142,142,143,144,145,
            146,147,148,149,150,
            151,151,152,153,154,	
            155,156,157,158,159};
        /// <summary>
        /// Read by SetComData: while true, incoming records stay in comm_data_buffer instead of
        /// moving to comm_data.
        /// </summary>
        public static bool is_comm_data_locked = false;
        /// <summary>
        /// Maps temp to a table slot. temp is scaled by 10, offset by 700 and divided by 5, so each
        /// slot covers a 0.5 step starting at -70. Example: 25.5 → 255 → 955 → slot 191. The casts
        /// and the division truncate toward zero, so -70.4 still lands on slot 0, and results
        /// outside the table clamp to the first or last entry.
        /// </summary>
        public static float ConvertTempByTable(float temp)
        {
            temp *= 10;
            int index = (int)temp + 700;

            index /= 5;

            if (index < 0)
            {
                index = 0;
            }
            else if (index >= ConvertTempF.Length)
            {
                index = ConvertTempF.Length - 1;
            }

            return ConvertTempF[index];
        }
        #endregion

        #region 共有データ
        /// <summary>
        /// Receives records from SetComData in arrival order and is trimmed to the newest 1000
        /// after each transfer.
        /// </summary>
        public static List<ComDataPare> comm_data = new List<ComDataPare>();

        /// <summary>
        /// Every record passes through this list, and it is emptied each time its contents move to
        /// comm_data.
        /// </summary>
        public static List<ComDataPare> comm_data_buffer = new List<ComDataPare>();

        public static void SetComData(ComDataPare data)
        {
            comm_data_buffer.Add(data);

            // While is_comm_data_locked is set, new records build up in the buffer and are moved
            // across together once it clears.
            if (is_comm_data_locked == true)
            {
                return;
            }

            // The buffer, including the record just added, is appended in arrival order and then
            // emptied.
            comm_data.AddRange(comm_data_buffer);
            comm_data_buffer.Clear();

            // The oldest entries are removed until the list is back to 1000.
            while (comm_data.Count > 1000)
            {
                comm_data.RemoveAt(0);
            }
        }
        #endregion


        /// <summary>
        /// Optional progress callback for LoadFromFile. When it is null the load runs without
        /// reporting and cannot be cancelled.
        /// </summary>
        public static ProgressState Progress;
    }
}
