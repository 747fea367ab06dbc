/*
 * Represents one monitored value. The Number setter decodes a raw word into a number using Type,
 * Sign and ScaleFactor, and the Add overloads append values to three parallel histories of number,
 * time and link status. Each append and Clear touches all three lists, so index i in each refers
 * to the same sample. Display methods read stored values and pass them through GetNumber, which
 * converts only when IsSI is false. MaxValue and MinValue start at opposite ends of the float
 * range, so the first value compared replaces both.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace service_tool
{
    public class DisplayParamNumeric
    { 
        /// <summary>
        /// The unit type chooses the non-SI conversion in GetNumber, and GetUnit picks between its
        /// SIUnit and LocalUnit strings.
        /// </summary>
        public UnitBase Unit;

        private float number;
        /// <summary>
        /// float.MaxValue means no alternate value. Any other value replaces the raw input in the
        /// Number setter.
        /// </summary>
        private float alternate_number;
        public int ComErrorCount;

        /// <summary>
        /// Bounds used by IsRangeOK. At these defaults the lower bound exceeds the upper, so no
        /// Number passes and Add(int, DateTime) repeats the last stored value until a caller sets
        /// them.
        /// </summary>
        public float DefaultMaxValue = float.MinValue;
        public float DefaultMinValue = float.MaxValue;

        /// <summary>
        /// These starting values also tell GetCorrectedMaxValue and GetCorrectedMinValue that
        /// nothing has been recorded.
        /// </summary>
        public float MaxValue = float.MinValue;
        public float MinValue = float.MaxValue;

        public List<float> number_history = new List<float>();
        public List<DateTime> time_history = new List<DateTime>();
        public List<bool> com_ok_history = new List<bool>();

        public DisplayParamNumeric()
        {
            Unit = new UnitBase();
            Caption = "None";
            IsSI = true;
            IsOuter = true;
            Number = 0;
            ScaleFactor = 1;
            // The setter above ran while ScaleFactor was still 0 and alternate_number still 0, so
            // the field is set directly to 0 here. alternate_number means "none" only after the
            // last line.
            number = 0;
            Visible = true;
            HistoryListVisible = true;
            alternate_number = float.MaxValue;
        }

        #region プロパティ

        public string Caption { get; set; }

        public SignalType Type { get; set; }

        public bool IsSI { get; set; }

        public bool IsOuter { get; set; }

        public bool Sign { get; set; }

        /// <summary>
        /// The lookup is built on each call. A mode outside the six listed values gives "----".
        /// </summary>
        public string GetOperationMode(OperationMode mode)
        {
            Dictionary<OperationMode, string> ope_mode = new Dictionary<OperationMode, string>()
            {
                {OperationMode.ModeStop , "Stop"},
                {OperationMode.ModeCool, "Cool"},
                {OperationMode.ModeDry, "Dry"},
                {OperationMode.ModeHeat, "Heat"},
                {OperationMode.ModeVentilate, "Fan"},
                {OperationMode.ModeAuto, "Auto"}
            };

            if (ope_mode.ContainsKey(mode))
            {
                return ope_mode[mode];
            }

            return "----";
        }

        public float Number
        {
            get
            {
                return number;
            }
            set
            {
                // With no alternate value set, the assigned value is decoded. Otherwise the
                // assigned value is ignored and alternate_number is decoded instead. The cast to
                // uint drops fractions. Example with Type InnerSettingTemp, Sign false and
                // ScaleFactor 1: raw 0x2C00 → bits 10–14 give 11 → 11 + 4 = 15.
                if (alternate_number == float.MaxValue)
                {
                    number = TranslateData((uint)value) / ScaleFactor;
                }
                else
                {
                    number = TranslateData((uint)alternate_number) / ScaleFactor;
                }
            }
        }

        #region Number変換

        /// <summary>
        /// 代替値の設定
        /// </summary>
        public float AlternateNumber
        {
            get
            {
                return alternate_number;
            }
            set
            {
                // Setting a real alternate value runs the Number setter at once. Setting
                // float.MaxValue ends the override but leaves number unchanged until Number is
                // assigned again.
                alternate_number = value;
                if (value != float.MaxValue)
                {
                    Number = alternate_number;
                }
            }
        }

        /// <summary>
        /// エアコン1バイトのデータ集のうち、規定されたレンジのものを取り出し、符号を変換
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private float TranslateData(uint data)
        {
            int re_value = 0;

            // The bit field is taken out first, and the sign rule applies to that code. With Sign
            // set, codes from 32768 up are read as 16-bit two's complement: 0xFFFF → 0x7FFF −
            // 32768 = −1, and 0x8000 → −32768.
            data = SriToCode(data);

            if (Sign)
            {
                if (data >= 32768)
                {
                    re_value = ((int)data & 0x7fff) - 32768;
                }
                else
                {
                    re_value = (int)data;
                }
            }
            else
            {
                re_value = (int)data;
            }

            re_value = CodeToNumber(re_value);

            return re_value;
        }

        /// <summary>
        /// コードを物理値へ変換
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private int CodeToNumber(int data)
        {
            int re_value = data;

            // Only three types are rescaled. InnerRoomTemp code 30 → 30·5 − 105 = 45, and
            // InnerExTemp code 100 → 500 − 305 = 195. Other types pass the code through, and the
            // Number setter then divides by ScaleFactor, so 45 with ScaleFactor 10 reads 4.5.
            switch (Type)
            {
                case SignalType.InnerRoomTemp:
                    re_value = data * 5 - 105;
                    break;
                case SignalType.InnerSettingTemp:
                    re_value = data + 4;
                    break;
                case SignalType.InnerExTemp:
                    re_value = data * 5 - 305;
                    break;
            }

            return re_value;
        }

        /// <summary>
        /// SRIからコードへ変換
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private uint SriToCode(uint data)
        {
            uint re_value = data;

            // Each type takes its own bit field from the raw word: InnerRoomTemp bits 0–6,
            // InnerSettingTemp bits 10–14, InnerExTemp bits 7–14, InnerOpeMode bits 12–14,
            // InnerReqCode bits 7–11. Other types keep the whole word.
            switch (Type)
            {
                case SignalType.InnerRoomTemp:
                    re_value = data & 0x7F;
                    break;
                case SignalType.InnerSettingTemp:
                    re_value = (data >> 10) & 0x1F;
                    break;
                case SignalType.InnerExTemp:
                    re_value = (data >> 7) & 0xFF;
                    break;
                case SignalType.InnerOpeMode:
                    re_value = (data >> 12) & 0x7;
                    break;
                case SignalType.InnerReqCode:
                    re_value = (data >> 7) & 0x1F;
                    break;
            }

            return re_value;
        }
        #endregion

        public bool IsComOK { get; set; }

        public float ScaleFactor { get; set; }

        public bool Visible { get; set; }

        public bool HistoryListVisible { get; set; }

        public bool IsShow { get; set; }

        public int IndoorNum { get; set; }

        #endregion

        public int GetHistoryLength()
        {
            return number_history.Count;
        }

        public void Clear()
        {
            number_history.Clear();
            time_history.Clear();
            com_ok_history.Clear();
            // The extremes go back to their starting values, so the GetCorrected methods report
            // nothing recorded again.
            MaxValue = float.MinValue;
            MinValue = float.MaxValue;
            Visible = true;
        }

        /// <summary>
        /// Used for loaded samples: num is stored as given, without decoding or a range check,
        /// along with the current IsComOK.
        /// </summary>
        public void Add(float num, DateTime time)
        {
            number_history.Add(num);
            time_history.Add(time);
            com_ok_history.Add(IsComOK);

            if (MaxValue < num)
            {
                MaxValue = num;
            }

            if (MinValue > num)
            {
                MinValue = num;
            }
        }

        public DateTime GetNowTime()
        {
            // Last() throws when no sample has been recorded.
            return time_history.Last();
        }

        public bool Add(int max_length, DateTime time)
        {
            // Returns false without appending once the history holds max_length entries, so with
            // max_length 0 nothing is ever stored.
            if (number_history.Count >= max_length)
            {
                return false;
            }

            // Only an in-range sample resets ComErrorCount and can move the extremes.
            if (IsRangeOK(Number) == true)
            {
                number_history.Add(Number);
                ComErrorCount = 0;
                if (MaxValue < Number)
                {
                    MaxValue = Number;
                }

                if (MinValue > Number)
                {
                    MinValue = Number;
                }
            }
            else
            {
                // An out-of-range sample repeats the previous stored value, or 0 when there is
                // none. This keeps one entry per sample time in all three lists, and ComErrorCount
                // is left unchanged.
                if (number_history.Count > 0)
                {
                    float last_data = number_history.Last();
                    number_history.Add(last_data);
                }
                else
                {
                    number_history.Add(0);
                }
            }

            time_history.Add(time);
            com_ok_history.Add(IsComOK);

            return true;
        }

        private bool IsRangeOK(float num)
        {
            // The current Number is compared with both bounds, and values equal to either bound
            // pass.
            if (Number > DefaultMaxValue)
            {
                return false;
            }

            if (Number < DefaultMinValue)
            {
                return false;
            }

            return true;
        }

        public string GetUnit()
        {
            if (IsSI)
            {
                return Unit.SIUnit;
            }

            return Unit.LocalUnit;
        }

        public float GetCorrectedMaxValue()
        {
            // The starting value means nothing is recorded. It is returned unconverted so callers
            // can compare it with float.MinValue.
            if (MaxValue == float.MinValue)
            {
                return MaxValue;
            }

            return GetNumber(MaxValue);
        }

        public float GetCorrectedMinValue()
        {
            if (MinValue == float.MaxValue)
            {
                return MinValue;
            }

            return GetNumber(MinValue);
        }

        public float GetCorrectedNumber(int index)
        {
            if (number_history == null)
            {
                return 0;
            }

            // An index outside the history throws.
            return GetNumber(number_history[index]);
        }

        public float GetNumber(float number)
        {
            float correct_number = number;

            // Converts only when IsSI is false. Pressure is multiplied by 0.145, so 1000 → 145.
            // Temperature uses (x·9 + 160)/5, so 25 → 385/5 = 77. TemperatureF goes through
            // ConvertTempByTable, and other unit types are returned unchanged.
            if (IsSI == false)
            {
                if (Unit.type == UnitType.Pressure)
                {
                    correct_number *= 0.145f;
                }
                else if (Unit.type == UnitType.Temperature)
                {
                    correct_number = (correct_number * 9 + 160) / 5; //摂氏→華氏
                }
                else if (Unit.type == UnitType.TemperatureF)
                {
                    correct_number = CommDataOperator.ConvertTempByTable(correct_number); //摂氏のときに華氏用に計算したのを摂氏に換算
                }
            }

            return correct_number;
        }

        public string DispWithUnit(int index)
        {
            float number;
            // An index past the end shows 0 instead of throwing.
            if (number_history.Count > index)
            {
                number = number_history[index];
            }
            else
            {
                number = 0;
            }

            string disp_number ="";
            // Operation-mode values are shown as mode names without GetNumber, but the unit text
            // is still appended.
            if (Type == SignalType.InnerOpeMode)
            {
                disp_number = GetOperationMode((OperationMode)number);
            }
            else
            {
                // The format always shows one decimal and at least one integer digit, so 4.56 →
                // "4.6" and 0.04 → "0.0".
                disp_number = GetNumber(number).ToString("##0.0");
            }

            return disp_number + " " + GetUnit();
        }

        public string DispWithUnit()
        {
            return Disp() + " " + GetUnit();
        }

        public string Disp()
        {
            float number;
            // Shows the newest stored value, or 0 when nothing has been stored.
            if (number_history.Count > 0)
            {
                number = number_history.Last();
            }
            else
            {
                number = 0;
            }
            
            if (Type == SignalType.InnerOpeMode)
            {
                return GetOperationMode((OperationMode)number);
            }

            return GetNumber(number).ToString("##0.0");
        }
    }
}
