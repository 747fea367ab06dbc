/*
 * Grid control that lists recorded samples, one row per history index. Each row has a Mark check
 * box, a time column and one read-only column per CommDataOperator parameter. Setup rebuilds the
 * parameter columns and drops all rows. AllDataSet fills every row and supports progress reports
 * and cancelling. ViewUpdate adds only rows not yet shown, and rebuilds the columns first if the
 * parameter count has changed. ShowMarkList copies the checked rows into a modal dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace service_tool
{
    /// <summary>
    /// 記録データの一覧（行にマークを付けられる）
    /// </summary>
    public partial class HistoryRecords : UserControl
    {
        /// <summary>
        /// 進捗の通知先（nullなら通知しない）
        /// </summary>
        public ProgressState Progress;

        public HistoryRecords()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 現在のパラメータで列を作り直す
        /// </summary>
        public void Setup()
        {
            // All rows are dropped as well, so callers must refill them after Setup.
            dataGridView1.Rows.Clear();
            // The first two designer columns, Mark and Time, are kept, and every later column is
            // removed.
            while (dataGridView1.Columns.Count > 2)
            {
                dataGridView1.Columns.RemoveAt(2);
            }
            for (int i = 0; i < CommDataOperator.GetParamCount(); i++)
            {
                // Column i + 2 shows parameter i, which is the layout AddRow fills.
                int column = dataGridView1.Columns.Add("param" + i, CommDataOperator.CommunicatableParamList_S[i].display_param.Caption);
                dataGridView1.Columns[column].ReadOnly = true;
            }
        }

        /// <summary>
        /// 全ての記録を一覧にする
        /// </summary>
        public void AllDataSet()
        {
            Setup();
            long max = CommDataOperator.GetHistoryCount();
            bool is_cancel = false;
            for (int i = 0; i < max; i++)
            {
                AddRow(i);
                // Progress is reported every 100 rows and on the last row, e.g. 250 rows report at
                // 1, 101, 201 and 250.
                if (Progress != null && (i % 100 == 0 || i == max - 1))
                {
                    Progress(max, i + 1, ref is_cancel);
                    // Cancelling stops early and leaves the rows added so far in the grid.
                    if (is_cancel)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 新しい記録を一覧に加える
        /// </summary>
        public void ViewUpdate()
        {
            // The column count minus the two fixed columns is compared with the parameter count.
            // On a mismatch the rows are cleared, so the loop below refills from index 0.
            if (dataGridView1.Columns.Count - 2 != CommDataOperator.GetParamCount())
            {
                Setup();
            }
            // Starting at the current row count adds only unlisted samples, e.g. 40 rows and 45
            // samples add indices 40 to 44.
            for (int i = dataGridView1.Rows.Count; i < CommDataOperator.GetHistoryCount(); i++)
            {
                AddRow(i);
            }
        }

        private void AddRow(int index)
        {
            List<DisplayDataSet> list = CommDataOperator.CommunicatableParamList_S;
            object[] values = new object[list.Count + 2];
            values[0] = false;
            // The time is taken from the first parameter's time_history, so at least one parameter
            // must exist.
            values[1] = list[0].display_param.time_history[index].ToString();
            for (int i = 0; i < list.Count; i++)
            {
                values[i + 2] = list[i].display_param.DispWithUnit(index);
            }
            dataGridView1.Rows.Add(values);
        }

        /// <summary>
        /// マークした行の一覧を表示する
        /// </summary>
        public void ShowMarkList()
        {
            using (Form form = new Form())
            {
                DataGridView grid = new DataGridView();
                grid.Dock = DockStyle.Fill;
                grid.AllowUserToAddRows = false;
                grid.ReadOnly = true;
                grid.RowHeadersVisible = false;
                // The Mark column is skipped, and every other column is copied with its name and
                // header.
                for (int i = 1; i < dataGridView1.Columns.Count; i++)
                {
                    grid.Columns.Add(dataGridView1.Columns[i].Name, dataGridView1.Columns[i].HeaderText);
                }
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    // Convert.ToBoolean returns false for a null cell, so check boxes never
                    // touched count as unmarked.
                    if (Convert.ToBoolean(row.Cells[0].Value))
                    {
                        object[] values = new object[row.Cells.Count - 1];
                        for (int i = 1; i < row.Cells.Count; i++)
                        {
                            values[i - 1] = row.Cells[i].Value;
                        }
                        grid.Rows.Add(values);
                    }
                }
                form.Text = "Mark List";
                form.Size = new System.Drawing.Size(800, 400);
                form.StartPosition = FormStartPosition.CenterParent;
                form.Controls.Add(grid);
                // Shown modally with this control as its owner, and the using block disposes the
                // form after it closes.
                form.ShowDialog(this);
            }
        }
    }
}
