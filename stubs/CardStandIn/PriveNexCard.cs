// Stand-in for a priveNex motion card (a device, not rebuilt): answers MotorCls's frames in the
// layouts its decoders read and keeps the state that they write.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CardStandIn
{
    public class PriveNexCard : StandInCard
    {
        public const int Axes = 10, IOs = 96;

        /// <summary>
        /// The 63 bytes of card info after the card id (IPs, port, dates, version, chip and machine
        /// ids, then the IO, axis and light counts and two board flags).
        /// </summary>
        public byte[] Info = new byte[63];
        public int[] PulsePos = new int[Axes];
        public int[] EncodePos = new int[Axes];
        public byte[] Outputs = new byte[IOs];
        /// <summary>
        /// 11 alarm bytes as the alarm frame carries them.
        /// </summary>
        public byte[] Alarm = new byte[11];
        public Dictionary<string, byte[]> Groups = new Dictionary<string, byte[]>();
        /// <summary>
        /// Each axis's speed rate, which group 6 (all axes) and group 7 (one axis) both read and write.
        /// </summary>
        public byte[] SpeedRate = new byte[Axes];
        public int SaveCount = 0;
        public int TrigMode = -1, TrigDelay = 0;
        public byte[] PulseOutputs = new byte[IOs];
        public int JogState = 0, JogRank = 0, JogMask = 0, JogDirMask = 0;
        public byte[] TrigSettings = new byte[5];
        public bool TrigEnable = false;
        public int TrigCurID { get { return TrigReached.Count(r => r); } }
        public bool[] TrigReached = new bool[0];

        public PriveNexCard(byte Id)
        {
            CardId = Id;
            Info[8] = 0x1F; Info[9] = 0x97;
            "V1.0.0".Select(c => (byte)c).ToArray().CopyTo(Info, 18);
            Info[57] = IOs; Info[58] = IOs; Info[59] = 4; Info[60] = 3;
        }

        public int MotorNums { get { return Info[59]; } }
        public int LightNums { get { return Info[60]; } }

        public bool Input(int Id) { return Outputs[Id] == 1; }

        public override byte[] Handle(byte[] F, out string Done)
        {
            List<byte> A = new List<byte> { F[0] };
            switch (F[0])
            {
                case 1:
                    A.Add(CardId);
                    A.AddRange(Info);
                    Done = "card info";
                    return A.ToArray();
                case 14:
                    Array.Copy(F, 1, Info, 0, Info.Length);
                    Done = "card info stored";
                    return A.ToArray();
                case 2:
                    Done = "opened";
                    return A.ToArray();
                case 13:
                    SaveCount++;
                    Done = "parameters saved";
                    return A.ToArray();
                case 0x31:
                    Array.Clear(PulsePos, 0, Axes);
                    Array.Clear(EncodePos, 0, Axes);
                    Array.Clear(Outputs, 0, IOs);
                    Array.Clear(Alarm, 0, Alarm.Length);
                    Done = "reset";
                    return null;
                case 4:
                    if (F[1] == 0)
                        Outputs[F[2]] = F[3];
                    else
                        Unpack(F, 2, Outputs);
                    Done = "outputs set";
                    return A.ToArray();
                case 16:
                    TrigMode = F[1];
                    TrigDelay = F[2];
                    Unpack(F, 3, PulseOutputs);
                    Done = "IO trigger mode " + TrigMode + ", delay " + TrigDelay;
                    return A.ToArray();
                case 3:
                    ReadIO(F, A);
                    Done = "IO read, type " + F[1];
                    return A.ToArray();
                case 7:
                    ReadPos(F[1], A);
                    Done = "positions read, type " + F[1];
                    return A.ToArray();
                case 8:
                    for (int i = 0; i < Axes; i++)
                    {
                        if ((Wire.U16(F, 2) >> i & 1) == 0) continue;
                        if (F[1] != 1) PulsePos[i] = 0;
                        if (F[1] != 0) EncodePos[i] = 0;
                    }
                    Done = "positions cleared";
                    return A.ToArray();
                case 9:
                case 20:
                    Done = Move(F[2], Wire.U16(F, 6), F, 8);
                    return F[1] == 1 ? Answer(A) : null;
                case 21:
                    Done = Move(F[1], Wire.U16(F, 5), F, 9);
                    return Answer(A);
                case 10:
                    if (Alarm.Any(b => b != 0))
                    {
                        Done = "home refused: alarm";
                        return Answer(A);
                    }
                    for (int i = 0; i < Axes; i++)
                        if ((Wire.U16(F, 4) >> i & 1) == 1) PulsePos[i] = EncodePos[i] = 0;
                    Done = "homed";
                    return A.ToArray();
                case 11:
                    Array.Clear(Alarm, 0, Alarm.Length);
                    Done = "alarms cleared";
                    return A.ToArray();
                case 5:
                    JogRank = F[1]; JogState = F[2]; JogMask = Wire.U16(F, 3); JogDirMask = Wire.U16(F, 5);
                    Done = string.Format("jog state {0}, rank {1}, axes 0x{2:X}, dirs 0x{3:X}", JogState, JogRank, JogMask, JogDirMask);
                    return null;
                case 6:
                    byte[] Data = Wire.Slice(F, F[1] == 1 ? 4 : 3, F.Length);
                    if (F[1] == 6 || F[1] == 7)
                    {
                        ArraySegment<byte> R = Rates(F);
                        Array.Copy(Data, 0, SpeedRate, R.Offset, Math.Min(Data.Length, R.Count));
                    }
                    else
                        Groups[Key(F)] = Data;
                    Done = "group " + F[1] + " set";
                    return A.ToArray();
                case 12:
                    A.AddRange(Wire.Slice(F, 1, F[1] == 1 ? 3 : 2));
                    if (F[1] == 6) A[2] = (byte)MotorNums;
                    A.AddRange(F[1] == 6 || F[1] == 7 ? Rates(F).ToArray() : Group(Key(F)));
                    Done = "group " + F[1] + " read";
                    return A.ToArray();
                case 15:
                    byte[] Light = Group("10");
                    Array.Copy(F, 1, Light, 2, 2 * Math.Min(Math.Min(LightNums, 3), (F.Length - 1) / 2));
                    Groups["10"] = Light;
                    Done = "light values set";
                    return A.ToArray();
                case 19:
                    return Trig(F, A, out Done);
                default:
                    Done = "unknown command";
                    return null;
            }
        }

        private byte[] Answer(List<byte> A)
        {
            if (Alarm.All(b => b == 0)) return A.ToArray();
            return new byte[] { 0x30 }.Concat(Alarm).ToArray();
        }

        /// <summary>
        /// The speed rates that group 6 (every axis) or group 7 (one axis) names.
        /// </summary>
        private ArraySegment<byte> Rates(byte[] F)
        {
            return F[1] == 6 ? new ArraySegment<byte>(SpeedRate, 0, MotorNums) : new ArraySegment<byte>(SpeedRate, F[2], 1);
        }

        /// <summary>
        /// Groups 8 and 10 are the card's; group 1 has one table per index.
        /// </summary>
        private static string Key(byte[] F)
        {
            if (F[1] == 8 || F[1] == 10) return F[1].ToString();
            return F[1] + "/" + F[2] + (F[1] == 1 ? "/" + F[3] : "");
        }

        private static readonly int[] GroupLength = { 108, 240, 20, 80, 40, 29, 0, 1, 5, 8, 12 };

        private byte[] Group(string Key)
        {
            if (Groups.ContainsKey(Key)) return Groups[Key];
            int Type = int.Parse(Key.Split('/')[0]);
            return new byte[Type < GroupLength.Length ? GroupLength[Type] : 0];
        }

        private string Move(int Type, int Mask, byte[] F, int At)
        {
            int Width = Type == 0 ? 2 : Type == 1 ? 3 : 4;
            List<string> Moved = new List<string>();
            for (int i = 0; i < MotorNums; i++)
            {
                if ((Mask >> i & 1) == 0) continue;
                int Dis = Type == 0 ? (short)Wire.U16(F, At) : Type == 1 ? Int24(F, At) : Wire.I32(F, At);
                At += Width;
                int Target = PulsePos[i] + Dis;
                byte[] Default = Group("5/" + i);
                byte[] Limit = Group("9/" + i);
                if (Default[7] == 1 && Target > Wire.I32(Limit, 0))
                {
                    SetAlarm(10 + i);
                    Moved.Add("axis " + i + " past max");
                    continue;
                }
                if (Default[7] == 1 && Target < Wire.I32(Limit, 4))
                {
                    SetAlarm(20 + i);
                    Moved.Add("axis " + i + " past min");
                    continue;
                }
                if (i == 0 && TrigEnable) Cross(EncodePos[0], EncodePos[0] + Dis);
                PulsePos[i] = Target;
                EncodePos[i] += Dis;
                Moved.Add("axis " + i + " to " + Target);
            }
            return "move: " + string.Join(", ", Moved);
        }

        private void SetAlarm(int Bit)
        {
            Alarm[Bit / 8] |= (byte)(1 << (Bit % 8));
        }

        private bool AxisAlarm(int Axis)
        {
            foreach (int Start in new[] { 0, 10, 20 })
                if ((Alarm[(Start + Axis) / 8] >> ((Start + Axis) % 8) & 1) == 1) return true;
            return false;
        }

        private static int Int24(byte[] F, int At)
        {
            int Mag = Wire.U24(F, At) & 0x7FFFFF;
            return (F[At] & 0x80) != 0 ? -Mag : Mag;
        }

        private void ReadPos(int Type, List<byte> A)
        {
            A.Add((byte)Type);
            int[] Pos = Type < 3 ? PulsePos : EncodePos;
            for (int i = 0; i < MotorNums; i++)
            {
                int V = Pos[i];
                if (Type % 3 == 0) Wire.Put(A, (short)V, 2);
                else if (Type % 3 == 1) Wire.Put(A, (V < 0 ? 0x800000 : 0) | (Math.Abs(V) & 0x7FFFFF), 3);
                else Wire.Put(A, V, 4);
            }
        }

        private void ReadIO(byte[] F, List<byte> A)
        {
            switch (F[1])
            {
                case 0:
                case 1: A.Add(F[2]); A.Add(Outputs[F[2]]); break;
                case 2:
                case 3: Pack(Outputs, A); break;
                case 4: MotorIO(A); break;
                case 5: Pack(Outputs, A); Pack(Outputs, A); MotorIO(A); break;
            }
        }

        /// <summary>
        /// One byte per axis: HS in bit 6 while the axis is at 0, ARM in bit 1 while it has an alarm.
        /// </summary>
        private void MotorIO(List<byte> A)
        {
            for (int i = 0; i < Axes; i++)
                A.Add((byte)((PulsePos[i] == 0 ? 0x40 : 0) | (AxisAlarm(i) ? 0x02 : 0)));
        }

        /// <summary>
        /// Most significant bit first, as the card reports IO.
        /// </summary>
        private static void Pack(byte[] States, List<byte> A)
        {
            for (int b = 0; b < States.Length / 8; b++)
            {
                byte V = 0;
                for (int i = 0; i < 8; i++) V |= (byte)((States[b * 8 + i] & 1) << (7 - i));
                A.Add(V);
            }
        }

        /// <summary>
        /// First point in bit 0, as MotorCls packs outputs it writes.
        /// </summary>
        private static void Unpack(byte[] F, int At, byte[] States)
        {
            for (int i = 0; i < States.Length; i++) States[i] = (byte)(F[At + i / 8] >> (i % 8) & 1);
        }

        private byte[] Trig(byte[] F, List<byte> A, out string Done)
        {
            A.Add(F[1]);
            if (F[1] == 0)
            {
                TrigSettings = Wire.Slice(F, 2, 5 + 4 * Math.Min((int)F[6], 20));
                TrigReached = new bool[(TrigSettings.Length - 5) / 4];
                Done = "trigger settings stored";
            }
            else if (F[1] == 1)
            {
                TrigEnable = F[2] == 1;
                Done = "trigger " + (TrigEnable ? "enabled" : "disabled");
            }
            else
            {
                A.AddRange(TrigSettings);
                A.Add((byte)TrigCurID);
                A.Add(0);
                Wire.Put(A, EncodePos[0], 4);
                Done = "trigger settings read";
            }
            return A.ToArray();
        }

        /// <summary>
        /// Marks the listed positions that axis 0's encoder passes on its way from From to To.
        /// </summary>
        private void Cross(int From, int To)
        {
            for (int i = 0; i < TrigReached.Length; i++)
            {
                int P = Wire.I32(TrigSettings, 5 + 4 * i);
                if (P >= Math.Min(From, To) && P <= Math.Max(From, To)) TrigReached[i] = true;
            }
        }
    }
}
