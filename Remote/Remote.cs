using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using Global.GUIHelp;
using Renbevia.Option;

namespace Renbevia.Remote
{
    /// <summary>
    /// The station's socket server for outside control, on 127.0.0.1 at the port that
    /// Setting\SystemConfig.ini names ([SocketServer] Port). One command a line:
    /// START n / STOP n run or stop DUT n (from 1 to the DUT count), STARTALL starts every DUT,
    /// CLOSE closes the program; each is answered OK, a bad one or any other line ERR.
    /// </summary>
    public class Remote
    {
        public static readonly Remote Instance = new Remote();

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileInt")]
        private static extern int GetPrivateProfileInt(string section, string key, int defVal, string filepath);

        private TcpListener _listener;

        private Remote()
        {
        }

        public void Init()
        {
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Setting\SystemConfig.ini");
            _listener = new TcpListener(IPAddress.Loopback, GetPrivateProfileInt("SocketServer", "Port", 36600, ini));
        }

        public void StartSocketServer()
        {
            _listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Does nothing when the server was not started (SocketServer turned on after the start).
        /// </summary>
        public void StopSocketServer()
        {
            if (_listener != null)
            {
                _listener.Stop();
            }
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = _listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                // The listener was stopped.
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (StreamReader reader = new StreamReader(client.GetStream()))
            using (StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true })
            {
                string line;
                while ((line = ReadLine(reader)) != null)
                {
                    string[] words = line.Trim().Split(new[] { ' ' }, 2);
                    string arg = words.Length > 1 ? words[1].Trim() : string.Empty;
                    int dut;
                    switch (words[0].ToUpperInvariant())
                    {
                        case "START":
                        case "STOP":
                            if (!int.TryParse(arg, out dut) || dut < 1 || dut > OptionHelper.Instance.DutCount)
                            {
                                writer.WriteLine("ERR");
                                continue;
                            }
                            Raise(words[0].ToUpperInvariant() == "START" ? EventId.ClickStart : EventId.ClickStop, dut - 1, null);
                            break;
                        case "STARTALL":
                            Raise(EventId.ClickStartAll, 0, null);
                            break;
                        case "CLOSE":
                            writer.WriteLine("OK");
                            Raise(EventId.RemoteClose, 0, null);
                            continue;
                        default:
                            writer.WriteLine("ERR");
                            continue;
                    }
                    writer.WriteLine("OK");
                }
            }
        }

        /// <summary>
        /// The next line, or null at the end or when the connection was closed under the read.
        /// </summary>
        private static string ReadLine(StreamReader reader)
        {
            try
            {
                return reader.ReadLine();
            }
            catch (IOException)
            {
                return null;
            }
        }

        private void Raise(EventId id, int dut, object data)
        {
            App.Instance.AppEvent[(int)AppEventType.WindowsOperate].CallEvent(this, new AppEventArgs(id, dut, EventState.CallEvent, data, null));
        }
    }
}
