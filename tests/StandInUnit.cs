using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace service_tool.Tests
{
    /// <summary>
    /// Starts stubs/start-unit.sh (socat and the stand-in unit) on a port of its own, or, with no
    /// values, only the pseudo-terminal pair, so that a test can answer on the unit's side itself.
    /// </summary>
    public sealed class StandInUnit : IDisposable
    {
        private static int count;
        private readonly Process process;
        public readonly string Port = "/tmp/ttyTEST" + Process.GetCurrentProcess().Id + "_" + Interlocked.Increment(ref count);
        public readonly string ValuesFile = Path.GetTempFileName();

        public StandInUnit(string values)
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "service_tool.sln")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            File.WriteAllText(ValuesFile, values ?? "");
            string command = values == null
                ? "socat pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + Port + ".unit"
                : "bash " + root + "/stubs/start-unit.sh " + ValuesFile + " " + Port;
            process = Process.Start(new ProcessStartInfo("bash", "-c 'exec " + command + "'") { UseShellExecute = false });
            for (int i = 0; i < 100 && !(File.Exists(Port) && File.Exists(Port + ".unit")); i++)
            {
                Thread.Sleep(50);
            }
            Thread.Sleep(300);
        }

        /// <summary>
        /// Answers each 4-byte frame on the unit's side with what reply gives, in a thread of its own.
        /// </summary>
        public void Answer(Func<byte[], byte[]> reply)
        {
            SerialPort unit = new SerialPort(Port + ".unit");
            unit.Open();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        byte[] frame = new byte[4];
                        for (int n = 0; n < 4; n += unit.Read(frame, n, 4 - n)) { }
                        byte[] answer = reply(frame);
                        unit.Write(answer, 0, answer.Length);
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true }.Start();
        }

        public static byte[] Frame(byte b0, byte b1, byte b2)
        {
            return new byte[] { b0, b1, b2, (byte)~(b0 + b1 + b2) };
        }

        public void Dispose()
        {
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            process.WaitForExit(5000);
            File.Delete(ValuesFile);
        }
    }
}
