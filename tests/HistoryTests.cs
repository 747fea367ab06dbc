/*
 * Checks CommDataOperator's file handling: saving and loading a recording, the section order
 * CheckFileType requires, and loads that leave the current list alone. The tests reset static
 * CommDataOperator state (the list, SettingParam and Progress) before each load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace service_tool.Tests
{
    public class HistoryTests
    {
        /// <summary>
        /// Writes text to a new temporary file and returns its path.
        /// </summary>
        private static string TempFile(string text)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Save and load: a recording saved as MainForm does loads back into the same
        /// parameters, values, times and memo, and the History table lists every sample in the units
        /// chosen before the load.
        /// </summary>
        [Fact]
        public void ARecordingSavedHereLoadsBack()
        {
            // Each parameter gets three samples with the value param × 100 + sample, so parameter
            // 1 holds 100, 101 and 102.
            List<DisplayDataSet> recorded = TestData.Record(3, (param, sample) => param * 100 + sample);
            string path = Path.GetTempFileName();
            CommDataOperator.SaveToFile(path, "1.0.0.0", "", "first line" + Environment.NewLine + "second line");

            // With an empty list, pressure in psi and cleared histories, every checked value must
            // come from the file.
            CommDataOperator.CommunicatableParamList_S = new List<DisplayDataSet>();
            CommDataOperator.SettingParam = new SystemSettingParam() { IsPressureUnit = false };
            foreach (DisplayDataSet set in recorded)
            {
                set.display_param.Clear();
            }
            CommDataOperator.Progress = null;
            CommDataOperator.Clear();
            CommDataOperator.LoadFromFile(path);
            // Loading twice with Clear in between must give the same three values, not six.
            CommDataOperator.Clear();
            CommDataOperator.LoadFromFile(path);

            List<DisplayDataSet> loaded = CommDataOperator.CommunicatableParamList_S;
            Assert.Equal(recorded.Select(s => s.base_index), loaded.Select(s => s.base_index));
            DisplayParamNumeric pressure = loaded[1].display_param;
            Assert.Equal(new List<float> { 100, 101, 102 }, pressure.number_history);
            // Samples are one second apart, so sample 2 falls at Start + 2 s.
            Assert.Equal(TestData.Start.AddSeconds(2), pressure.time_history[2]);
            // The loaded memo ends with a newline after its last line.
            Assert.Equal("first line" + Environment.NewLine + "second line" + Environment.NewLine, CommDataOperator.Memo);

            HistoryRecords records = new HistoryRecords();
            records.AllDataSet();
            DataGridView table = records.Controls.OfType<DataGridView>().First();
            Assert.Equal(CommDataOperator.GetHistoryCount(), table.Rows.Count);
            Assert.Equal("14.6 psi", table.Rows[1].Cells[3].Value);
            File.Delete(path);
        }

        [Fact]
        public void CheckFileTypeWantsHeaderMemoAndRecordsInThatOrder()
        {
            // Only the order HEADER, MEMO, RECORDS passes, and a missing RECORDS section fails as
            // well.
            Assert.True(CommDataOperator.CheckFileType("[HEADER]\r\n[MEMO]\r\n[RECORDS]\r\n"));
            Assert.False(CommDataOperator.CheckFileType("[MEMO]\r\n[HEADER]\r\n[RECORDS]\r\n"));
            Assert.False(CommDataOperator.CheckFileType("[HEADER]\r\n[RECORDS]\r\n[MEMO]\r\n"));
            Assert.False(CommDataOperator.CheckFileType("[HEADER]\r\n[MEMO]\r\n"));
        }

        [Fact]
        public void AFileWithoutIndexOrACancelledLoadKeepsTheCurrentList()
        {
            List<DisplayDataSet> current = TestData.Record(2, (param, sample) => sample);
            CommDataOperator.Progress = null;
            // With no [INDEX] line, the list stays the same object, yet the memo is still read.
            CommDataOperator.LoadFromFile(TempFile("[HEADER]\r\n[MEMO]\r\nnote\r\n[RECORDS]\r\n"));
            Assert.Same(current, CommDataOperator.CommunicatableParamList_S);
            Assert.Equal("note" + Environment.NewLine, CommDataOperator.Memo);

            HistoryRecords records = new HistoryRecords();
            // Cancelling at the first progress call leaves a single row.
            records.Progress = (long size, long now, ref bool is_cancel) => is_cancel = true;
            records.AllDataSet();
            Assert.Single(records.Controls.OfType<DataGridView>().First().Rows.Cast<DataGridViewRow>());

            // As in the program, the current list is cleared before the load. The cancelled load
            // leaves no loaded sample in its parameters, so all histories stay the same length.
            CommDataOperator.Clear();
            long reported = 0;
            CommDataOperator.Progress = (long size, long now, ref bool is_cancel) => { reported = now; is_cancel = now >= 2; };
            // The file has three data lines, and cancelling at now >= 2 stops after the second
            // report.
            CommDataOperator.LoadFromFile(TempFile("[HEADER]\r\n[MEMO]\r\n[RECORDS]\r\n[INDEX],0,\r\n[DATA],\"12/14/2026 14:05:00\",\"1\",\r\n[DATA],\"12/14/2026 14:05:01\",\"2\",\r\n[DATA],\"12/14/2026 14:05:02\",\"3\",\r\n"));
            Assert.Equal(2, reported);
            // It is still the same list object, so the cancelled load replaced nothing.
            Assert.Same(current, CommDataOperator.CommunicatableParamList_S);
            Assert.All(current, set => Assert.Empty(set.display_param.number_history));
            CommDataOperator.Progress = null;
        }
    }
}
