using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace service_tool.Tests
{
    public class ErrorTests
    {
        private static AirconError ErrorControl()
        {
            return new AirconError() { ErrorCodeSettingParam = CommunicationTests.LoadedSetting().ErrorCodeSettingParam };
        }

        /// <summary>
        /// Samples one error code per call as the form's timer does: the last parameter is the
        /// unit's error code.
        /// </summary>
        private static void Sample(AirconError error, params int[] codes)
        {
            // Writes the code into the last item of CommunicatableParamList_S, which
            // TestData.Record must already have set up, then records a sample and refreshes. With
            // no codes, nothing happens.
            foreach (int code in codes)
            {
                CommDataOperator.CommunicatableParamList_S.Last().display_param.Number = code;
                CommDataOperator.Add();
                error.UpdateDisplay();
            }
        }

        private static DataGridViewRowCollection Rows(Control control)
        {
            return control.Controls.OfType<DataGridView>().First().Rows;
        }

        /// <summary>
        /// Error: a sampled error code makes a row with its detect and release times and
        /// one error range.
        /// </summary>
        [Fact]
        public void ASampledErrorCodeMakesARowAndARange()
        {
            // Records no samples; it only sets up the static parameter list that Sample writes
            // into.
            TestData.Record(0, (param, sample) => 0);
            AirconError error = ErrorControl();

            // These are samples 0 and 1, and the error appears at sample 1.
            Sample(error, 0, 0x21);
            Assert.True(error.IsErrorExsist());
            // The error is reported only once: the second call returns false while the same code
            // is still active.
            Assert.False(error.IsErrorExsist());
            // Samples 2 and 3: the code clears at sample 3. That gives the range 1 to 3 and puts
            // times[1] and times[3] in the row; 0x21 is 33.
            Sample(error, 0x21, 0);

            DataGridViewRow row = Rows(error)[0];
            Assert.Single(Rows(error).Cast<DataGridViewRow>());
            Assert.Equal("P1 (33)", row.Cells[0].Value);
            List<System.DateTime> times = CommDataOperator.CommunicatableParamList_S[0].display_param.time_history;
            Assert.Equal(times[1].ToString(), row.Cells[1].Value);
            Assert.Equal(times[3].ToString(), row.Cells[2].Value);
            Assert.Equal("High pressure protection", row.Cells[3].Value);
            ErrorRange range = error.GetErrorRenge().Single();
            Assert.Equal(1, range.start);
            Assert.Equal(3, range.fin);
        }

        [Fact]
        public void UnknownCodesAreIgnoredAndADirectSwitchClosesThenOpensARow()
        {
            TestData.Record(0, (param, sample) => 0);
            AirconError error = ErrorControl();

            // An unknown code makes no row and raises no new error.
            Sample(error, 0x99, 0x99);
            Assert.Empty(Rows(error));
            Assert.False(error.IsErrorExsist());

            // Switching straight from 0x21 to 0x11 closes the first row, and the 0x11 row appears
            // only after the next sample.
            Sample(error, 0x21, 0x11);
            Assert.Single(Rows(error).Cast<DataGridViewRow>());
            Assert.NotNull(Rows(error)[0].Cells[2].Value);
            Sample(error, 0x11);
            Assert.Equal(2, Rows(error).Count);
            Assert.Equal("E1 (17)", Rows(error)[1].Cells[0].Value);
            Assert.True(error.IsErrorExsist());
            Assert.Equal(2, error.GetErrorRenge().Count);
        }

        /// <summary>
        /// EEPROM history: the codes in the unit's EEPROM are read and listed with their
        /// public codes and messages.
        /// </summary>
        [Fact]
        public void TheUnitsErrorHistoryIsReadAndListed()
        {
            // Five codes are expected. The last, 0x1FF, is above byte.MaxValue, so ListUpdate
            // shows "511" with an empty message.
            string values = "model SVC-DEMO-A1\nversion 3\neeprom 0x20 0x11\neeprom 0x22 0x21\neeprom 0x24 0x31\n" +
                "eeprom 0x100 0xFF\neeprom 0x101 0x01\n";
            using (StandInUnit unit = new StandInUnit(values))
            {
                SystemSetting setting = CommunicationTests.LoadedSetting();
                Communication communication = new Communication() { CommSetting = setting, ErrorCodeSettingParam = setting.ErrorCodeSettingParam };
                communication.Start(unit.Port);
                TroubleHistory history = new TroubleHistory() { ErrorCodeSettingParam = setting.ErrorCodeSettingParam };

                // GetEEPData returns the list that ListUpdate then renders, one row per code.
                history.CodeList = communication.GetEEPData(false);
                history.ListUpdate();

                Assert.Equal(new List<uint> { 0x11, 0x21, 0x31, 0, 0x1FF }, history.CodeList);
                DataGridViewRowCollection rows = Rows(history);
                Assert.Equal("E1 (17)", rows[0].Cells[1].Value);
                Assert.Equal("Outdoor air thermistor fault", rows[0].Cells[2].Value);
                Assert.Equal("C1 (49)", rows[2].Cells[1].Value);
                Assert.Equal("511", rows[4].Cells[1].Value);
                Assert.Equal("", rows[4].Cells[2].Value);
            }
        }
    }
}
