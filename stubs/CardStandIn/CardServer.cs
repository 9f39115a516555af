// Stand-in for the motion cards (devices, not rebuilt): answers the frames that the ComLib
// replacement sends as UDP datagrams [source kind, card id, sequence, frame], keeping each
// card's state so that what a caller writes can be read back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace CardStandIn
{
    public abstract class StandInCard
    {
        public byte CardId;

        /// <summary>
        /// Handles one frame; returns the answer, or null for a frame that gets none.
        /// </summary>
        public abstract byte[] Handle(byte[] Frame, out string Done);
    }

    public class CardServer : IDisposable
    {
        /// <summary>
        /// Source kinds of the ComLib header: AUTO is the priveNex family, COM the zalreDex one.
        /// </summary>
        public const byte SourceAUTO = 0, SourceCOM = 1;

        public Dictionary<byte, PriveNexCard> PriveNexCards = new Dictionary<byte, PriveNexCard>();
        public Dictionary<byte, ZalreDexCard> ZalreDexCards = new Dictionary<byte, ZalreDexCard>();
        public TextWriter Log = Console.Out;
        public int Port { get; private set; }

        private readonly Socket Sock;
        private readonly Thread Worker;

        public CardServer(int Port, IEnumerable<byte> PriveNexIds, IEnumerable<byte> ZalreDexIds)
        {
            foreach (byte Id in PriveNexIds) PriveNexCards[Id] = new PriveNexCard(Id);
            foreach (byte Id in ZalreDexIds) ZalreDexCards[Id] = new ZalreDexCard(Id);
            Sock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            Sock.Bind(new IPEndPoint(IPAddress.Loopback, Port));
            this.Port = ((IPEndPoint)Sock.LocalEndPoint).Port;
            Worker = new Thread(Run) { IsBackground = true, Name = "CardStandIn" };
            Worker.Start();
        }

        private void Run()
        {
            byte[] Buf = new byte[65536];
            while (true)
            {
                EndPoint From = new IPEndPoint(IPAddress.Any, 0);
                int n;
                try
                {
                    n = Sock.ReceiveFrom(Buf, ref From);
                }
                catch (SocketException)
                {
                    continue;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                if (n < 4) continue;
                StandInCard Card = Find(Buf[0], Buf[1]);
                if (Card == null) continue;
                byte[] Frame = new byte[n - 3];
                Array.Copy(Buf, 3, Frame, 0, Frame.Length);
                string Done;
                byte[] Answer;
                lock (Card)
                {
                    try
                    {
                        Answer = Card.Handle(Frame, out Done);
                    }
                    catch (Exception ex)
                    {
                        Answer = null;
                        Done = "bad frame: " + ex.Message;
                    }
                }
                TextWriter L = Log;
                if (L != null)
                    L.WriteLine("{0} card {1} cmd {2}: {3}", Buf[0] == SourceAUTO ? "priveNex" : "zalreDex", Buf[1], Frame[0], Done);
                if (Answer == null) continue;
                byte[] Reply = new byte[Answer.Length + 3];
                Array.Copy(Buf, Reply, 3);
                Array.Copy(Answer, 0, Reply, 3, Answer.Length);
                try { Sock.SendTo(Reply, From); } catch (SocketException) { }
            }
        }

        private StandInCard Find(byte Source, byte Id)
        {
            if (Source == SourceAUTO && PriveNexCards.ContainsKey(Id)) return PriveNexCards[Id];
            if (Source == SourceCOM && ZalreDexCards.ContainsKey(Id)) return ZalreDexCards[Id];
            return null;
        }

        public void Dispose()
        {
            Sock.Close();
        }
    }

    /// <summary>
    /// Big-endian integers, as the cards' frames carry them; doubles in the host order the
    /// library writes them.
    /// </summary>
    public static class Wire
    {
        public static int U16(byte[] B, int At) { return (B[At] << 8) | B[At + 1]; }
        public static int U24(byte[] B, int At) { return (B[At] << 16) | (B[At + 1] << 8) | B[At + 2]; }
        public static int I32(byte[] B, int At) { return (B[At] << 24) | (B[At + 1] << 16) | (B[At + 2] << 8) | B[At + 3]; }
        public static double F64(byte[] B, int At) { return BitConverter.ToDouble(B, At); }

        public static void Put(List<byte> To, long Value, int Bytes)
        {
            for (int i = Bytes - 1; i >= 0; i--) To.Add((byte)(Value >> (8 * i)));
        }

        public static void Put(List<byte> To, double Value)
        {
            To.AddRange(BitConverter.GetBytes(Value));
        }

        public static byte[] Slice(byte[] B, int At, int Len)
        {
            return B.Skip(At).Take(Len).ToArray();
        }
    }

    public static class Program
    {
        /// <summary>
        /// CardStandIn.exe [port] [priveNex card ids] [zalreDex card ids]; defaults 8087, 0,1 and 0.
        /// </summary>
        public static void Main(string[] Args)
        {
            int Port = Args.Length > 0 ? int.Parse(Args[0]) : 8087;
            byte[] PriveNexIds = Ids(Args.Length > 1 ? Args[1] : "0,1");
            byte[] ZalreDexIds = Ids(Args.Length > 2 ? Args[2] : "0");
            using (CardServer Server = new CardServer(Port, PriveNexIds, ZalreDexIds))
            {
                Console.WriteLine("CardStandIn on 127.0.0.1:{0}, priveNex cards {1}, zalreDex cards {2}",
                    Server.Port, string.Join(",", PriveNexIds), string.Join(",", ZalreDexIds));
                Thread.Sleep(Timeout.Infinite);
            }
        }

        private static byte[] Ids(string Text)
        {
            return Text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(byte.Parse).ToArray();
        }
    }
}
