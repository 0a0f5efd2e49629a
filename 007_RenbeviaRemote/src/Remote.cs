using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using Global.GUIHelp;

namespace Renbevia.Remote
{
    /// <summary>
    /// The station's socket server for outside control, on 127.0.0.1 at the port that
    /// Setting\SystemConfig.ini names ([SocketServer] Port). One command a line:
    /// START n / STOP n run or stop DUT n (from 1), STARTALL starts every DUT, LOAD path loads a
    /// sequence, CLOSE closes the program; each is answered OK, a bad one ERR, and any other line
    /// is passed on as SocketMSGReceive. Text raised as SocketMSGSend goes to every client.
    /// </summary>
    public class Remote
    {
        public static readonly Remote Instance = new Remote();

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileInt")]
        private static extern int GetPrivateProfileInt(string section, string key, int defVal, string filepath);

        private TcpListener _listener;
        private List<StreamWriter> _clients = new List<StreamWriter>();

        private Remote()
        {
        }

        public void Init()
        {
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Setting\SystemConfig.ini");
            _listener = new TcpListener(IPAddress.Loopback, GetPrivateProfileInt("SocketServer", "Port", 36600, ini));
            App.Instance.AppEvent[(int)AppEventType.WindowsOperate].RegistEvent(EventId.SocketMSGSend, OnSend);
        }

        public void StartSocketServer()
        {
            _listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void StopSocketServer()
        {
            _listener.Stop();
        }

        private void OnSend(object sender, AppEventArgs e)
        {
            lock (_clients)
            {
                foreach (StreamWriter writer in _clients)
                {
                    writer.WriteLine(e.Data);
                }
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
                lock (_clients)
                {
                    _clients.Add(writer);
                }
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] words = line.Trim().Split(new[] { ' ' }, 2);
                    string arg = words.Length > 1 ? words[1].Trim() : string.Empty;
                    int dut;
                    switch (words[0].ToUpperInvariant())
                    {
                        case "START":
                        case "STOP":
                            if (!int.TryParse(arg, out dut) || dut < 1)
                            {
                                writer.WriteLine("ERR");
                                continue;
                            }
                            Raise(words[0].ToUpperInvariant() == "START" ? EventId.ClickStart : EventId.ClickStop, dut - 1, null);
                            break;
                        case "STARTALL":
                            Raise(EventId.ClickStartAll, 0, null);
                            break;
                        case "LOAD":
                            Raise(EventId.LoadSeqExternal, 0, arg);
                            break;
                        case "CLOSE":
                            writer.WriteLine("OK");
                            Raise(EventId.RemoteClose, 0, null);
                            continue;
                        default:
                            Raise(EventId.SocketMSGReceive, 0, line);
                            break;
                    }
                    writer.WriteLine("OK");
                }
                lock (_clients)
                {
                    _clients.Remove(writer);
                }
            }
        }

        private void Raise(EventId id, int dut, object data)
        {
            App.Instance.AppEvent[(int)AppEventType.WindowsOperate].CallEvent(this, new AppEventArgs(id, dut, EventState.CallEvent, data, null));
        }
    }
}
