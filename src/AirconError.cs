/*
 * Tracks the error codes reported by the unit and lists each occurrence as a grid row with its
 * detect time, release time and message. UpdateDisplay reads the latest polled value and passes it
 * to SetErrorCode, which switches between waiting for a known code and waiting for that code to
 * change. Each detected occurrence adds a grid row and an ErrorRange together, so both stay in the
 * same order. Clear resets both, IsErrorExsist reports whether rows were added since its previous
 * call, and the Save button writes the rows out as comma-separated lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

namespace service_tool
{
    public partial class AirconError : UserControl
    {
        /// <summary>
        /// Must be set before SetErrorCode runs in DetectWait, because its InternalPcsCode table
        /// decides which codes produce a row.
        /// </summary>
        public ErrorCodeSetting ErrorCodeSettingParam;

        public enum ERR_CODE_STATE
        {
            DetectWait,
            ReleaseWait,
        };
        /// <summary>
        /// Starts as DetectWait, the enum's default value.
        /// </summary>
        private ERR_CODE_STATE err_state;

        /// <summary>
        /// Code passed on the previous SetErrorCode call; 0xFFFF lies outside the byte range, so it
        /// never matches a real code before the first call.
        /// </summary>
        private uint old_code = 0xFFFF;
        /// <summary>
        /// Row count seen by the previous IsErrorExsist call.
        /// </summary>
        private int error_number;

        /// <summary>
        /// One entry per grid row, holding start and end indices into time_history.
        /// </summary>
        private List<ErrorRange> error_range = new List<ErrorRange>();

        
        public AirconError()
        {
            InitializeComponent();
        }

        /// <summary>
        /// In DetectWait, a code found in InternalPcsCode adds a row and moves to ReleaseWait, and
        /// any other code is ignored. In ReleaseWait, every call extends the open range, and the
        /// first call whose code differs from the previous one stamps the release time and returns
        /// to DetectWait. The new code is not checked in that same call: for inputs 5, 7, 7 with 7
        /// known, the row for 7 is added on the third call.
        /// </summary>
        public void SetErrorCode(byte code)
        {
            ErrorCode error_code;
            int row = 0;

            switch (err_state)
            {
                case ERR_CODE_STATE.DetectWait:
                    if (ErrorCodeSettingParam.InternalPcsCode.TryGetValue(code, out error_code) == true)
                    {
                        // Rows.Add gives the new row's index; Mono's GetLastRow(None) finds no row.
                        row = dataGridView1.Rows.Add();
                        // Index of the newest time sample; it becomes the row Tag and both ends of
                        // the new range.
                        int detect_index = CommDataOperator.CommunicatableParamList_S[0].display_param.time_history.Count - 1;
                        dataGridView1.Rows[row].Cells[0].Value = error_code.PublicCode + " (" +code.ToString() +")";
                        dataGridView1.Rows[row].Cells[1].Value = CommDataOperator.CommunicatableParamList_S[0].display_param.time_history[detect_index].ToString();
                        // The history index is kept here so that a double-click can report it.
                        dataGridView1.Rows[row].Tag = detect_index;

                        dataGridView1.Rows[row].Cells[3].Value = error_code.MessageString;
                       
                        ErrorRange range = new ErrorRange();
                        range.start = detect_index;
                        range.fin = detect_index;
                        error_range.Add(range);

                        err_state = ERR_CODE_STATE.ReleaseWait;
                    }
                    break;
                case ERR_CODE_STATE.ReleaseWait:
                    int release_index = CommDataOperator.CommunicatableParamList_S[0].display_param.time_history.Count - 1;
                    // Moves fin forward on every call, so the range ends at the sample where the
                    // code changed.
                    error_range.Last().fin = release_index;

                    if (old_code != code)
                    {
                        // The open occurrence is always the last row, since rows are only appended
                        // in DetectWait.
                        row = dataGridView1.Rows.Count - 1;
                        dataGridView1.Rows[row].Cells[2].Value = CommDataOperator.CommunicatableParamList_S[0].display_param.time_history[release_index].ToString();
                        err_state = ERR_CODE_STATE.DetectWait;
                    }
                    break;
            }
            
            old_code = code;
        }

        public void UpdateDisplay()
        {
            // Takes the code from the last parameter entry and keeps only its low byte, e.g.
            // 0x0123 becomes 0x23.
            byte code = (byte)(CommDataOperator.CommunicatableParamList_S.Last().display_param.Number);
            SetErrorCode(code);
        }

        /// <summary>
        /// Returns true when the row count differs from the previous call's count, then stores the
        /// new count, so a second call with no new rows returns false.
        /// </summary>
        public bool IsErrorExsist()
        {
            bool ret_val;

            if (error_number == dataGridView1.Rows.Count)
            {
                ret_val = false;
            }
            else
            {
                ret_val = true;
            }

            error_number = dataGridView1.Rows.Count;
            return ret_val;
        }

        public event RowDoubleClickHandler RowDoubleClick;

        public delegate void RowDoubleClickHandler(object sender, int e);

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (RowDoubleClick != null && e.RowIndex >= 0)
            {
                // The row Tag, a time_history index, is what handlers receive; RowIndex is -1 on
                // the header row, which is skipped.
                RowDoubleClick(this, (int)dataGridView1.Rows[e.RowIndex].Tag);
            }
        }
        
        public List<ErrorRange> GetErrorRenge()
        {
            // Returns the live list, so Clear also empties what callers hold.
            return error_range;
        }

        public void Clear()
        {
            dataGridView1.Rows.Clear();
            error_range.Clear();
            err_state = ERR_CODE_STATE.DetectWait;
            // A zero count makes the next IsErrorExsist compare against an empty grid.
            error_number = 0;
        }

        private void button_clear_Click(object sender, EventArgs e)
        {
            Clear();
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            saveFileDialog_err_hist_save.FileName = "Err_" + DateTime.Now.ToLongDateString() + ".txt";

            if (saveFileDialog_err_hist_save.ShowDialog() == DialogResult.OK)
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                SaveToFile(saveFileDialog_err_hist_save.FileName, assembly.GetName().Version.ToString());
            }
        }

        /// <summary>
        /// Overwrites the file as UTF-8 with two header lines and a blank line, then one line per
        /// row: code, detect time, release time and message, separated by commas.
        /// </summary>
        public void SaveToFile(string path, string app_ver)
        {
            StreamWriter sw = new StreamWriter(path, false, System.Text.Encoding.UTF8);
            sw.WriteLine("Pelvitia General Error History File. " 
                + "Application Version :" + app_ver);
            sw.WriteLine("Local Date :" + DateTime.Now.ToLongDateString());
            sw.WriteLine("");
            if (error_range.Count > 0)
            {
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    string str = row.Cells[0].Value.ToString() + "," ;
                    str += row.Cells[1].Value.ToString() + ",";
                    // The release cell is still null while an occurrence is open; the empty field
                    // keeps every line at four fields.
                    if (row.Cells[2].Value == null)
                    {
                        str += ",";
                    }else
                    {
                        str += row.Cells[2].Value.ToString() + ",";
                    }
                    str += row.Cells[3].Value.ToString();

                    sw.WriteLine(str);
                }
            }

            sw.Close();
        }
    }

    /// <summary>
    /// Inclusive start and end indices into time_history for one error occurrence.
    /// </summary>
    public class ErrorRange
    {
        public int start;
        public int fin;
    }
}
