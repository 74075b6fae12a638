/*
 * Talks to a serial instrument with addressed text commands: each command goes out as "H", a
 * two-digit address, a space and the command, ended by CR LF, and each reply is read as one line.
 * Connect sets up the port, tries the stored port number or else scans the system's port names,
 * and keeps the first port whose reply to "ID" contains "6301"; it then queries ID, HVER, VER and
 * RSNUM into the info properties. Afterwards OutIn sends a command and reads its reply, and Out
 * only sends. One SerialPort is shared by every method, and Connected gates Out and OutIn.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Windows;

namespace AEPRMon
{
    public class Serial6301
    {

        public bool Connected { get; set; }

        private SerialPort ComPort = new SerialPort();
        /// <summary>
        /// -1 makes Connect return false without trying any port; 0 skips the direct attempt and
        /// goes straight to the scan.
        /// </summary>
        public int ComPortNumber { get; set; } = -1;
        /// <summary>
        /// Sent with every command as two digits, so 1 becomes "H01".
        /// </summary>
        public int Address { get; set; } = 1;
        public int ComBaud { get; set; } = 9600;
        public int ComDelay { get; set; } = 20;

        public string Model { get; set; } = "6301";
        public string HWVersion { get; set; } = "NC";
        public string FWVersion { get; set; } = "NC";
        public string SerialNumber { get; set; } = "000000";

        public Serial6301()
        {
            Connected = false;
        }

        public bool Connect()
        {
            // A second Connect while connected returns false rather than true and leaves the open
            // port alone.
            if (Connected) return false;
            try
            {
                // Settings are applied before ConnectDevice opens the port; the 500 ms read
                // timeout also bounds how long each ComReadString waits for a reply.
                ComPort.BaudRate = ComBaud;
                ComPort.Parity = Parity.None;
                ComPort.DataBits = 8;
                ComPort.StopBits = StopBits.One;
                ComPort.Handshake = Handshake.None;
                ComPort.RtsEnable = false;
                ComPort.DtrEnable = false;
                ComPort.ReadTimeout = 500;
                ComPort.WriteTimeout = 500;
                ComPort.NewLine = "\r\n";
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ComPort settings error: " + ex.Message);
                return false;
            }

            Connected = false;
            E_ConnectState eState = E_ConnectState.NO_PORT;
            if (ComPortNumber < 0) return Connected;
            if (ComPortNumber > 0)
            {
                eState = ConnectDevice(ComPortNumber);

            }
            // Runs when the stored port failed or was 0; it probes ports in GetPortNames order, so
            // the first port answering with "6301" wins and its number is stored.
            if (eState != E_ConnectState.OK)    //  Find and connect to the first 6301 onthe list
            {
                string[] pn;
                try
                {
                    pn = System.IO.Ports.SerialPort.GetPortNames();
                }
                catch (Exception ex)
                {
                    MainWindowViewModel.LogStatusMessage($"ComPort Win32 Exception: {ex.Message}");
                    return false;
                }
                foreach (string pnum in pn)
                {
                    // Turns a name like "COM3" into 3 for ConnectDevice.
                    int num = Convert.ToInt32(pnum.Replace("COM", ""));
                    eState = ConnectDevice(num);
                    if (eState == E_ConnectState.OK)
                    {
                        ComPortNumber = num;
                        break;
                    }
                }
            }
            try
            {
                if (eState == E_ConnectState.OK)
                {
                    MainWindowViewModel.LogStatusMessage($"AEPR: Connect on COM{ComPortNumber}");
                }
                else
                {
                    MainWindowViewModel.LogStatusMessage("AEPR: Not connected");
                }
                if (eState == E_ConnectState.NO_PORT)
                {
                    MainWindowViewModel.LogStatusMessage($"AEPR Open Failed. COM{ComPortNumber} not available");
                }
                if (eState == E_ConnectState.NO_INSTRUMENT)
                {
                    MainWindowViewModel.LogStatusMessage($"AEPR ID Failed. COM{ComPortNumber} Baud:{ComBaud}");
                }
                // Connected has to be set before the queries below, because OutIn returns false
                // with an empty reply while it is false.
                Connected = (eState == E_ConnectState.OK);
                if (ComPort.IsOpen)         //  get info
                {
                    // Reads and discards one line before the queries; with nothing waiting this
                    // costs up to the 500 ms read timeout and logs a read error.
                    ComReadString();
                    OutIn("ID", out string id);
                    Model = id;
                    OutIn("HVER", out string hv);
                    HWVersion = hv;
                    OutIn("VER", out string ver);
                    FWVersion = ver;
                    OutIn("RSNUM", out string sn);
                    // An empty RSNUM reply is shown as "not set".
                    SerialNumber = sn == "" ? "not set" : sn;
                }
            }
            catch (Exception)
            {
                MainWindowViewModel.LogStatusMessage($"AEPR Open Failed. COM{ComPortNumber} not available");
                return false;
            }
            return Connected;
        }

        /// <summary>
        /// Opens COM&lt;aPort&gt; and sends "ID"; an exception (missing or busy port) gives
        /// NO_PORT, a reply without "6301" closes the port and gives NO_INSTRUMENT, and on OK the
        /// port stays open for later commands.
        /// </summary>
        public E_ConnectState ConnectDevice(int aPort)
        {
            E_ConnectState eState = E_ConnectState.NO_PORT;
            // Only ports 1 to 256 are tried; any other number returns NO_PORT without touching the
            // port.
            if (aPort < 1 || aPort > 256) return eState;

            try
            {
                ComPort.PortName = $"COM{aPort}";
                ComPort.Open();
                if (ComPort.IsOpen)
                {
                    ComWriteString("ID");
                    String id = ComReadString();
                    // A timed-out read returns "", which also fails this check.
                    if (!id.Contains("6301"))
                    {
                        ComPort.Close();
                        eState = E_ConnectState.NO_INSTRUMENT;
                        return eState;
                    }
                    eState = E_ConnectState.OK;
                    MainWindowViewModel.LogStatusMessage($"{id} Connected on COM{aPort}");
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error in ConnectPS: " + ex.Message);
                eState = E_ConnectState.NO_PORT;
            }
            return eState;
        }

        /// <summary>
        /// Sends without reading a reply; returns false when not connected or when the write
        /// failed.
        /// </summary>
        public bool Out(string aStr)
        {
            bool bRet = false;
            try
            {
                if (!Connected) return bRet;
                return ComWriteString(aStr) > 0;
            }
            catch (Exception ex)
            {
                MainWindowViewModel.LogStatusMessage("Error in Out: " + ex.Message);
            }
            return bRet;
        }

        /// <summary>
        /// Returns the port's state after the attempt; an open failure is logged, not thrown, and
        /// Connected is not changed.
        /// </summary>
        public bool ComOpen()
        {
            try
            {
                ComPort.Open();
            }
            catch (Exception ex)
            {
                MainWindowViewModel.LogStatusMessage("ComOpen failed: " + ex.Message);
            }

            return (ComPort.IsOpen);
        }

        public bool ComClose()
        {
            try
            {
                ComPort.Close();
            }
            catch (Exception ex)
            {
                MainWindowViewModel.LogStatusMessage("ComClose failed: " + ex.Message);
            }
            // True when the port ended up closed; Connected is not changed here either.
            return !(ComPort.IsOpen);
        }

        private string ComReadString()
        {
            string readStr = "";
            try
            {
                // ReadLine strips the CR LF, so the caller gets only the reply text; on timeout or
                // error the result stays "".
                readStr = ComPort.ReadLine();
                // Ticks / 10000 is the current time in milliseconds, used to timestamp the log.
                MainWindowViewModel.LogStatusMessage($"{DateTime.Now.Ticks / 10000} Com  Read: {readStr}");
            }
            catch (Exception ex)
            {
                MainWindowViewModel.LogStatusMessage("Error in ComReadString: " + ex.Message);
            }
            return readStr;
        }

        /// <summary>
        /// Returns str.Length + 1 after a successful write and 0 on failure; for example "ID" with
        /// Address 1 writes "H01 ID" plus CR LF and returns 3.
        /// </summary>
        private int ComWriteString(string str)
        {
            int iRet = 0;
            try
            {
                ComPort.WriteLine($"H{Address:D2} {str}");
                MainWindowViewModel.LogStatusMessage($"{DateTime.Now.Ticks / 10000} Com Write: H{Address:D2} {str}");
                iRet = str.Length + 1;
            }
            catch (Exception ex)
            {
                MainWindowViewModel.LogStatusMessage("Error in ComWriteString: " + ex.Message);
            }
            return iRet;
        }

        /// <summary>
        /// Makes up to three write/read tries; a try succeeds when the reply is not empty and lacks
        /// "ERR", and inStr holds only the last try's reply.
        /// </summary>
        public bool OutIn(string outStr, out string inStr)
        {
            bool Result = false;
            string rdStr = "";
            inStr = "";
            try
            {
                int tries = 0;
                do
                {
                    Result = false;
                    inStr = "";
                    if (!Connected) return Result;
                    if (ComWriteString(outStr) == 0) MainWindowViewModel.LogStatusMessage($"{outStr} CommWriteString failed");
                    rdStr = ComReadString();
                    Result = rdStr.Length > 0;
                    inStr = inStr + rdStr;
                    if (rdStr.Contains("ERR"))
                    {
                        MainWindowViewModel.LogStatusMessage("Err: " + outStr + "-" + rdStr);
                        Result = false;
                    }
                    if (!Result) MainWindowViewModel.LogStatusMessage($"OutIn Comm Error, Out:{outStr} In:{inStr}");
                    tries++;
                } while (!Result && tries < 3);
                // After three failures the port is closed and Connected cleared, so later Out and
                // OutIn calls return false until Connect succeeds again.
                if (!Result && tries == 3)
                {
                    ComPort.Close();
                    Connected = false;
                }
            }
            catch (Exception ex)
            {
                MainWindowViewModel.LogStatusMessage("Error in OutIn: " + ex.Message);
            }
            return Result;
        }

    }
}
