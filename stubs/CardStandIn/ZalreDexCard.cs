// Stand-in for a zalreDex motion card (a device, not rebuilt): answers j1MotionCls's frames in
// the layouts it reads (command byte first, payload from byte 1; [0, code] for an alarm) and keeps
// the state that its writes set.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CardStandIn
{
    public class ZalreDexCard : StandInCard
    {
        // Codes of DefineCls.ARMEnum and StopReasonEnum that the card answers with.
        public const int AxIdExcessive = 1, PosGreaterThanMax = 522, PosLessThanMin = 523, JogLevelWrong = 516;
        public const int StopNormal = 0, StopEmgIM = 4, StopCMDSD = 5, StopCMDIM = 6;
        public const int VelSlots = 5000, TsSlots = 50000;

        public int Inputs, Outputs, AxisCount, PWMCount, DACCount, CompareCount;
        public uint[] ChipIds;
        public double[] CommandPos, EncodePos, Speed;
        public bool[] Running, ServON, ClrARM, HomeDone;
        public int[] StopReason;
        public bool EmgStopped;
        public byte[] OutputStates;
        /// <summary>
        /// Parameters as the set frames sent them, keyed by type * 256 + axis or channel id.
        /// </summary>
        public Dictionary<int, byte[]> Parms;
        public byte[] LastPulses;
        /// <summary>
        /// Per comparator: listed positions, triggered positions and compared flags.
        /// </summary>
        public List<double[]>[] CompareLists;
        public List<uint> WaveVels, WaveDiss;

        public ZalreDexCard(byte Id)
        {
            CardId = Id;
            Reset();
        }

        public void Reset()
        {
            Inputs = 48; Outputs = 48; AxisCount = 4; PWMCount = 2; DACCount = 2; CompareCount = 2;
            ChipIds = new uint[] { 0x11110000u + CardId, 0x22220000u, 0x33330000u };
            CommandPos = new double[AxisCount]; EncodePos = new double[AxisCount]; Speed = new double[AxisCount];
            Running = new bool[AxisCount]; ServON = new bool[AxisCount]; ClrARM = new bool[AxisCount]; HomeDone = new bool[AxisCount];
            StopReason = new int[AxisCount];
            EmgStopped = false;
            OutputStates = new byte[Outputs];
            Parms = new Dictionary<int, byte[]> { { 0x19 << 8, new byte[] { 127, 0, 0, 1, 127, 0, 0, 1, 0x1F, 0x97 } } };
            LastPulses = null;
            CompareLists = Enumerable.Range(0, CompareCount).Select(c => new List<double[]>()).ToArray();
            WaveVels = new List<uint>(); WaveDiss = new List<uint>();
        }

        private static bool HasId(int Type) { return Type <= 0x0D || (Type >= 0x11 && Type <= 0x18); }

        public byte[] Parm(int Type, int Id, int Length)
        {
            byte[] P;
            return Parms.TryGetValue(Type << 8 | Id, out P) ? P : new byte[Length];
        }

        public override byte[] Handle(byte[] F, out string Done)
        {
            List<byte> A = new List<byte> { F[0] };
            int Cmd = F[0];
            int Ax = F.Length > 1 ? F[1] : 0;
            if (((Cmd >= 14 && Cmd <= 22) || (Cmd >= 24 && Cmd <= 26) || Cmd == 28 || Cmd == 30) && Ax >= AxisCount)
                return Alarm(AxIdExcessive, out Done);
            switch (Cmd)
            {
                case 1: Done = F[1] == 1 ? "opened" : "closed"; break;
                case 3: Reset(); Done = "reset"; break;
                case 2:
                    A.AddRange(new[] { CardId, (byte)Inputs, (byte)Outputs, (byte)AxisCount, (byte)PWMCount, (byte)DACCount, (byte)CompareCount });
                    foreach (string S in new[] { "zalreDex stand-in", "MCU V1.0", "FPGA V1.0" })
                        A.AddRange(S.PadRight(32, '\0').Select(c => (byte)c));
                    foreach (uint C in ChipIds) Wire.Put(A, C, 4);
                    A.AddRange(Parm(0x19, 0, 10));
                    Done = "card info";
                    break;
                case 17: Wire.Put(A, CommandPos[Ax]); Done = "command position read"; break;
                case 18: Wire.Put(A, EncodePos[Ax]); Done = "encoder position read"; break;
                case 19: CommandPos[Ax] = Wire.F64(F, 2); Done = "command position set"; break;
                case 20: EncodePos[Ax] = Wire.F64(F, 2); Done = "encoder position set"; break;
                case 21: Wire.Put(A, Running[Ax] ? Speed[Ax] : 0); Done = "speed read"; break;
                case 22: A.Add((byte)(Running[Ax] ? 1 : 0)); Wire.Put(A, StopReason[Ax], 2); Done = "status read"; break;
                case 23:
                    uint Run = 0, Normal = 0;
                    for (int i = 0; i < AxisCount; i++)
                    {
                        if (Running[i]) Run |= 1u << i;
                        else if (StopReason[i] == StopNormal) Normal |= 1u << i;
                    }
                    Wire.Put(A, Run, 4); Wire.Put(A, Normal, 4);
                    Done = "statuses read";
                    break;
                case 24:
                    bool Commanded = new[] { StopNormal, StopCMDSD, StopCMDIM }.Contains(StopReason[Ax]);
                    Wire.Put(A, Running[Ax] || Commanded ? 0 : 2, 2); Wire.Put(A, StopReason[Ax], 2);
                    Done = "mode read";
                    break;
                case 25: A.Add((byte)(HomeDone[Ax] ? 1 : 0)); Done = "home-done read"; break;
                case 26: Stop(Ax, F[2] == 0 ? StopCMDSD : StopCMDIM); Done = "axis " + Ax + " stopped"; break;
                case 27:
                    for (int i = 0; i < AxisCount; i++) Stop(i, StopEmgIM);
                    EmgStopped = true;
                    Done = "emergency stop";
                    break;
                case 28:
                    if (F[3] < 1 || F[3] > 4) return Alarm(JogLevelWrong, out Done);
                    Running[Ax] = true;
                    Speed[Ax] = Wire.F64(Parm(3, Ax, 160), ((F[3] - 1) * 5 + 1) * 8);
                    Done = "axis " + Ax + " jogs, dir " + F[2] + ", level " + F[3];
                    break;
                case 29: return PT(F, A, out Done);
                case 30:
                    CommandPos[Ax] = EncodePos[Ax] = 0;
                    HomeDone[Ax] = true;
                    Done = "axis " + Ax + " homed";
                    break;
                case 10: OutputStates[F[1]] = F[2]; Done = "output set"; break;
                case 11:
                    for (int i = 0; i < Math.Min((int)F[1], Outputs); i++)
                        OutputStates[i] = (byte)((uint)Wire.I32(F, i < 32 ? 2 : 6) >> (i % 32) & 1);
                    Done = "outputs set";
                    break;
                case 6: A.Add(OutputStates[F[1]]); Done = "input read"; break;
                case 8: A.Add(OutputStates[F[1]]); Done = "output read"; break;
                case 7:
                case 9:
                    A.Add((byte)OutputStates.Length);
                    for (int w = 0; w < 2; w++)
                        Wire.Put(A, Enumerable.Range(w * 32, Math.Max(0, Math.Min(32, OutputStates.Length - w * 32))).Sum(i => (long)OutputStates[i] << (i - w * 32)), 4);
                    Done = "all IO read";
                    break;
                case 12:
                case 13: LastPulses = F; Done = "pulses set"; break;
                case 14:
                    int Bits = (Running[Ax] ? 0 : 1 << 1) | 1 << 2 | (ServON[Ax] ? 1 << 3 : 0) | (ClrARM[Ax] ? 1 << 4 : 0)
                        | (CommandPos[Ax] == 0 ? 1 << 6 : 0) | (EmgStopped ? 1 << 9 : 0);
                    Wire.Put(A, Bits, 4);
                    Done = "motor IO read";
                    break;
                case 15: ServON[Ax] = F[2] == 1; Done = "ServON " + F[2]; break;
                case 16: ClrARM[Ax] = F[2] == 1; Done = "ClrARM " + F[2]; break;
                case 4: return SetParm(F, A, out Done);
                case 5: return GetParm(F, A, out Done);
                default: Done = "unknown command"; return null;
            }
            return A.ToArray();
        }

        private byte[] Alarm(int Code, out string Done)
        {
            Done = "alarm " + Code;
            return new byte[] { 0, (byte)(Code >> 8), (byte)Code };
        }

        private void Stop(int Ax, int Reason)
        {
            StopReason[Ax] = Reason;
            Running[Ax] = false;
        }

        private byte[] PT(byte[] F, List<byte> A, out string Done)
        {
            uint Mask = (uint)Wire.I32(F, 3);
            List<int> Axes = Enumerable.Range(0, 32).Where(i => (Mask >> i & 1) == 1).ToList();
            if (Axes.Any(i => i >= AxisCount)) return Alarm(AxIdExcessive, out Done);
            double[] Target = new double[Axes.Count];
            for (int k = 0; k < Axes.Count; k++)
            {
                int Ax = Axes[k];
                Target[k] = (F[1] == 1 ? 0 : CommandPos[Ax]) + Wire.F64(F, 7 + 8 * k);
                byte[] SW = Parm(7, Ax, 18);
                if (SW[0] == 1 && Target[k] > Wire.F64(SW, 2)) return Alarm(PosGreaterThanMax, out Done);
                if (SW[0] == 1 && Target[k] < Wire.F64(SW, 10)) return Alarm(PosLessThanMin, out Done);
            }
            for (int k = 0; k < Axes.Count; k++)
            {
                int Ax = Axes[k];
                Compare(Ax, CommandPos[Ax], Target[k]);
                Capture(Ax, Math.Abs(Target[k] - CommandPos[Ax]));
                CommandPos[Ax] = EncodePos[Ax] = Target[k];
                Running[Ax] = false;
                StopReason[Ax] = StopNormal;
            }
            Done = "PT " + string.Join(", ", Axes.Select((Ax, k) => "axis " + Ax + " to " + Target[k]));
            return A.ToArray();
        }

        /// <summary>
        /// Flags each listed position of an enabled comparator on Ax that the move passes.
        /// </summary>
        private void Compare(int Ax, double From, double To)
        {
            for (int c = 0; c < CompareCount; c++)
            {
                byte[] Config = Parm(0x15, c, 20);
                if (Config[0] != 1 || Config[1] != Ax) continue;
                foreach (double[] Entry in CompareLists[c])
                {
                    if (Entry[2] == 1 || Entry[0] < Math.Min(From, To) || Entry[0] > Math.Max(From, To)) continue;
                    Entry[1] = Entry[0];
                    Entry[2] = 1;
                }
            }
        }

        /// <summary>
        /// One wave-form sample per move of the captured axis: MoveVel's Vm and the distance moved.
        /// </summary>
        private void Capture(int Ax, double Distance)
        {
            byte[] Wave = Parm(0x1E, 0, 4);
            if (Wave[0] != 1 || Wave[1] != Ax || WaveVels.Count >= VelSlots) return;
            WaveVels.Add((uint)Wire.F64(Parm(2, Ax, 40), 8));
            WaveDiss.Add((uint)Distance);
        }

        private byte[] SetParm(byte[] F, List<byte> A, out string Done)
        {
            int Type = F[1];
            int Id = HasId(Type) ? F[2] : 0;
            byte[] Payload = Wire.Slice(F, HasId(Type) ? 3 : 2, F.Length);
            A.Add((byte)Type);
            Done = "parameter " + Type + " set";
            switch (Type)
            {
                case 0x16:
                    CompareLists[Id] = Enumerable.Range(0, Wire.U16(Payload, 0)).Select(k => new[] { Wire.F64(Payload, 2 + 8 * k), 0, 0.0 }).ToList();
                    break;
                case 0x17: CompareLists[Id].Clear(); break;
                case 0x18: foreach (double[] Entry in CompareLists[Id]) Entry[1] = Entry[2] = 0; break;
                case 0x1D: WaveVels.Clear(); WaveDiss.Clear(); break;
                case 0x21: Done = "card base info written"; break;
                default: Parms[Type << 8 | Id] = Payload; break;
            }
            return A.ToArray();
        }

        private byte[] GetParm(byte[] F, List<byte> A, out string Done)
        {
            int Type = F[1];
            int Id = HasId(Type) ? F[2] : 0;
            A.Add((byte)Type);
            Done = "parameter " + Type + " read";
            byte[] P;
            switch (Type)
            {
                case 0:
                    P = Parm(0, Id, 45);
                    A.AddRange(P.Take(5));
                    Wire.Put(A, Parm(5, Id, 0).Length / 16, 2);
                    Wire.Put(A, Parm(4, Id, 0).Length / 48, 2);
                    A.AddRange(P.Skip(5));
                    break;
                case 4: P = Parm(4, Id, 0); Wire.Put(A, P.Length / 48, 2); A.AddRange(P); break;
                case 5: P = Parm(5, Id, 0); Wire.Put(A, P.Length / 16, 2); A.AddRange(P); break;
                case 0x0E:
                case 0x0F:
                case 0x10: P = Parm(Type, 0, 0); Wire.Put(A, P.Length, 2); A.AddRange(P); break;
                case 6: A.AddRange(Parm(6, Id, 6)); A.Add(0); A.Add(0); break;
                case 9:
                    A.AddRange(Parm(9, Id, 49));
                    A.Add((byte)(CommandPos[Id] == 0 ? 1 : 0));
                    A.Add(0);
                    break;
                case 0x0A:
                    P = Parm(0x0A, Id, 19);
                    A.AddRange(P.Take(3)); A.Add((byte)(EmgStopped ? 1 : 0));
                    A.AddRange(P.Skip(3).Take(2)); A.Add(0);
                    A.AddRange(P.Skip(5).Take(2)); A.Add((byte)(Running[Id] ? 0 : 1));
                    A.AddRange(P.Skip(7).Take(2)); A.Add(1);
                    A.AddRange(P.Skip(9));
                    break;
                case 0x13: A.AddRange(Parm(0x13, Id, 2)); A.AddRange(Parm(0x14, Id, 8)); break;
                case 0x16:
                    Wire.Put(A, CompareLists[Id].Count, 2);
                    foreach (double[] Entry in CompareLists[Id])
                    {
                        Wire.Put(A, Entry[0]); Wire.Put(A, Entry[1]); A.Add((byte)Entry[2]);
                    }
                    break;
                case 0x1B: foreach (uint C in ChipIds) Wire.Put(A, C, 4); break;
                case 0x1C: A.Add(1); break;
                case 0x1E:
                    P = Parm(0x1E, 0, 4);
                    A.Add(P[1]); A.Add(P[2]); A.Add(P[3]);
                    Wire.Put(A, WaveVels.Count, 2); Wire.Put(A, WaveVels.Count, 4);
                    break;
                case 0x1F:
                case 0x20:
                    int Start = Wire.U16(F, 2), Count = Wire.U16(F, 4);
                    int Slots = Type == 0x1F ? VelSlots : TsSlots;
                    int Rate = Wire.U16(Parm(0x1E, 0, 4), 2);
                    for (int k = Start; k < Math.Min(Start + Count, Slots); k++)
                    {
                        bool Have = k < WaveVels.Count;
                        if (Type == 0x1F)
                        {
                            Wire.Put(A, Have ? WaveVels[k] : 0, 4); Wire.Put(A, Have ? WaveDiss[k] : 0, 4);
                        }
                        else
                            Wire.Put(A, Have ? (long)k * Rate : 0, 4);
                    }
                    break;
                default: A.AddRange(Parm(Type, Id, 256)); break;
            }
            return A.ToArray();
        }
    }
}
