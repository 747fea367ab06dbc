/*
 * Drives Communication, MainForm, ComDriver and the display controls against a StandInUnit serial
 * peer that serves values from a text script. Each test starts the unit, loads settings through
 * LoadedSetting, starts communication on the unit's port, and then checks decoded values,
 * displayed rows or raw frames. The display checks share static CommDataOperator state, so each
 * one sets CommunicatableParamList_S and SettingParam before it adds a sample.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace service_tool.Tests
{
    public class CommunicationTests
    {
        private const string Values =
            "model SVC-DEMO-A1\nversion 3\ntable 0x10 235\ntable 0x11 652\ntable 0x12 2450\ntable 0x13 58\n" +
            "table 0x20 0x102E\ntable 0x21 0x5000\ntable 0x30 0\n";

        /// <summary>
        /// Loads the error codes, the port parameters and the model list from files named relative
        /// to the working directory; ErrorTests uses this too.
        /// </summary>
        public static SystemSetting LoadedSetting()
        {
            SystemSetting setting = new SystemSetting();
            setting.LoadErrorSettingFile("esetting.fgs");
            setting.LoadComParamSettingFile("setting.xml");
            setting.LoadCommModelSettingFile("setting.fgs");
            return setting;
        }

        private static string Value(List<DisplayDataSet> model, string caption)
        {
            // First throws when no item has the caption. The invariant culture keeps the expected
            // "23.5" independent of the machine's decimal separator.
            DisplayParamNumeric param = model.First(s => s.display_param.Caption == caption).display_param;
            return param.Number.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Communication: the model name is read, one polling cycle decodes every value,
        /// and the Condition tab's list shows them in the units chosen in Setup.
        /// </summary>
        [Fact]
        public void CommunicationReadsTheModelAndDecodesEveryValue()
        {
            using (StandInUnit unit = new StandInUnit(Values))
            {
                Communication communication = new Communication();
                SystemSetting setting = LoadedSetting();
                communication.CommSetting = setting;

                // The asserts right after this rely on Start having read the model name and polled
                // every item before it returns.
                communication.Start(unit.Port);

                Assert.Equal("SVC-DEMO-A1", communication.TargetModelName);
                Assert.False(setting.IsDefault);
                Assert.True(communication.is_communication_normal);
                List<DisplayDataSet> model = setting.CommunicationModel;
                Assert.Equal("23.5", Value(model, "Outdoor Air Temp"));
                Assert.Equal("2450", Value(model, "High Pressure"));
                Assert.Equal("25", Value(model, "Room Temp"));
                Assert.Equal("1", Value(model, "Operation Mode"));
                Assert.Equal("24", Value(model, "Setting Temp"));

                // Only the 0x12 value and the 0x20 word change, so only High Pressure and
                // Operation Mode are expected to move.
                File.WriteAllText(unit.ValuesFile, Values.Replace("0x12 2450", "0x12 2600").Replace("0x102E", "0x302E"));
                // Calls Update once per item; the test relies on that many calls reaching every
                // item again.
                for (int i = 0; i < model.Count; i++)
                {
                    communication.Update();
                }
                Assert.Equal("2600", Value(model, "High Pressure"));
                Assert.Equal("3", Value(model, "Operation Mode"));

                CommDataOperator.CommunicatableParamList_S = setting.CommunicationModelVisibleOnly;
                CommDataOperator.SettingParam = new SystemSettingParam();
                CommDataOperator.SetLength(5, 43200);
                CommDataOperator.Clear();
                CommDataOperator.Add();
                ParamDisplay outer = new ParamDisplay() { IsOuter = true };
                ParamDisplay inner = new ParamDisplay() { IsOuter = false };
                outer.SetDisplayParam();
                inner.SetDisplayParam();
                DataGridView outer_rows = outer.Controls.OfType<DataGridView>().First();
                DataGridView inner_rows = inner.Controls.OfType<DataGridView>().First();
                Assert.Equal(5, outer_rows.Rows.Count);
                Assert.Equal("High Pressure", outer_rows.Rows[2].Cells[0].Value);
                Assert.Equal("2600.0 kPa", outer_rows.Rows[2].Cells[1].Value);
                Assert.Equal("Heat ", inner_rows.Rows[1].Cells[1].Value);

                CommDataOperator.SettingParam = new SystemSettingParam() { IsPressureUnit = false, IsTemperatureUnit = false };
                // No sample is added here, so UpdateDisplay re-renders the same values under the
                // new SettingParam.
                outer.UpdateDisplay();
                Assert.Equal("377.0 psi", outer_rows.Rows[2].Cells[1].Value);
                // 23.5 °C × 9/5 + 32 = 74.3 °F.
                Assert.Equal("74.3 °F", outer_rows.Rows[0].Cells[1].Value);
            }
        }

        /// <summary>
        /// Communication started from the main form keeps polling while the UI thread is still
        /// busy after starting the worker (here, a log line that takes until the port is open).
        /// </summary>
        [Fact]
        public void CommunicationStartedFromTheMainFormKeepsRunning()
        {
            using (StandInUnit unit = new StandInUnit(Values))
            using (MainForm form = new MainForm())
            {
                // GraphViewList is static, so clearing it keeps views from earlier tests out of
                // the form's list.
                GraphViewList.Clear();
                // The form is never shown, so its private Load handler is invoked through
                // reflection to set it up.
                typeof(MainForm).GetMethod("MainForm_Load", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { form, EventArgs.Empty });
                form.system_setting.SettingParam.ComPortName = unit.Port;
                TextBox log = (TextBox)form.Controls.Find("textBox_Log", true).Single();
                // Blocks the UI thread for 3 s once the start line is logged, so the worker has to
                // keep polling while the UI is busy.
                log.TextChanged += (sender, e) =>
                {
                    if (log.Text.EndsWith("Start communication\r\n"))
                    {
                        Thread.Sleep(3000);
                    }
                };
                MethodInfo control = typeof(MainForm).GetMethod("CommunicationControl", BindingFlags.NonPublic | BindingFlags.Instance);

                control.Invoke(form, new object[] { true });

                // The worker still polls: a value changed on the unit is read.
                File.WriteAllText(unit.ValuesFile, Values.Replace("0x12 2450", "0x12 2600"));
                // Pumps messages for about 2 s (20 × 100 ms) while the worker polls the changed
                // value.
                for (int i = 0; i < 20; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                Assert.Equal("2600", Value(form.system_setting.CommunicationModel, "High Pressure"));
                control.Invoke(form, new object[] { false });
                for (int i = 0; i < 20; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
            }
        }

        [Fact]
        public void AVersion2UnitIsPolledWithV02Codes()
        {
            // A version 2 unit with an unknown model name: the settings fall back to the default
            // model, yet High Pressure still decodes.
            using (StandInUnit unit = new StandInUnit(Values.Replace("version 3", "version 2").Replace("SVC-DEMO-A1", "OLD-UNIT")))
            {
                Communication communication = new Communication();
                SystemSetting setting = LoadedSetting();
                communication.CommSetting = setting;

                communication.Start(unit.Port);

                Assert.Equal("OLD-UNIT", communication.TargetModelName);
                Assert.True(setting.IsDefault);
                Assert.Equal("2450", Value(setting.CommunicationModel, "High Pressure"));
            }
        }

        [Fact]
        public void TheDriverChecksumsFramesRefusesBadRepliesAndChoosesTheCommandSet()
        {
            // There is no script, so every reply comes from the Answer callback below.
            using (StandInUnit unit = new StandInUnit(null))
            {
                List<byte[]> frames = new List<byte[]>();
                byte version = 2;
                Func<byte[]> reply = () => StandInUnit.Frame(1, 0, 5);
                unit.Answer(frame =>
                {
                    lock (frames)
                    {
                        frames.Add(frame);
                    }
                    if (frame[0] == 0)
                    {
                        return StandInUnit.Frame(1, 0, 0);
                    }
                    // The closure reads version when it runs, so setting version to 3 later
                    // changes this reply for the next Check_Com_Version.
                    return frame[0] == 3 ? StandInUnit.Frame(1, version, 0) : reply();
                });
                ComDriver driver = new ComDriver() { ComPort = unit.Port };
                driver.ComStart();
                driver.Check_Com_Version();

                ComData data = driver.SendCommand(new ComData(ComDriver.SRDRV_CMD_V03_TREAD, 0x1234));
                Assert.Equal(5, data.GetWordData());
                byte[] sent = frames.Last();
                // Under version 2 the command goes out as 6, the two address bytes, and 0xB3. The
                // bytes sum to 0xFF: 6 + 0x12 + 0x34 = 0x4C, and 0x4C + 0xB3 = 0xFF.
                Assert.Equal(new byte[] { 6, 0x12, 0x34, 0xB3 }, sent);

                version = 3;
                driver.Check_Com_Version();
                driver.SendCommand(new ComData(ComDriver.SRDRV_CMD_V03_TREAD, 0x1234));
                // Once the check sees version 3, the same command starts with 0x33 instead.
                Assert.Equal(0x33, frames.Last()[0]);

                reply = () => new byte[] { 1, 0, 5, 0 };
                // A raw frame not built by Frame, and then a frame with leading byte 2, must both
                // be refused with TimeoutException.
                Assert.Throws<TimeoutException>(() => driver.SendCommand(new ComData(ComDriver.SRDRV_CMD_V03_TREAD, 0x1234)));
                reply = () => StandInUnit.Frame(2, 0, 5);
                Assert.Throws<TimeoutException>(() => driver.SendCommand(new ComData(ComDriver.SRDRV_CMD_V03_TREAD, 0x1234)));
                driver.ComEnd();
            }
        }
    }
}
