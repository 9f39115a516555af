// Stand-in for the maker's ComLib (not available): the card link. In place of the card's serial
// or network line it carries each frame as one UDP datagram to RemoteIP:RemotePort on this
// machine, where the stand-in card (stubs/CardStandIn) answers.
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using DataBaseLib.ExLib.Communication;

namespace ComLib.Common
{
    public class ComResult
    {
        public bool State = false;
        public string Message = "";
        public long msTime = 0;
    }

    public class EnumCls
    {
        /// <summary>
        /// Which link the frames go over; the value travels in the datagram header.
        /// </summary>
        public enum ComLibSourceEnum
        {
            AUTO,
            COM
        }
    }
}

namespace ComLib.DLL
{
    using ComLib.Common;

    public delegate void ReciveCallBack(ComParmCls ComParm);
    public delegate void StateCallBack(ComResult Res);

    public class ComDLL
    {
        public class FlagCls
        {
            public bool WaitRPFlag = true;
            public bool InitSuccessFlag = false;
        }

        public class DataParmCls
        {
            public int EnableRetryTimes = 0;
            public int RetryTimeIntevalms = 100;
            public int HeartBeatInterval_s = 0;
            public string RemoteIP = "127.0.0.1";
            public int RemotePort = 8087;
        }

        public class ParmCls
        {
            public FlagCls Flag = new FlagCls();
            public DataParmCls DataParm = new DataParmCls();
        }

        /// <summary>
        /// Shortest wait for one reply, whatever RetryTimeIntevalms asks.
        /// </summary>
        public const int MinWaitms = 50;

        public ParmCls Parm = new ParmCls();
        public MethodCls Method;

        internal EnumCls.ComLibSourceEnum Source;
        internal ReciveCallBack ReciveEvent;

        public ComDLL()
        {
            Method = new MethodCls(this);
        }

        public void Init(EnumCls.ComLibSourceEnum Source, bool AutoFlag, ReciveCallBack ReciveEvent, StateCallBack StateEvent)
        {
            this.Source = Source;
            this.ReciveEvent = ReciveEvent;
        }

        public class MethodCls
        {
            private readonly ComDLL Com;
            private Socket Sock = null;
            private byte Seq = 0;

            internal MethodCls(ComDLL Com)
            {
                this.Com = Com;
            }

            public ComResult InitPort()
            {
                ComResult Res = new ComResult();
                try
                {
                    UnInitPort();
                    Sock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                    Sock.Bind(new IPEndPoint(IPAddress.Loopback, 0));
                    Res.State = true;
                }
                catch (Exception ex)
                {
                    Sock = null;
                    Res.Message = "端口打开失败:" + ex.Message;
                }
                return Res;
            }

            /// <summary>
            /// Closes the link; it counts as not initialised until the next InitPort.
            /// </summary>
            public ComResult UnInitPort()
            {
                Com.Parm.Flag.InitSuccessFlag = false;
                if (Sock != null)
                {
                    Sock.Close();
                    Sock = null;
                }
                return new ComResult { State = true };
            }

            /// <summary>
            /// Drops every datagram that is queued and not yet read.
            /// </summary>
            public void ClearRecord()
            {
                if (Sock == null) return;
                byte[] Buf = new byte[65536];
                EndPoint From = new IPEndPoint(IPAddress.Any, 0);
                while (Sock.Available > 0)
                    Sock.ReceiveFrom(Buf, ref From);
            }

            /// <summary>
            /// Sends [source, card id, sequence, frame]; with WaitRPFlag set, waits for the reply
            /// with the same header and hands its frame to the receive callback before returning.
            /// </summary>
            public ComResult SendData(byte[] TxdBytes, int Len, byte Id)
            {
                ComResult Res = new ComResult();
                Socket S = Sock;
                if (S == null)
                {
                    Res.Message = "端口未打开";
                    return Res;
                }
                Stopwatch Watch = Stopwatch.StartNew();
                byte[] Datagram = new byte[Len + 3];
                Datagram[0] = (byte)Com.Source;
                Datagram[1] = Id;
                Datagram[2] = ++Seq;
                Array.Copy(TxdBytes, 0, Datagram, 3, Len);
                EndPoint Remote = new IPEndPoint(IPAddress.Parse(Com.Parm.DataParm.RemoteIP), Com.Parm.DataParm.RemotePort);
                try
                {
                    int Tries = Com.Parm.Flag.WaitRPFlag ? Com.Parm.DataParm.EnableRetryTimes + 1 : 1;
                    int Waitms = Math.Max(Com.Parm.DataParm.RetryTimeIntevalms, MinWaitms);
                    for (int t = 0; t < Tries; t++)
                    {
                        S.SendTo(Datagram, Remote);
                        if (!Com.Parm.Flag.WaitRPFlag)
                        {
                            Res.State = true;
                            return Res;
                        }
                        byte[] Reply = Receive(S, Datagram, Waitms);
                        if (Reply != null)
                        {
                            ComParmCls ComParm = new ComParmCls();
                            for (int i = 3; i < Reply.Length; i++) ComParm.RxdBytes.Add(Reply[i]);
                            if (Com.ReciveEvent != null) Com.ReciveEvent(ComParm);
                            Res.State = true;
                            Res.msTime = Watch.ElapsedMilliseconds;
                            return Res;
                        }
                    }
                    Res.Message = "卡" + Id + "无应答";
                }
                catch (Exception ex)
                {
                    Res.Message = "发送失败:" + ex.Message;
                }
                Res.msTime = Watch.ElapsedMilliseconds;
                return Res;
            }

            /// <summary>
            /// Waits up to Waitms for a datagram whose header is that of Sent; others are stale.
            /// </summary>
            private static byte[] Receive(Socket S, byte[] Sent, int Waitms)
            {
                byte[] Buf = new byte[65536];
                EndPoint From = new IPEndPoint(IPAddress.Any, 0);
                Stopwatch Watch = Stopwatch.StartNew();
                long Left;
                while ((Left = Waitms - Watch.ElapsedMilliseconds) > 0)
                {
                    if (!S.Poll((int)Left * 1000, SelectMode.SelectRead)) break;
                    int n = S.ReceiveFrom(Buf, ref From);
                    if (n >= 3 && Buf[0] == Sent[0] && Buf[1] == Sent[1] && Buf[2] == Sent[2])
                    {
                        byte[] Reply = new byte[n];
                        Array.Copy(Buf, Reply, n);
                        return Reply;
                    }
                }
                return null;
            }
        }
    }
}
