/*
 * Runs a polling session over ComDriver. Start opens the link, checks the protocol version and
 * reads the model name, then has CommSetting create the model and polls every entry once. After
 * that, each Update call reads one entry's value and moves send_count round-robin, running
 * type3_analyze after the last entry. A failed exchange triggers a restart attempt. GetEEPData
 * reads the EEPROM addresses listed in ErrorCodeSettingParam and joins them in pairs into 16-bit
 * values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace service_tool
{
    public class Communication
    {
        public string TargetModelName { get; set; }
        private ComDriver com_driver;
        /// <summary>
        /// True after a successful exchange, false at Start and when a retry begins.
        /// </summary>
        public bool is_communication_normal;
        /// <summary>
        /// Index of the CommunicationModel entry that the next Update reads.
        /// </summary>
        private int send_count;

        public SystemSetting CommSetting { get; set; }
        public ErrorCodeSetting ErrorCodeSettingParam { get; set; }

        public Communication()
        {
            this.com_driver = new ComDriver();
            this.Init();
        }

        public void Init()
        {

        }

        /// <summary>
        /// Any failure in these steps becomes a CommunicationException; CommSetting must be set
        /// beforehand.
        /// </summary>
        public void Start(string com_port)
        {
            TargetModelName = "None";
            is_communication_normal = false;
            try
            {
                com_driver.ComPort = com_port;
                com_driver.ComStart();
                com_driver.Check_Com_Version();
                TargetModelName = GetModelName();
            }
            catch
            {
                throw new CommunicationException("Cannot start communication to target.");
            }

            CommSetting.CreateTargetModel(TargetModelName);
            send_count = 0;
            // Count calls poll each entry once and leave send_count at 0, with type3_analyze
            // already run by the last call.
            for (int i = 0; i < CommSetting.CommunicationModel.Count; i++)
            {
                Update();
            }
            CommSetting.type3_analyze.Update();
            send_count = 0;
        }

        public void Update()
        {
            ComData send_data = new ComData();
            // The entry's table number goes into bytes 1 and 2 of a TREAD request.
            send_data.SetSendData(ComDriver.SRDRV_CMD_V03_TREAD, CommSetting.CommunicationModel[send_count].TableNumber);

            try
            {
                com_driver.SendCommand(send_data);
                is_communication_normal = true;
            }
            catch
            {
                // After a successful restart, returns without storing a value; send_count is then
                // 0.
                if (CommunicationRetry())
                {
                    return;
                }

                throw new Exception("Communication time out");
            }

            // Reply bytes 0x01 and 0x02 store 258.
            CommSetting.CommunicationModel[send_count].display_param.Number = send_data.GetWordData();

            // With three entries, the order is 0, 1, 2, then back to 0.
            if (send_count >= CommSetting.CommunicationModel.Count - 1)
            {
                send_count = 0;
                CommSetting.type3_analyze.Update();
            }
            else
            {
                ++send_count;
            }
        }

        /// <summary>
        /// Waits 2 s, then makes up to three ComStart attempts with 70 s after each failure, so it
        /// can block for about 212 s. Only ComStart is repeated, so is_v03_command keeps its
        /// earlier value.
        /// </summary>
        private bool CommunicationRetry()
        {
            is_communication_normal = false;
            Thread.Sleep(2000);

            const int retry = 3;

            for (int com_count = 0; com_count < retry; com_count++)
            {
                try
                {
                    com_driver.ComStart();
                    send_count = 0;
                    return true;
                }
                catch
                {
                    Thread.Sleep(70000);
                }
            }
            return false;
        }

        private string GetModelName()
        {
            // Sized for 124 word reads, 248 bytes, so at least two trailing bytes stay zero.
            byte[] data_buf = new byte[250];// ホントは101Byte*2でいいけど余裕をもって2倍

            ComData data = new ComData();

            // A TREAD request that carries the value SRDRV_CMD_V03_READ as data returns the start
            // address of the name.
            data.SetSendData(ComDriver.SRDRV_CMD_V03_TREAD, ComDriver.SRDRV_CMD_V03_READ);
            com_driver.SendCommand(data);

            UInt16 addr = data.GetWordData();

            for (int i = 0; i < data_buf.Length / 2 - 1; ++i,addr += 2 )
            {
                data.SetSendData(ComDriver.SRDRV_CMD_V03_READ, addr);
                com_driver.SendCommand(data);
                // Byte 2 is stored before byte 1, so each word adds its low byte first.
                data_buf[i * 2 + 0] = data.RcvData[2];
                data_buf[i * 2 + 1] = data.RcvData[1];

                // Stops at the first zero byte; that zero stays in the buffer as the terminator.
                if (data.RcvData[2] == 0 ||
                    data.RcvData[1] == 0)
                {
                    break;
                }
            }

            // Decodes as UTF-8 (code page 65001), then cuts at the first NUL and at the first '@':
            // "ABC@x" gives "ABC".
            return
                Encoding.GetEncoding(65001).
                GetString(data_buf).Split(new char[1] { '\0' })[0]
                .Split(new char[1] { '@' })[0];
        }

        public List<UInt32> GetEEPData(bool is_cancel)
        {
            List<UInt32> eps_data = new List<UInt32>();
            // Entries that are skipped or not reached stay 0.
            UInt32[] eps = new UInt32[ErrorCodeSettingParam.EepAdress.Count];

            for (int i = 0; i < ErrorCodeSettingParam.EepAdress.Count; ++i)
            {
                // Address 255 yields 0 without sending a request.
                if (ErrorCodeSettingParam.EepAdress[i] == 255)
                {
                    eps[i] = 0;
                }
                else
                {
                    ComData data = new ComData();
                    UInt32 ep;

                    if (ErrorCodeSettingParam.EepAdress[i] < 255)
                    {
                        // An address below 255 goes into the high byte: 0x12 becomes 0x1200.
                        UInt16 addr = (UInt16)(ErrorCodeSettingParam.EepAdress[i] << 8);

                        data.SetSendData(ComDriver.SRDRV_CMD_V03_EREAD, addr);
                    }
                    else
                    {
                        data.SetSendData(
                            ComDriver.SRDRV_CMD_V03_4KEREAD,
                            ErrorCodeSettingParam.EepAdress[i]);
                    }
                    com_driver.SendCommand(data);

                    ep = data.GetWordData();
                    eps[i] = ep;
                }
 
                // The flag is a by-value parameter, so when it is true only the first address is
                // read.
                if (is_cancel == true)
                {
                    break;
                }
            }
            // Odd entries are the high part: eps[0] = 0x34 and eps[1] = 0x12 give 0x1234; with an
            // odd count, the last entry is dropped.
            for (int i = 0; i < eps.Length / 2; ++i)
            {
                eps_data.Add((UInt32)(eps[i * 2 + 1] * 256 + eps[i * 2 + 0]));
            }

            return eps_data;
        }
    }
}
