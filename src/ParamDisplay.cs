/*
 * Grid control listing the measured values of either the outdoor or the indoor side.
 * SetDisplayParam chooses rows through CommDataOperator by IsOuter and builds one grid row per
 * entry. UpdateDisplay later rewrites those rows in place, so IsOuter must be set and
 * SetDisplayParam called before it.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace service_tool
{
    /// <summary>
    /// 室外機／室内機の計測値一覧
    /// </summary>
    public partial class ParamDisplay : UserControl
    {
        /// <summary>
        /// 表示しているパラメータ
        /// </summary>
        private List<DisplayDataSet> param_list;

        public ParamDisplay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 室外機側なら真
        /// </summary>
        public bool IsOuter { get; set; }

        /// <summary>
        /// 表示するパラメータの行を作る
        /// </summary>
        public void SetDisplayParam()
        {
            // The list is kept so that UpdateDisplay can refresh the same entries by position
            // without rebuilding the rows.
            param_list = CommDataOperator.GetInnerOuterParam(IsOuter);
            dataGridView1.Rows.Clear();
            if (param_list != null)
            {
                foreach (DisplayDataSet set in param_list)
                {
                    dataGridView1.Rows.Add(set.display_param.Caption, set.display_param.DispWithUnit());
                }
            }
        }

        /// <summary>
        /// 表示の更新
        /// </summary>
        public void UpdateDisplay()
        {
            if (param_list == null)
            {
                return;
            }
            // Bounded by both counts so that a list and a grid of different lengths never index
            // out of range.
            for (int i = 0; i < param_list.Count && i < dataGridView1.Rows.Count; i++)
            {
                dataGridView1.Rows[i].Cells[0].Value = param_list[i].display_param.Caption;
                dataGridView1.Rows[i].Cells[1].Value = param_list[i].display_param.DispWithUnit();
            }
        }
    }
}
