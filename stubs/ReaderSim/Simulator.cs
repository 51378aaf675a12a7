// Stand-in for the reader device: simulates readers that answer UDP search on port 9000, connect
// by TCP to the server named in a msgType 2001 message, or serve a serial line (a pty), and speak
// the line protocol of stubs/NetFrame/Reader.cs there.
// Usage: ReaderSim.exe [--tags FILE] [--serial PATH] ID[,VERSION[,MAC]] ...
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace ReaderSim
{
    /// <summary>One connection of a reader: a TCP socket or the serial line.</summary>
    class Link
    {
        public readonly Stream In, Out;
        public readonly string Name;
        public volatile bool Closed;

        public Link(Stream input, Stream output, string name)
        {
            In = input;
            Out = output;
            Name = name;
            Console.WriteLine(name + " open");
        }

        public void Write(string line)
        {
            byte[] data = Encoding.ASCII.GetBytes(line + "\n");
            try
            {
                lock (this)
                {
                    Out.Write(data, 0, data.Length);
                    Out.Flush();
                }
            }
            catch (Exception) { Close(); }
        }

        public void Close()
        {
            if (Closed) return;
            Closed = true;
            try { In.Dispose(); Out.Dispose(); } catch (Exception) { }
            Console.WriteLine(Name + " closed");
        }
    }

    public class Simulator : IDisposable
    {
        readonly List<Device> devices = new List<Device>();
        readonly List<Tag> tags = new List<Tag>(); // also locks all reader state
        readonly string serialPath;
        UdpClient udp;
        volatile bool disposed;

        public Simulator(string[] args)
        {
            string tagFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tags.txt");
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--tags") tagFile = args[++i];
                else if (args[i] == "--serial") serialPath = args[++i];
                else devices.Add(new Device(args[i], tags));
            }
            if (devices.Count == 0) throw new ArgumentException("usage: ReaderSim [--tags FILE] [--serial PATH] ID[,VERSION[,MAC]] ...");
            foreach (string line in File.ReadAllLines(tagFile))
                if (line.Trim().Length > 0 && !line.StartsWith("#")) tags.Add(new Tag(line));
        }

        public void Start()
        {
            udp = new UdpClient();
            udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            udp.Client.Bind(new IPEndPoint(IPAddress.Any, 9000));
            Run(UdpLoop);
            if (serialPath != null)
            {
                Device d = devices[0];
                d.Serial = new Link(new FileStream(serialPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite),
                    new FileStream(serialPath, FileMode.Open, FileAccess.Write, FileShare.ReadWrite), d.Sid + " serial " + serialPath);
                Run(() => Serve(d, d.Serial));
            }
            Run(() =>
            {
                while (!disposed)
                {
                    Thread.Sleep(100);
                    foreach (Device d in devices)
                    {
                        List<string> lines;
                        lock (tags) lines = d.Inventory();
                        foreach (Link l in new[] { d.Tcp, d.Serial })
                            if (l != null && !l.Closed) lines.ForEach(l.Write);
                    }
                }
            });
            Console.WriteLine("ReaderSim: " + string.Join(" ", devices.Select(d => d.Id + "=" + d.Sid)) + ", " + tags.Count + " tags, UDP 9000");
        }

        public void Dispose()
        {
            disposed = true;
            if (udp != null) udp.Close();
            foreach (Device d in devices)
            {
                if (d.Tcp != null) d.Tcp.Close();
                if (d.Serial != null) d.Serial.Close();
            }
        }

        static void Run(ThreadStart body)
        {
            new Thread(body) { IsBackground = true }.Start();
        }

        void UdpLoop()
        {
            while (!disposed)
            {
                try
                {
                    IPEndPoint from = null;
                    byte[] data = udp.Receive(ref from);
                    OnDatagram(JObject.Parse(Encoding.UTF8.GetString(data)), from);
                }
                catch (Exception) { }
            }
        }

        void OnDatagram(JObject o, IPEndPoint from)
        {
            JToken msg = o["msg"];
            if (msg.Type == JTokenType.String) msg = JObject.Parse((string)msg);
            string type = (string)msg["msgType"];
            if (type == "0000")
            {
                foreach (Device d in devices)
                {
                    JObject inner = new JObject
                    {
                        ["msgType"] = "0000",
                        ["msgAction"] = "get",
                        ["data"] = new JObject { ["version"] = d.Version, ["mac"] = d.Mac },
                    };
                    JObject reply = new JObject { ["devId"] = d.Id, ["productId"] = "rfid01", ["msg"] = inner.ToString(Formatting.None) };
                    byte[] data = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
                    udp.Send(data, data.Length, from);
                }
            }
            else if (type == "2001")
            {
                Device d = devices.FirstOrDefault(x => x.Id == (long)o["devId"]);
                if (d != null) Run(() => Connect(d, (string)msg["data"]["serverIp"], (int)msg["data"]["serverPort"]));
            }
        }

        void Connect(Device d, string ip, int port)
        {
            if (d.Tcp != null) d.Tcp.Close();
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                socket.Connect(ip, port);
            }
            catch (Exception e)
            {
                socket.Close();
                Console.WriteLine(d.Sid + " tcp " + ip + ":" + port + " failed: " + e.Message);
                return;
            }
            NetworkStream stream = new NetworkStream(socket, true);
            Link link = d.Tcp = new Link(stream, stream, d.Sid + " tcp " + ip + ":" + port);
            if (disposed) { link.Close(); return; }
            link.Write(d.Sid + ",HB");
            Serve(d, link);
        }

        [StructLayout(LayoutKind.Sequential)]
        struct PollFd { public int Fd; public short Events, Revents; }

        [DllImport("libc")]
        static extern int poll([In, Out] PollFd[] fds, uint count, int timeout);

        // Reads request lines until the link closes. The serial line is polled so that Dispose
        // is not left behind a blocked read that would swallow the next simulator's first line.
        void Serve(Device d, Link link)
        {
            StringBuilder line = new StringBuilder();
            byte[] buffer = new byte[4096];
            try
            {
                while (!link.Closed)
                {
                    if (link.In is FileStream f)
                    {
                        PollFd[] fds = { new PollFd { Fd = f.SafeFileHandle.DangerousGetHandle().ToInt32(), Events = 1 } };
                        if (poll(fds, 1, 200) <= 0 || link.Closed) continue;
                    }
                    int n = link.In.Read(buffer, 0, buffer.Length);
                    if (n <= 0) break;
                    foreach (char c in Encoding.ASCII.GetString(buffer, 0, n))
                    {
                        if (c == '\r') continue;
                        if (c != '\n') { line.Append(c); continue; }
                        string reply = null;
                        try
                        {
                            lock (tags) reply = d.Handle(line.ToString());
                        }
                        catch (Exception) { }
                        line.Clear();
                        if (reply != null) link.Write(reply);
                    }
                }
            }
            catch (Exception) { }
            link.Close();
        }
    }

    static class Program
    {
        static int Main(string[] args)
        {
            try
            {
                new Simulator(args).Start();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
