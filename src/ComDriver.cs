/*
 * Drives a serial link that exchanges four-byte frames: a command, two data bytes and a checksum.
 * ComStart opens the port and sends a start command at 1200 bps, falling back to 9600.
 * Check_Com_Version then asks for the target's protocol version and decides whether the v03
 * command codes are sent as they are or mapped to v02 codes. Callers build requests with the v03
 * constants, and SendCommand runs them through retries and one exchange, recording each request
 * and reply pair with CommDataOperator.
 */
using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace service_tool
{
    public class ComDriver
    {
    public const int SRDRV_CMD_START = 0;          // start command
    private const int SRDRV_CMD_START_START = 0x01;  // start command dat0
    private const int SRDRV_CMD_VERSION = 0x03; // version command
    private const int SRDRV_CMD_V02_READ = 1;   // Read command Ver02
    private const int SRDRV_CMD_V02_WRITE = 2;   // Write command ver02
    private const int SRDRV_CMD_V02_EREAD = 4;   // EEPROM read Command ver02
    private const int SRDRV_CMD_V02_EWRITE = 5;   // EEPROM write Command ver02
    private const int SRDRV_CMD_V02_TREAD = 6;   // Thermistor read Command ver02
    private const int SRDRV_CMD_V02_TWRITE = 7;   // Thermistor write Command ver02
    public const int SRDRV_CMD_V03_READ = 0x3f;   // Read command Ver03
    public const int SRDRV_CMD_V03_WRITE = 0xc0;   // Write command ver03
    public const int SRDRV_CMD_V03_EREAD = 0x3C;   // EEPROM read Command ver03
    public const int SRDRV_CMD_V03_4KEREAD = 0xf0;   // EEPROM read Command ver03
    public const int SRDRV_CMD_V03_EWRITE = 0xc3;   // EEPROM write Command ver03
    public const int SRDRV_CMD_V03_TREAD = 0x33;   // Thermistor read Command ver03
    public const int SRDRV_CMD_V03_TWRITE = 0xcc;   // Thermistor write Command ver
 
    public string ComPort { get; set; }
    /// <summary>
    /// False until Check_Com_Version reads version 3 or higher; until then v03 codes are rewritten
    /// to v02 codes.
    /// </summary>
    private bool is_v03_command;
    private System.IO.Ports.SerialPort serial_port;

    public ComDriver()
    {
      is_v03_command = false;
      serial_port = new System.IO.Ports.SerialPort();
    }
    

    /// <summary>
    /// Only sets properties; the port is opened by ComStartWithRetry.
    /// </summary>
    public void ComSetup(string port_name, int baudrate)
    {
      try
      {
        serial_port.BaudRate = baudrate;
        serial_port.PortName = port_name;
        serial_port.Handshake = Handshake.None;
        serial_port.Parity = Parity.None;
        serial_port.StopBits = StopBits.One;
        serial_port.ReadTimeout = 800;
        serial_port.WriteTimeout = 20;
        serial_port.WriteBufferSize = 8;
      }
      catch
      {
        throw;
      }
    
    }

    public void ComEnd()
    {
      try
      {
        serial_port.Close();
      }
      catch
      {
        throw;
      }
    }

    /// <summary>
    /// Code for byte 1 of the start frame: 1200 or below gives 0, and any higher rate gives 3.
    /// </summary>
    private byte BpsToCmdBps(int bps)
    {
      if (bps <= 1200)
      {
        return 0;
      }
      else
      {
        return 3;
      }
    }

    /// <summary>
    /// Any failure at 1200 bps leads to a one-second wait and a second attempt at 9600; a failure
    /// there propagates.
    /// </summary>
    public void ComStart()
    {
      try
      {
        ComStartWithRetry(1200);
      }
      catch
      {
        try
        {
          Thread.Sleep(1000);
          ComStartWithRetry(9600);
        }
        catch
        {
          throw;
        }
      }
    }

    public void ComStartWithRetry(int bps)
    {
      // The port is closed first because SerialPort does not allow its PortName to change while it
      // is open.
      serial_port.Close();

      try
      {
        ComSetup(ComPort, bps);
      }
      catch
      {
        throw;
      }

      try
      {
        serial_port.Open();
      }
      catch
      {
        throw new Exception("Cannot open COM port");
      }

      // At 9600 this is {0, 3, 1, 0}; the last byte is replaced by the checksum before sending.
      byte[] data = new byte[4] { SRDRV_CMD_START, BpsToCmdBps(bps), SRDRV_CMD_START_START, 0};
      try
      {
        ComSendReceiveWithRetry(data);
      }
      catch
      {
        throw;
      }
    }

    // Check communication method.
    public void Check_Com_Version()
    {
      byte[] data = new byte[] { SRDRV_CMD_VERSION, 0x00, 0x00, 0x00 };
      byte[] rbuf;

      try
      {
        rbuf = ComSendReceiveWithRetry(data);
      }
      catch
      {
        throw;
      }

      // Reply byte 1 carries the version.
      if (rbuf[1] >= 0x03)
      {
        is_v03_command = true;
      }else
      {
        is_v03_command = false;
      }
    }


    /// <summary>
    /// Clears both buffers, converts the command, adds the checksum, writes the four bytes 16 ms
    /// apart, then waits up to one second for a four-byte reply and checks it.
    /// </summary>
    private byte[] ComSendReceive(byte[] data)
    {
      serial_port.DiscardInBuffer();
      serial_port.DiscardOutBuffer();

      // Changes the caller's array in place, and a retry converts it again; this is harmless
      // because the v02 codes are not v03 constants and pass through unchanged.
      data[0] = Convert_Command(data[0]);

      // Complement of the byte sum: 0x3F + 0x00 + 0x05 = 0x44 gives 0xBB.
      data[3] = (byte)(~(data[0] + data[1] + data[2]));


      int sleep_time = 16;

      try
      {
        serial_port.Write(data, 0, 1);
        Thread.Sleep(sleep_time);

        serial_port.Write(data, 1, 1);
        Thread.Sleep(sleep_time);

        serial_port.Write(data, 2, 1);
        Thread.Sleep(sleep_time);

        serial_port.Write(data, 3, 1);
      }
      catch
      {
        throw;
      }

      Stopwatch sw = new Stopwatch();

      sw.Reset();
      sw.Restart();

      // Polls with its own 1000 ms deadline instead of relying on ReadTimeout.
      while (serial_port.BytesToRead < 4)
      {
        Thread.Sleep(0);

        if (sw.ElapsedMilliseconds >= 1000)
        {
          throw new Exception("Communication Time Out");
        }
      }

      byte[] rbuf = new byte[4];

      serial_port.Read(rbuf, 0, 4);

      if((byte)(~(rbuf[0] + rbuf[1] + rbuf[2])) != rbuf[3])
      {
        throw new Exception("Communication Error (CS illegal)");
      }
      // Every valid reply must start with 1, whatever command was sent.
      if (rbuf[0] != SRDRV_CMD_V02_READ)
      {
        throw new Exception("Communication Error (Error response)");
      }

      Thread.Sleep(20);

      return rbuf;
    }

    public ComData SendCommand(ComData data)
    {
      // SendData now holds the converted command and checksum, because the exchange changed it in
      // place.
      data.RcvData = ComSendReceiveWithRetry(data.SendData);
      // New ComData copies are logged, so reusing data for the next request leaves the record
      // unchanged.
      CommDataOperator.SetComData(new ComDataPare() {
        Tx = new ComData(data.SendData[0], data.SendData[1], data.SendData[2], data.SendData[3]),
        Rx = new ComData(data.RcvData[0], data.RcvData[1], data.RcvData[2], data.RcvData[3]) });
      return data;
    }

    /// <summary>
    /// Up to three attempts 16 ms apart; each attempt's exception is discarded, and after the third
    /// failure a TimeoutException is thrown.
    /// </summary>
    public byte[] ComSendReceiveWithRetry(byte[] data)
    {
      const int retry = 3;

      byte[] rbuf = null;
      for (int com_count = 0; com_count < retry; com_count++)
      {
        try
        {
          rbuf = ComSendReceive(data);
          break;// 1回送信できれば抜け出す
        }
        catch
        {
          Thread.Sleep(16);
        }
      }
      if (rbuf == null)
        throw new TimeoutException("Communication Time Out");

      return rbuf;
    }


    /// <summary>
    /// Maps each v03 constant to its v02 counterpart when v03 is off; SRDRV_CMD_V03_4KEREAD and all
    /// other values pass unchanged.
    /// </summary>
    private byte Convert_Command(byte command)
    {
      byte ret_command = command;
      if (is_v03_command == false)
      {
        if (command == SRDRV_CMD_V03_READ)
        {
          ret_command = SRDRV_CMD_V02_READ;
        }
        else if (command == SRDRV_CMD_V03_WRITE)
        {
          ret_command = SRDRV_CMD_V02_WRITE;
        }
        else if (command == SRDRV_CMD_V03_EREAD)
        {
          ret_command = SRDRV_CMD_V02_EREAD;
        }
        else if (command == SRDRV_CMD_V03_EWRITE)
        {
          ret_command = SRDRV_CMD_V02_EWRITE;
        }
        else if (command == SRDRV_CMD_V03_TREAD)
        {
          ret_command = SRDRV_CMD_V02_TREAD;
        }
        else if (command == SRDRV_CMD_V03_TWRITE)
        {
          ret_command = SRDRV_CMD_V02_TWRITE;
        }
      }
      return ret_command;
    }
  }
}
