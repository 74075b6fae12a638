// Stand-in for the 6301 instrument, a device that is not rebuilt here: a pseudo-terminal linked as
// COM<n> in the working directory (on Linux SerialPort opens its port name as a path) that answers
// the lines AEPRMon's Serial6301 sends.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Stubs
{
    /// <summary>
    /// Answers each line "H&lt;address, two digits&gt; &lt;command&gt;" for its own address with one
    /// CRLF-ended line: ID, HVER, VER and RSNUM, and ERR for any other command.
    /// </summary>
    public sealed class Device6301 : IDisposable
    {
        private const int O_RDWR = 2, O_NOCTTY = 0x100;
        private const short POLLIN = 1;

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)] private static extern int posix_openpt(int flags);
        [DllImport("libc")] private static extern int grantpt(int fd);
        [DllImport("libc")] private static extern int unlockpt(int fd);
        [DllImport("libc")] private static extern IntPtr ptsname(int fd);
        [DllImport("libc")] private static extern int poll(ref PollFd fds, nuint nfds, int timeout);
        [DllImport("libc")] private static extern nint read(int fd, byte[] buf, nint count);
        [DllImport("libc")] private static extern nint write(int fd, byte[] buf, nint count);
        [DllImport("libc")] private static extern int close(int fd);

        private readonly int master;
        private readonly string link;
        private readonly int address;
        private readonly string hwVersion, fwVersion, serialNumber;
        private readonly Thread thread;
        private volatile bool stop;

        public Device6301(int port, int address, string hwVersion, string fwVersion, string serialNumber)
        {
            this.address = address;
            this.hwVersion = hwVersion;
            this.fwVersion = fwVersion;
            this.serialNumber = serialNumber;

            master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
                throw new IOException($"No pseudo-terminal: errno {Marshal.GetLastPInvokeError()}");
            link = Path.Combine(Environment.CurrentDirectory, $"COM{port}");
            File.Delete(link);
            File.CreateSymbolicLink(link, Marshal.PtrToStringAnsi(ptsname(master)));

            thread = new Thread(Run) { IsBackground = true };
            thread.Start();
        }

        private void Run()
        {
            var buf = new byte[256];
            var line = new StringBuilder();
            while (!stop)
            {
                var pfd = new PollFd { fd = master, events = POLLIN };
                if (poll(ref pfd, 1, 50) <= 0)
                    continue;
                nint n = read(master, buf, buf.Length);
                if (n <= 0)
                {
                    // No program holds the port open: wait for the next one.
                    Thread.Sleep(20);
                    continue;
                }
                foreach (char c in Encoding.ASCII.GetString(buf, 0, (int)n))
                {
                    if (c != '\n')
                    {
                        line.Append(c);
                        continue;
                    }
                    Answer(line.ToString().TrimEnd('\r'));
                    line.Clear();
                }
            }
        }

        private void Answer(string line)
        {
            if (line.Length < 4 || line[0] != 'H' || line[3] != ' '
                || !int.TryParse(line.AsSpan(1, 2), out int lineAddress) || lineAddress != address)
                return;
            string reply = line[4..] switch
            {
                "ID" => "6301 AEPR",
                "HVER" => hwVersion,
                "VER" => fwVersion,
                "RSNUM" => serialNumber,
                _ => "ERR unknown command",
            };
            byte[] data = Encoding.ASCII.GetBytes(reply + "\r\n");
            write(master, data, data.Length);
        }

        public void Dispose()
        {
            stop = true;
            thread.Join();
            close(master);
            File.Delete(link);
        }
    }
}
