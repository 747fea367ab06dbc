/*
 * Loads the configuration files and builds, for a chosen unit model, the list of parameters to
 * communicate. LoadComParamSettingFile must run first, because CreateTargetModel indexes its table
 * by position and CommDataOperator also receives that table. LoadCommModelSettingFile supplies an
 * index list per model. CreateTargetModel turns one of those lists into CommunicationModel, its
 * visible subset and a Type3Analyze pairing list. Error codes and application settings load
 * independently.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace service_tool
{
    /// <summary>
    /// 設定ファイルの読み込みと機種モデルの作成
    /// </summary>
    public class SystemSetting
    {
        #region 設定項目
        private File_IO file_io = new File_IO();

        /// <summary>
        /// パラメータテーブル（setting.xml、並び順がbase_index）
        /// </summary>
        private List<DisplayDataSet> param_table = new List<DisplayDataSet>();

        /// <summary>
        /// 機種名ごとの項目リスト（setting.fgs）
        /// </summary>
        private Dictionary<string, string[]> model_list = new Dictionary<string, string[]>();

        public SystemSettingParam SettingParam { get; set; }
        public ErrorCodeSetting ErrorCodeSettingParam { get; set; }

        /// <summary>
        /// 通信する項目
        /// </summary>
        public List<DisplayDataSet> CommunicationModel { get; private set; }

        /// <summary>
        /// 表示する項目（最後はエラーコード）
        /// </summary>
        public List<DisplayDataSet> CommunicationModelVisibleOnly { get; private set; }

        /// <summary>
        /// 機種データが見つからずテーブル全体を使っている
        /// </summary>
        public bool IsDefault { get; private set; }

        public string ModelFileVersion { get; private set; }
        public string CodeFileVersion { get; private set; }

        /// <summary>
        /// Public, and replaced by CreateTargetModel with a fresh instance that holds that model's
        /// source pairs.
        /// </summary>
        public Type3Analyze type3_analyze = new Type3Analyze();
        #endregion

        public SystemSetting()
        {
            SettingParam = new SystemSettingParam();
            ErrorCodeSettingParam = new ErrorCodeSetting();
            CommunicationModel = new List<DisplayDataSet>();
            CommunicationModelVisibleOnly = new List<DisplayDataSet>();
            ModelFileVersion = "";
            CodeFileVersion = "";
        }

        /// <summary>
        /// システムフォント（呼び出し側で破棄する）
        /// </summary>
        public static Font GetSystemFont(int size)
        {
            return new Font("Tahoma", size);
        }

        /// <summary>
        /// パラメータテーブルの読み込み
        /// </summary>
        public void LoadComParamSettingFile(string file_name)
        {
            // Every Param element must carry each attribute read below. A missing Outer, Sign,
            // Scale, Min, Max or Show makes the explicit cast throw, and an unknown Type or Unit
            // name makes Enum.Parse throw.
            XDocument doc = XDocument.Parse(file_io.Load_From_File(file_name).Data);
            List<DisplayDataSet> table = new List<DisplayDataSet>();

            foreach (XElement e in doc.Root.Elements("Param"))
            {
                DisplayParamNumeric param = new DisplayParamNumeric();
                param.Caption = (string)e.Attribute("Caption");
                param.IsOuter = (bool)e.Attribute("Outer");
                param.Type = (SignalType)Enum.Parse(typeof(SignalType), (string)e.Attribute("Type"));
                param.Sign = (bool)e.Attribute("Sign");
                param.ScaleFactor = (float)e.Attribute("Scale");
                param.DefaultMinValue = (float)e.Attribute("Min");
                param.DefaultMaxValue = (float)e.Attribute("Max");
                param.Unit.type = (UnitType)Enum.Parse(typeof(UnitType), (string)e.Attribute("Unit"));
                param.Unit.SIUnit = (string)e.Attribute("SIUnit");
                param.Unit.LocalUnit = (string)e.Attribute("LocalUnit");
                param.IsShow = (bool)e.Attribute("Show");

                DisplayDataSet set = new DisplayDataSet();
                set.display_param = param;
                // base_index is the element's position in the file, which is what model lines
                // refer to; for example, the third Param gets 2.
                set.base_index = table.Count;
                // Table is read as hexadecimal, so "1A" gives 26; a value above FF overflows the
                // byte and throws.
                set.TableNumber = Convert.ToByte((string)e.Attribute("Table"), 16);
                table.Add(set);
            }

            // The table is swapped in only after every element has parsed, so a failing file
            // leaves the previous table in place.
            param_table = table;
            CommDataOperator.CommunicationParamList = table;
        }

        /// <summary>
        /// 機種データの読み込み（MODEL,機種名,項目,...　項目は base_index か 項目:元の項目）
        /// </summary>
        public void LoadCommModelSettingFile(string file_name)
        {
            File_Object file = file_io.Load_From_File_With_Crypt(file_name);
            ModelFileVersion = file.FileHeader;
            // Cleared before parsing, so a reload drops models that are absent from the new file.
            // For a duplicate model name, the later line wins.
            model_list.Clear();

            foreach (string[] items in SplitLines(file.Data))
            {
                // Only MODEL lines with at least one item are kept; for example, "MODEL,AB,3,7:2"
                // maps AB to ["3","7:2"].
                if (items[0] == "MODEL" && items.Length > 2)
                {
                    model_list[items[1]] = items.Skip(2).ToArray();
                }
            }
        }

        /// <summary>
        /// エラーコードの読み込み（EEP,アドレス,...　CODE,内部コード,公開コード,メッセージ）
        /// </summary>
        public void LoadErrorSettingFile(string file_name)
        {
            File_Object file = file_io.Load_From_File_With_Crypt(file_name);
            ErrorCodeSetting setting = new ErrorCodeSetting();
            CodeFileVersion = file.FileHeader;

            foreach (string[] items in SplitLines(file.Data))
            {
                if (items[0] == "EEP")
                {
                    // Every EEP line appends its hexadecimal addresses, so several EEP lines
                    // accumulate; for example, "EEP,10,2A" adds 16 and 42.
                    setting.EepAdress.AddRange(items.Skip(1).Select(s => Convert.ToUInt16(s, 16)));
                }
                else if (items[0] == "CODE" && items.Length > 3)
                {
                    // The key is hexadecimal. Fields after the public code are rejoined with
                    // commas, so a message may itself contain commas; for example,
                    // "CODE,0F,E1,Low,gas" stores key 15 with the message "Low,gas".
                    setting.InternalPcsCode[Convert.ToByte(items[1], 16)] = new ErrorCode()
                    {
                        PublicCode = items[2],
                        MessageString = string.Join(",", items.Skip(3))
                    };
                }
            }
            ErrorCodeSettingParam = setting;
        }

        private static IEnumerable<string[]> SplitLines(string data)
        {
            // Splitting on both CR and LF with empty entries removed accepts either line ending
            // and skips blank lines. Trimming each field ignores spaces around commas.
            foreach (string line in data.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                yield return line.Split(',').Select(s => s.Trim()).ToArray();
            }
        }

        /// <summary>
        /// アプリケーション設定の読み込み
        /// </summary>
        public void LoadAppSettingFile(string file_name)
        {
            // Deserialization replaces SettingParam entirely, so any field absent from the XML
            // takes the type's constructor default.
            XmlSerializer serializer = new XmlSerializer(typeof(SystemSettingParam));
            using (StringReader reader = new StringReader(file_io.Load_From_File(file_name).Data))
            {
                SettingParam = (SystemSettingParam)serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// アプリケーション設定の保存
        /// </summary>
        public void SaveAppSettingFile(string file_name)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(SystemSettingParam));
            using (StreamWriter writer = new StreamWriter(File_IO.ExecuteFilePath() + file_name))
            {
                serializer.Serialize(writer, SettingParam);
            }
        }

        /// <summary>
        /// 機種名から通信モデルを作成する（見つからない場合はテーブル全体）
        /// </summary>
        public void CreateTargetModel(string model_name)
        {
            string[] items;
            List<DisplayDataSet> model = new List<DisplayDataSet>();
            Type3Analyze analyze = new Type3Analyze();

            foreach (DisplayDataSet set in param_table)
            {
                // Resets AlternateNumber on every table entry, including entries the new model
                // drops, so no value carries over from an earlier model.
                set.display_param.AlternateNumber = float.MaxValue;
            }

            IsDefault = !model_list.TryGetValue(model_name, out items);
            if (IsDefault)
            {
                model.AddRange(param_table);
            }
            else
            {
                foreach (string item in items)
                {
                    // Each item is a table index, optionally followed by ':' and a source index.
                    // For example, "7:2" adds entry 7 and pairs it with entry 2 in the analyzer.
                    // An index outside the table throws.
                    string[] index = item.Split(':');
                    DisplayDataSet set = param_table[int.Parse(index[0], CultureInfo.InvariantCulture)];
                    model.Add(set);
                    if (index.Length > 1)
                    {
                        analyze.SourceList.Add(new KeyValuePair<DisplayDataSet, DisplayDataSet>(
                            set, param_table[int.Parse(index[1], CultureInfo.InvariantCulture)]));
                    }
                }
            }

            // The analyzer and both lists are assigned together at the end, so an exception above
            // leaves the previous model lists in place.
            type3_analyze = analyze;
            CommunicationModel = model;
            CommunicationModelVisibleOnly = model.Where(set => set.display_param.IsShow).ToList();
        }
    }
}
