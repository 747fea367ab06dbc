/*
 * Tests how SystemSetting and MainForm load, save and refuse the setting files in
 * File_IO.ExecuteFilePath(). GraphViewList and the CommDataOperator lists are static, so they
 * carry state from one test to the next, and each start clears GraphViewList first. The
 * failed-start test renames esetting.fgs and overwrites setup.cfg. It restores both in a finally
 * block, so later tests still find the shipped files.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace service_tool.Tests
{
    public class SettingTests
    {
        /// <summary>
        /// Start: MainForm loads the shipped settings as the program does at start.
        /// </summary>
        [Fact]
        public void MainFormLoadsTheShippedSettings()
        {
            // GraphViewList outlives each test, so clearing it makes the later count of 4 come
            // from this load alone.
            GraphViewList.Clear();
            using (MainForm form = new MainForm())
            {
                // MainForm_Load is private, so reflection calls it directly; the load runs without
                // showing the form, and the form itself is passed as sender.
                typeof(MainForm).GetMethod("MainForm_Load", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { form, EventArgs.Empty });
                SystemSetting setting = form.system_setting;

                Assert.Equal(10, CommDataOperator.CommunicationParamList.Count);
                Assert.Equal("High Pressure", CommDataOperator.CommunicationParamList[2].display_param.Caption);
                Assert.Equal(0x12, CommDataOperator.CommunicationParamList[2].TableNumber);
                Assert.Equal("M1.00", setting.ModelFileVersion);
                Assert.Equal("C1.00", setting.CodeFileVersion);
                Assert.Equal("P1", setting.ErrorCodeSettingParam.InternalPcsCode[0x21].PublicCode);
                Assert.Equal(10, setting.ErrorCodeSettingParam.EepAdress.Count);
                Assert.Equal(1, setting.SettingParam.SampleingInterval);
                Assert.Empty(CommDataOperator.CommunicatableParamList_S);
                Assert.Equal(4, GraphViewList.CountOf());

                // Choosing a known model clears IsDefault and narrows the table to that model's 7
                // parameters, six of them visible and in the order asserted below.
                setting.CreateTargetModel("SVC-DEMO-B2");
                Assert.False(setting.IsDefault);
                Assert.Equal(7, setting.CommunicationModel.Count);
                Assert.Equal(new[] { "Outdoor Air Temp", "High Pressure", "Compressor Frequency", "Room Temp", "Operation Mode", "Error Code" },
                    setting.CommunicationModelVisibleOnly.ConvertAll(s => s.display_param.Caption));
            }
        }

        /// <summary>
        /// A start that fails on a missing esetting.fgs closes the form; the close writes back the
        /// user's setup.cfg, not the defaults.
        /// </summary>
        [Fact]
        public void AFailedStartKeepsTheUsersSetupFile()
        {
            string dir = File_IO.ExecuteFilePath();
            // The shipped text is kept before the user's file overwrites it, so the finally block
            // can put it back.
            string shipped = File.ReadAllText(dir + "setup.cfg");
            SystemSetting user = new SystemSetting();
            user.SettingParam.SampleingInterval = 5;
            user.SaveAppSettingFile("setup.cfg");
            // Without esetting.fgs the start fails and shows an error box.
            File.Move(dir + "esetting.fgs", dir + "esetting.away");
            try
            {
                GraphViewList.Clear();
                MainForm form = new MainForm();
                // Closes the "Cannot find setting file" box.
                Timer timer = new Timer() { Interval = 200 };
                // Every open form except the main one is closed, so the modal error box cannot
                // block the test.
                timer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f != form).ToList().ForEach(f => f.Close());
                timer.Start();
                // Show runs the load and waits on the error box until the timer closes it.
                form.Show();
                timer.Dispose();
                form.Dispose();

                SystemSetting loaded = new SystemSetting();
                loaded.LoadAppSettingFile("setup.cfg");
                Assert.Equal(5, loaded.SettingParam.SampleingInterval);
            }
            finally
            {
                // Restoring in finally keeps a failed assertion from leaving other tests without
                // esetting.fgs or with the user's setup.cfg.
                File.Move(dir + "esetting.away", dir + "esetting.fgs");
                File.WriteAllText(dir + "setup.cfg", shipped);
            }
        }

        [Fact]
        public void AnUnknownModelTakesTheWholeTable()
        {
            SystemSetting setting = new SystemSetting();
            // Only the parameter table and the model file are loaded here; the error file is never
            // read.
            setting.LoadComParamSettingFile("setting.xml");
            setting.LoadCommModelSettingFile("setting.fgs");

            // An unknown name falls back to the whole table: IsDefault stays true, all 10
            // parameters remain, and 8 are visible with Error Code last.
            setting.CreateTargetModel("NO-SUCH-MODEL");

            Assert.True(setting.IsDefault);
            Assert.Equal(10, setting.CommunicationModel.Count);
            Assert.Equal(8, setting.CommunicationModelVisibleOnly.Count);
            Assert.Equal("Error Code", setting.CommunicationModelVisibleOnly[7].display_param.Caption);
        }

        [Fact]
        public void ACryptFileWithAWrongChecksumOrAMissingFileIsRefused()
        {
            byte[] body = System.Text.Encoding.UTF8.GetBytes("MODEL,X,0\n");
            // The layout is a 5-byte version text, then the body, then one checksum byte.
            byte[] file = new byte[5 + body.Length + 1];
            System.Text.Encoding.UTF8.GetBytes("M9.99").CopyTo(file, 0);
            body.CopyTo(file, 5);
            int sum = 0;
            foreach (byte b in body)
            {
                sum += b;
            }
            // The checksum is the sum of the body bytes cut to one byte; for "MODEL,X,0\n" the sum
            // is 603, stored as 91, so this writes 92 and the file must be refused.
            file[file.Length - 1] = (byte)(sum + 1);
            File.WriteAllBytes(File_IO.ExecuteFilePath() + "bad.fgs", file);
            SystemSetting setting = new SystemSetting();

            // Both encrypted loaders reject the bad checksum, and missing files throw instead of
            // leaving the defaults in place.
            Assert.ThrowsAny<Exception>(() => setting.LoadCommModelSettingFile("bad.fgs"));
            Assert.ThrowsAny<Exception>(() => setting.LoadErrorSettingFile("bad.fgs"));
            Assert.ThrowsAny<Exception>(() => setting.LoadComParamSettingFile("missing.xml"));
            Assert.ThrowsAny<Exception>(() => setting.LoadAppSettingFile("missing.cfg"));

            file[file.Length - 1] = (byte)sum;
            File.WriteAllBytes(File_IO.ExecuteFilePath() + "bad.fgs", file);
            // With the correct byte the load succeeds, and the version comes from the first five
            // bytes.
            setting.LoadCommModelSettingFile("bad.fgs");
            Assert.Equal("M9.99", setting.ModelFileVersion);
        }

        [Fact]
        public void AppSettingsSurviveASaveAndLoad()
        {
            SystemSetting setting = new SystemSetting();
            setting.SettingParam.ComPortName = "/dev/ttyUSB7";
            setting.SettingParam.SampleingInterval = 5;
            setting.SettingParam.IsPressureUnit = false;
            setting.SettingParam.LicenceKey = "not-a-key-123";
            setting.SaveAppSettingFile("test_setup.cfg");

            SystemSetting loaded = new SystemSetting();
            loaded.LoadAppSettingFile("test_setup.cfg");

            Assert.Equal("/dev/ttyUSB7", loaded.SettingParam.ComPortName);
            Assert.Equal(5, loaded.SettingParam.SampleingInterval);
            Assert.False(loaded.SettingParam.IsPressureUnit);
            // IsTemperatureUnit is never set, so reading true shows that clearing IsPressureUnit
            // leaves it unchanged.
            Assert.True(loaded.SettingParam.IsTemperatureUnit);
            Assert.Equal("not-a-key-123", loaded.SettingParam.LicenceKey);
        }
    }
}
