/*
 * Tests the licence verdict in the Version dialog and the path of communication frames into
 * CommDataOperator.comm_data and the DebugWindow list. comm_data is static. While
 * is_comm_data_locked is set, SetComData diverts frames into comm_data_buffer, and the next
 * unlocked call appends the buffered frames first, so their order is kept.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace service_tool.Tests
{
    public class VersionTests
    {
        /// <summary>
        /// The licence rule: the Version dialog shows the verdict of Crypt.Is_Check_Licence on the
        /// key it edits; neither a made-up key nor the shipped empty key passes.
        /// </summary>
        [Fact]
        public void TheVersionDialogShowsAFailingKeyAsFailing()
        {
            SystemSetting setting = new SystemSetting();
            setting.LoadAppSettingFile("setup.cfg");
            Version version = new Version();
            // Find searches nested controls, and Single fails unless exactly one label has that
            // name.
            Label verdict = (Label)version.Controls.Find("label_licence", true).Single();

            // Assigning LicenceKey updates the label at once, with no separate check call.
            version.LicenceKey = "TESTKEY0001";
            Assert.Equal("Licence : Invalid", verdict.Text);
            Assert.Equal("TESTKEY0001", version.LicenceKey);

            // The key read from the shipped setup.cfg also fails the check.
            version.LicenceKey = setting.SettingParam.LicenceKey;
            Assert.Equal("Licence : Invalid", verdict.Text);
        }

        /// <summary>
        /// Frame list: the frames of a communication run reach comm_data and the debug
        /// window lists them.
        /// </summary>
        [Fact]
        public void FramesSentThroughTheDriverReachTheDebugWindow()
        {
            using (StandInUnit unit = new StandInUnit("model SVC-DEMO-A1\nversion 3\n"))
            {
                // Clearing first makes index 0 the first frame of this run.
                CommDataOperator.comm_data.Clear();
                Communication communication = new Communication() { CommSetting = CommunicationTests.LoadedSetting() };
                communication.Start(unit.Port);

                // the model name's address, then its first two characters ("SV")
                Assert.Equal("51 0 63 141 ", CommDataOperator.comm_data[0].Tx.ToByteArrayString());
                // Each entry pairs one sent frame with its reply, written as decimal bytes with a
                // trailing space.
                Assert.Equal("1 16 0 238 ", CommDataOperator.comm_data[0].Rx.ToByteArrayString());
                Assert.Equal("63 16 0 176 ", CommDataOperator.comm_data[1].Tx.ToByteArrayString());
                Assert.Equal("1 86 83 85 ", CommDataOperator.comm_data[1].Rx.ToByteArrayString());
                using (DebugWindow window = new DebugWindow())
                {
                    window.UpdateList();
                    ListBox list = (ListBox)window.Controls.Find("listBox_frames", true).Single();
                    Assert.Equal(CommDataOperator.comm_data.Count, list.Items.Count);
                    Assert.Equal("Tx: 51 0 63 141   Rx: 1 16 0 238 ", list.Items[0]);
                    // The lock taken while the list is read is released again once UpdateList
                    // returns.
                    Assert.False(CommDataOperator.is_comm_data_locked);
                }
            }
        }

        [Fact]
        public void WhileTheListIsReadNewFramesWaitInTheBuffer()
        {
            CommDataOperator.comm_data.Clear();
            ComDataPare first = new ComDataPare();
            ComDataPare second = new ComDataPare();

            CommDataOperator.is_comm_data_locked = true;
            CommDataOperator.SetComData(first);
            // While locked, the frame waits in comm_data_buffer instead of comm_data.
            Assert.Empty(CommDataOperator.comm_data);

            CommDataOperator.is_comm_data_locked = false;
            CommDataOperator.SetComData(second);
            // The unlocked call flushes the buffered frame ahead of the new one and empties the
            // buffer.
            Assert.Equal(new[] { first, second }, CommDataOperator.comm_data);
            Assert.Empty(CommDataOperator.comm_data_buffer);
        }
    }
}
