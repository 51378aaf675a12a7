// Stand-in for the UHF reader SDK (NetFrame), which no package serves. It speaks a plain text
// line protocol with the simulated reader in stubs/ReaderSim, not the real device protocol:
//   request  (program -> reader): CODE[,arg...]            e.g. "82,5", "C0,05,81,0,1,1", "HB"
//   reply    (reader -> program): SHORTID,CODE[,field...]  e.g. "B5E620F48001,90,1,4,5"
// CODE is the command byte in hex, byte arrays travel as hex text, C0 requests carry the
// sub-command and 80 (read) or 81 (write). Every reply line is raised as cmd.MultiEPC_Event;
// heartbeat answers (CODE "HB") only keep the reader alive. The SDK forwards, it never makes up
// a reply.
using NetFrame.Net.TCP.Sock.Asynchronous.Command;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace NetFrame.Net.TCP.Sock
{
    public static class HexText
    {
        public static string ToHex(byte[] data)
        {
            return BitConverter.ToString(data ?? new byte[0]).Replace("-", "");
        }
    }
}

namespace NetFrame.Net.TCP.Sock.Asynchronous
{
    public enum DevTypes { Machine }

    /// <summary>One connected reader: a TCP client of ServerStart or the serial port of ComStart.</summary>
    public class AsyncSocketState
    {
        public string ip_addr = "";
        /// <summary>Short device id, learned from the first field of the reader's lines.</summary>
        public string dev = "";
        internal Stream stream;
        internal IDisposable owner;
        internal DateTime lastSeen = DateTime.Now;
        internal volatile bool closed;

        internal void Close()
        {
            closed = true;
            try { owner.Dispose(); } catch (Exception) { }
        }
    }

    public class Reader
    {
        public ReaderCommand cmd = new ReaderCommand();
        private DevTypes devType;
        private TcpListener listener;
        private SerialPort serialPort;
        private AsyncSocketState serialState;
        private readonly List<AsyncSocketState> clients = new List<AsyncSocketState>();
        private Timer keepAliveTimer;

        public void SetDevType(DevTypes type) { devType = type; }

        public string Get_SDK() { return "NetFrame stand-in 1.0 (" + devType + ")"; }

        public List<AsyncSocketState> GetClientInfos()
        {
            lock (clients) return clients.ToList();
        }

        #region connections
        public bool ServerStart(IPAddress ip, int port)
        {
            try
            {
                listener = new TcpListener(ip, port);
                listener.Start();
            }
            catch (Exception)
            {
                listener = null;
                return false;
            }
            TcpListener own = listener;
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = own.AcceptTcpClient();
                        AsyncSocketState state = new AsyncSocketState
                        {
                            ip_addr = ((IPEndPoint)client.Client.RemoteEndPoint).Address.ToString(),
                            stream = client.GetStream(),
                            owner = client
                        };
                        StartReading(state);
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            return true;
        }

        public void ServerClose()
        {
            if (listener != null) listener.Stop();
            listener = null;
            foreach (AsyncSocketState state in GetClientInfos())
                if (state != serialState) Drop(state);
        }

        public bool ComStart(string portName, int baudRate, int dataBits, Parity parity, StopBits stopBits)
        {
            // Under Mono the caller may hand in "devttyUSB0" for "/dev/ttyUSB0": match it back.
            foreach (string name in SerialPort.GetPortNames())
                if (new string(name.Where(char.IsLetterOrDigit).ToArray()) == portName) portName = name;
            try
            {
                serialPort = new SerialPort(portName, baudRate, parity, dataBits, stopBits);
                serialPort.Open();
            }
            catch (Exception)
            {
                serialPort = null;
                return false;
            }
            serialState = new AsyncSocketState { ip_addr = portName, stream = serialPort.BaseStream, owner = serialPort };
            StartReading(serialState);
            return true;
        }

        public void SerialPortClose()
        {
            if (serialState != null) Drop(serialState);
            serialState = null;
            serialPort = null;
        }

        /// <summary>Every interval sends a heartbeat; a reader silent for three intervals is dropped.</summary>
        public void StartKeepAlive(int milliseconds)
        {
            keepAliveTimer = new Timer(_ =>
            {
                foreach (AsyncSocketState state in GetClientInfos())
                {
                    if ((DateTime.Now - state.lastSeen).TotalMilliseconds > 3 * milliseconds) Drop(state);
                    else try { Write(state, "HB"); } catch (Exception) { Drop(state); }
                }
            }, null, milliseconds, milliseconds);
        }

        private void StartReading(AsyncSocketState state)
        {
            lock (clients) clients.Add(state);
            // Mono raises no SerialPort.DataReceived, so serial lines are read on a thread too.
            new Thread(() =>
            {
                StringBuilder line = new StringBuilder();
                byte[] buffer = new byte[4096];
                try
                {
                    int n;
                    while (!state.closed && (n = state.stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        foreach (char c in Encoding.ASCII.GetString(buffer, 0, n))
                        {
                            if (c == '\r') continue;
                            if (c != '\n') { line.Append(c); continue; }
                            Received(state, line.ToString());
                            line.Clear();
                        }
                    }
                }
                catch (Exception) { }
                Drop(state);
            }) { IsBackground = true }.Start();
        }

        private void Received(AsyncSocketState state, string line)
        {
            if (line.Length == 0) return;
            state.lastSeen = DateTime.Now;
            string[] fields = line.Split(',');
            state.dev = fields[0];
            if (fields.Length > 1 && fields[1] == "HB") return;
            try
            {
                cmd.Raise(this, line);
            }
            catch (Exception)
            {
                // A handler's fault must not end the reading thread (nor the process).
            }
        }

        private void Drop(AsyncSocketState state)
        {
            lock (clients) clients.Remove(state);
            state.Close();
        }

        private static void Write(AsyncSocketState reader, string line)
        {
            byte[] data = Encoding.ASCII.GetBytes(line + "\n");
            lock (reader) reader.stream.Write(data, 0, data.Length);
        }
        #endregion

        #region commands
        private static string Send(AsyncSocketState reader, string code, params object[] args)
        {
            if (reader == null) throw new InvalidOperationException("No device is connected.");
            if (reader.closed) throw new InvalidOperationException("The device connection is closed.");
            Write(reader, string.Join(",", new object[] { code }.Concat(args)));
            return "0";
        }

        public string GetFirmVersion(AsyncSocketState reader) { return Send(reader, "8A"); }
        public string GetHardVersion(AsyncSocketState reader) { return Send(reader, "8B"); }
        public string GetWorkAnt(AsyncSocketState reader) { return Send(reader, "90"); }
        public string SetWorkAnt(AsyncSocketState reader, byte workAnt) { return Send(reader, "82", workAnt); }
        public string GetPower(AsyncSocketState reader) { return Send(reader, "8C"); }
        public string SetPower(AsyncSocketState reader, byte power1, byte power2, byte power3, byte power4) { return Send(reader, "80", power1, power2, power3, power4); }
        public string GetWorkTime(AsyncSocketState reader) { return Send(reader, "A0"); }
        public string SetWorkTime(AsyncSocketState reader, ushort time1, ushort time2, ushort time3, ushort time4, ushort waitTime) { return Send(reader, "9F", time1, time2, time3, time4, waitTime); }
        public string GetEAT(AsyncSocketState reader) { return Send(reader, "E3"); }
        public string SetEAT(AsyncSocketState reader, byte onOff, byte memBank) { return Send(reader, "E2", onOff, memBank); }
        public string GetFrequencyArea(AsyncSocketState reader) { return Send(reader, "91"); }
        public string SetFrequencyArea(AsyncSocketState reader, byte area, byte memBank) { return Send(reader, "83", area, memBank); }
        public string GetRFLink(AsyncSocketState reader) { return Send(reader, "8E"); }
        public string GetGen2(AsyncSocketState reader) { return Send(reader, "94"); }
        public string GetFrequencyPoints(AsyncSocketState reader) { return Send(reader, "8D"); }
        public string GetReadWriteTimeOut(AsyncSocketState reader) { return Send(reader, "95"); }
        public string SetReadWriteTimeOut(AsyncSocketState reader, ushort readTimeOut, ushort writeTimeOut) { return Send(reader, "95", readTimeOut, writeTimeOut); }

        public string StartMultiEPC(AsyncSocketState reader) { return Send(reader, "97", 0); }
        public string StartMultiPwdEPC(AsyncSocketState reader, byte[] accessPwd) { return Send(reader, "97", 1, HexText.ToHex(accessPwd)); }
        public string StartMultiTagsUser(AsyncSocketState reader, byte[] accessPwd, int startAddr, int len) { return Send(reader, "97", 2, HexText.ToHex(accessPwd), startAddr, len); }
        public string StopMultiEPC(AsyncSocketState reader) { return Send(reader, "98"); }

        // Gen2 access: bank 0 reserved, 1 EPC, 2 TID, 3 user; start and count in words.
        public string G2Select(AsyncSocketState reader, byte[] epc) { return Send(reader, "87", HexText.ToHex(epc)); }
        public string G2ReadData(AsyncSocketState reader, byte memBank, int wordPtr, int wordCount, byte[] accessPwd) { return Send(reader, "89", memBank, wordPtr, wordCount, HexText.ToHex(accessPwd)); }
        public string G2WriteData(AsyncSocketState reader, byte memBank, int wordPtr, byte[] data, byte[] accessPwd) { return Send(reader, "84", memBank, wordPtr, (data ?? new byte[0]).Length / 2, HexText.ToHex(accessPwd), HexText.ToHex(data)); }
        public string G2WriteEPC(AsyncSocketState reader, byte[] epc, byte[] accessPwd) { return Send(reader, "85", HexText.ToHex(accessPwd), HexText.ToHex(epc)); }
        /// <summary>action: 0 unlock, 1 lock (access password needed to write).</summary>
        public string G2Lock(AsyncSocketState reader, byte memBank, byte action, byte[] accessPwd) { return Send(reader, "86", memBank, action, HexText.ToHex(accessPwd)); }
        public string G2Kill(AsyncSocketState reader, byte[] killPwd) { return Send(reader, "92", HexText.ToHex(killPwd)); }

        // Tag programmer: acts on the tag in the field.
        public string ProgrammerReadTag(AsyncSocketState reader) { return Send(reader, "99"); }
        public string ProgrammerWriteEPC(AsyncSocketState reader, byte[] epc, byte[] accessPwd) { return Send(reader, "9A", HexText.ToHex(accessPwd), HexText.ToHex(epc)); }
        public string ProgrammerLockTag(AsyncSocketState reader, byte[] accessPwd) { return Send(reader, "9B", HexText.ToHex(accessPwd)); }
        public string ProgrammerUnlockTag(AsyncSocketState reader, byte[] accessPwd) { return Send(reader, "9C", HexText.ToHex(accessPwd)); }

        public string RebootDevice(AsyncSocketState reader) { return Send(reader, "88"); }
        public string RestoreModuleFactory(AsyncSocketState reader) { return Send(reader, "CD"); }

        // Reader (Android) side: C0, sub-command, 80 read or 81 write.
        public string GetAndroidMachineVer(AsyncSocketState reader) { return Send(reader, "C0", "04", "80"); }
        public string GetAmWorkMode(AsyncSocketState reader) { return Send(reader, "C0", "05", "80"); }
        public string SetAmWorkMode(AsyncSocketState reader, byte workMode, byte readBuzzer, byte writeBuzzer) { return Send(reader, "C0", "05", "81", workMode, readBuzzer, writeBuzzer); }
        public string GetAmDhcpConfig(AsyncSocketState reader) { return Send(reader, "C0", "06", "80"); }
        public string SetAmDhcpConfig(AsyncSocketState reader, byte dhcp, byte heartBeat) { return Send(reader, "C0", "06", "81", dhcp, heartBeat); }
        public string GetAmIpConfig(AsyncSocketState reader) { return Send(reader, "C0", "07", "80"); }
        public string SetAmIpConfig(AsyncSocketState reader, string ip, string mask, string gateway, string dns) { return Send(reader, "C0", "07", "81", ip, mask, gateway, dns); }
        public string GetAmAlienHttpDataConfig(AsyncSocketState reader) { return Send(reader, "C0", "08", "80"); }
        public string SetAmAlienHttpDataConfig(AsyncSocketState reader, string scanUrl, int scanInterval) { return Send(reader, "C0", "08", "81", scanUrl, scanInterval); }
        public string GetAmAlienSecondHttpDataConfig(AsyncSocketState reader) { return Send(reader, "C0", "09", "80"); }
        public string SetAmAlienSecondHttpDataConfig(AsyncSocketState reader, string adminUrl, int configInterval, int heartInterval) { return Send(reader, "C0", "09", "81", adminUrl, configInterval, heartInterval); }
        public string GetAmWifiConfig(AsyncSocketState reader) { return Send(reader, "C0", "A2", "80"); }
        public string SetAmWifiConfig(AsyncSocketState reader, string name, string password) { return Send(reader, "C0", "A2", "81", name, password); }
        public string GetAmOtaVersion(AsyncSocketState reader) { return Send(reader, "C0", "A0", "80"); }
        public string SetAmOtaUpdate(AsyncSocketState reader, string firmwareUrl) { return Send(reader, "C0", "A0", "81", firmwareUrl); }
        #endregion
    }
}

namespace NetFrame.Net.TCP.Sock.Asynchronous.Command
{
    public class ShowEPCEventArgs : EventArgs
    {
        /// <summary>One reply line: SHORTID,CODE[,field...]</summary>
        public string CommandRespond;
    }

    public class ReaderCommand
    {
        public event EventHandler<ShowEPCEventArgs> MultiEPC_Event;

        internal void Raise(object sender, string line)
        {
            MultiEPC_Event?.Invoke(sender, new ShowEPCEventArgs { CommandRespond = line });
        }
    }
}
