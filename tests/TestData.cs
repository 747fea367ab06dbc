using System;
using System.Collections.Generic;

namespace service_tool.Tests
{
    /// <summary>
    /// Recorded samples for the tests: a model from the shipped settings with its histories filled.
    /// </summary>
    public static class TestData
    {
        public static readonly DateTime Start = new DateTime(2026, 12, 14, 14, 5, 0);

        /// <summary>
        /// Makes the shipped model SVC-DEMO-B2 the recorded list and records count samples, where
        /// value(parameter, sample) gives each word.
        /// </summary>
        public static List<DisplayDataSet> Record(int count, Func<int, int, float> value)
        {
            SystemSetting setting = CommunicationTests.LoadedSetting();
            setting.CreateTargetModel("SVC-DEMO-B2");
            CommDataOperator.CommunicatableParamList_S = setting.CommunicationModelVisibleOnly;
            CommDataOperator.SettingParam = new SystemSettingParam();
            CommDataOperator.SetLength(5, 43200);
            CommDataOperator.Clear();
            List<DisplayDataSet> list = CommDataOperator.CommunicatableParamList_S;
            for (int sample = 0; sample < count; sample++)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    list[i].display_param.Number = value(i, sample);
                }
                foreach (DisplayDataSet set in list)
                {
                    set.display_param.Add(43200, Start.AddSeconds(sample));
                }
            }
            return list;
        }
    }
}
