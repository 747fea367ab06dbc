/*
 * Holds one four-byte request and its four-byte reply. Constructors and SetSendData put a command
 * in byte 0 and either raw bytes or a big-endian 16-bit value in bytes 1 and 2; the driver later
 * writes a checksum into byte 3.
 */
using System;

namespace service_tool
{
  public class ComData
{
    public ComData()
    {
      SendData = new byte[4];
      RcvData = new byte[4];
    }

    public ComData(byte a, byte b, byte c, byte d)
    {
      SendData = new byte[4];
      RcvData = new byte[4];
      SendData[0] = a;
      SendData[1] = b;
      SendData[2] = c;
      SendData[3] = d;
    }

    public ComData(byte a, ushort data)
    {
      SendData = new byte[4];
      RcvData = new byte[4];
      SendData[0] = a;
      // High byte first: 0x1234 gives byte 1 = 0x12 and byte 2 = 0x34, with byte 3 left at 0.
      SendData[1] = (byte)((data >> 8) & 0xff);
      SendData[2] = (byte)(data & 0xff);
    }

    public ComData(byte a, byte b, byte c)
    {
      SendData = new byte[4];
      RcvData = new byte[4];
      SendData[0] = a;
      SendData[1] = b;
      SendData[2] = c;
    }

    public byte[] SendData { get; set; }
    public byte[] RcvData { get; set; }

    public void SetSendData(byte command, ushort data)
    {
      SendData[0] = command;
      SendData[1] = (byte)((data >> 8) & 0xff);
      SendData[2] = (byte)(data & 0xff);
    }

    public string ToByteArrayString()
    {
      // Decimal values, each followed by a space, e.g. "63 0 5 0 ".
      return 
        SendData[0] + " " + 
        SendData[1] + " " +
        SendData[2] + " " +
        SendData[3] + " ";
    }
    public UInt16 GetWordData()
    {
      UInt16 data = 0;
      if (RcvData != null)
      {
        // Byte 1 is the high byte: reply bytes 0x12 and 0x34 give 0x1234.
        data = (UInt16)(RcvData[2] + RcvData[1] * 256);
      }
      return data;
    }
    public byte GetByteData()
    {
      byte data = 0;
      if (RcvData != null)
      {
        // Only the low data byte is returned.
        data = RcvData[2];
      }
      return data;
    }
}
}
