/*
 * Unit tests that need no card link. They cover MotorCls speed and torque conversions and
 * parameter copying, DataOperation flag and list packing, and buffer writes and reads with a
 * shared running index. They also check rounding of doubles and positions, the static PAP_EnumList
 * lookups, Clone and RST on the position types, and DefineCls code-to-text conversion. Buffer
 * tests write fields in one order and must read them back in that same order. The PAP_EnumList
 * tests read static lists that Init or the constructor fills first.
 */
using System;
using talmeNix.priveNex.Motor;
using talmeNix.zalreDex.Motor;
using Xunit;

namespace talmeNix.Tests
{
    public class PriveNexDataTests
    {
        [Fact]
        public void MotorCls_SpeedAndTorqueConversionsInvertEachOther()
        {
            MotorCls Motor = new MotorCls();
            MotorCls.Motor_Para_Def M = Motor.MotorList[0];
            // With D = 20 and Load = 5, the mode-0 expectations match 100 × 60 / (π × 20) ≈ 95.49
            // for V2R and 0.5 / (20 / 2 × 5) = 0.01 for TorqueToAcc.
            M.PT1_Motion.D = 20; M.PT1_Motion.LeadRange = 10; M.PT1_Motion.Load = 5;
            M.Drive_Mode = 0;
            Assert.Equal(95.49, Motor.V2R(100, M), 2);
            // V2R's result, fed back through R2V for the same M, must return 100 to three places.
            // AccToTorque likewise must undo TorqueToAcc.
            Assert.Equal(100, Motor.R2V(Motor.V2R(100, M), M), 3);
            Assert.Equal(0.01f, Motor.TorqueToAcc(0.5f, M), 4);
            Assert.Equal(1.0f, Motor.AccToTorque(Motor.TorqueToAcc(1, M), M), 4);
            // In mode 1 the expected numbers follow LeadRange 10: 100 × 60 / 10 = 600 for V2R, and
            // a torque of 1 gives 2 / (10 / π) / 5 ≈ 0.1257.
            M.Drive_Mode = 1;
            Assert.Equal(600, Motor.V2R(100, M), 3);
            Assert.Equal(100, Motor.R2V(600, M), 3);
            Assert.Equal(2 / (10 / Math.PI) / 5, Motor.TorqueToAcc(1, M), 4);

            M.Pos_Para.Max_Pos = 1234;
            // Copy starts null and is passed by ref. The asserts expect a distinct object that
            // carries nested values such as Pos_Para.Max_Pos and PT1_Motion.LeadRange.
            MotorCls.Motor_Para_Def Copy = null;
            Motor.Motor_Para_Copy(M, ref Copy);
            Assert.NotSame(M, Copy);
            Assert.Equal(1234, Copy.Pos_Para.Max_Pos);
            Assert.Equal(10f, Copy.PT1_Motion.LeadRange);
        }

        [Fact]
        public void DataOperation_FlagsListsScalingAndFormat()
        {
            ushort Flag = 0;
            // {1, 2, 1} must give 5, binary 101: entries 0 and 2 set bits 0 and 2, while the 2 at
            // index 1 leaves bit 1 clear.
            DataOperation.Get_u16Flag_From_u8List(new byte[] { 1, 2, 1 }, 3, ref Flag);
            Assert.Equal(5, Flag);
            // Flag held 5 before this call and must end as 2, so the call replaces the flag rather
            // than OR-ing into it.
            DataOperation.Get_u16Flag_From_boolList(new[] { false, true }, 2, ref Flag);
            Assert.Equal(2, Flag);
            DataOperation.Get_u16Flag_From_DirList(new[] { (DirEnum)1, (DirEnum)0, (DirEnum)1 }, 3, ref Flag);
            Assert.Equal(5, Flag);
            byte[] List = { 7, 7, 7 };
            // Flag 5 writes 1 into entries 0 and 2. The expected list keeps 7 at index 1, so a
            // clear bit leaves its entry untouched here.
            DataOperation.Get_u8List_From_u16Flag(ref List, 3, 5);
            Assert.Equal(new byte[] { 1, 7, 1 }, List);

            // The seven loads advance i by 1 + 2 + 3 + 2 + 3 + 4 + 1 = 16 bytes, which is the
            // final index the reads must also reach.
            byte[] Buf = new byte[32];
            int i = 0;
            DataOperation.Load_Buf_u8(Buf, ref i, 9);
            DataOperation.Load_Buf_u16(Buf, ref i, 0xBEEF);
            DataOperation.Load_Buf_u24(Buf, ref i, 0xABCDEF);
            DataOperation.Load_Buf_int16(Buf, ref i, -2);
            DataOperation.Load_Buf_int24(Buf, ref i, -70000);
            DataOperation.Load_Buf_int32(Buf, ref i, -2);
            DataOperation.Load_Buf_int8(Buf, ref i, 'Z');
            // i goes back to 0 so the Update_ calls read the same widths in the same order they
            // were written. Any other order would misread every later field.
            i = 0;
            byte u8 = 0; ushort u16 = 0; uint u24 = 0; short i16 = 0; int i24 = 0, i32 = 0; char c = ' ';
            DataOperation.Update_u8(Buf, ref i, ref u8);
            DataOperation.Update_u16(Buf, ref i, ref u16);
            DataOperation.Update_u24(Buf, ref i, ref u24);
            DataOperation.Update_int16(Buf, ref i, ref i16);
            DataOperation.Update_int24(Buf, ref i, ref i24);
            DataOperation.Update_int32(Buf, ref i, ref i32);
            DataOperation.Update_int8(Buf, ref i, ref c);
            // -70000 must survive three bytes with its sign, and the char 'Z' must round-trip
            // through the int8 slot.
            Assert.Equal(new object[] { (byte)9, (ushort)0xBEEF, 0xABCDEFu, (short)-2, -70000, -2, 'Z', 16 },
                new object[] { u8, u16, u24, i16, i24, i32, c, i });

            Assert.Equal(1.23, DataOperation.FormatDouble(1.23456, 2));
            Pos_XYDX1R P = new Pos_XYDX1R { X = 1.006, Y = 2.004, DX1 = 3.3333, R = -4.4444 };
            // X 1.006 becomes 1.01 and R -4.4444 becomes -4.44. P.X stays 1.006, so this overload
            // returns a new rounded position and leaves its input unchanged.
            Pos_XYDX1R F = DataOperation.FormatDouble(P, 2);
            Assert.Equal(new[] { 1.01, 2.0, 3.33, -4.44 }, new[] { F.X, F.Y, F.DX1, F.R });
            Assert.Equal(1.006, P.X);
        }

        [Fact]
        public void DataOperation_FloatToInt32RoundsAndKeepsNegatives()
        {
            byte[] Buf = new byte[8];
            int i = 0;
            // -2.5 × 1000 = -2500, which is 0xFFFFF63C in two's complement. The expected bytes put
            // the most significant byte first.
            DataOperation.Load_Buf_FloatToInt32(Buf, ref i, -2.5f, 1000);
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0xF6, 0x3C }, new[] { Buf[0], Buf[1], Buf[2], Buf[3] });
            // 0.00025 * 10000 = 2.5 rounds to the even 2; 0.00035 * 10000 rounds to 4.
            DataOperation.Load_Buf_FloatToInt32(Buf, ref i, 0.00025f, 10000);
            // The first load moved i to 4, so the second value sits in bytes 4 to 7.
            i = 4;
            int Raw = 0;
            DataOperation.Update_int32(Buf, ref i, ref Raw);
            Assert.Equal(2, Raw);

            i = 0;
            float f = 0;
            // Dividing the stored -2500 by the same scale of 1000 gives back -2.5 in both the
            // float and the double overload.
            DataOperation.Update_FloatFromInt32(Buf, ref i, ref f, 1000);
            Assert.Equal(-2.5f, f);
            i = 0;
            double d = 0;
            DataOperation.Update_FloatFromInt32(Buf, ref i, ref d, 1000);
            Assert.Equal(-2.5, d);
        }

        [Fact]
        public void PAP_EnumList_LooksUpNamesNotesAndIds()
        {
            // ID 50 maps to both a name and a separate note string. GetID and GetAxisID search by
            // text instead.
            PAP_EnumList.Init();
            Assert.Equal("MC_8H4M105G01", PAP_EnumList.GetName(PAP_EnumList.MachineCodeEnumList, 50));
            Assert.Equal("8头-4模组-10.5间距-G01", PAP_EnumList.GetNote(PAP_EnumList.MachineCodeEnumList, 50));
            Assert.Equal(31, PAP_EnumList.GetID(PAP_EnumList.MachineCodeEnumList, "MC_8H2M20G01"));
            Assert.Equal(14, PAP_EnumList.GetAxisID("R3"));
        }

        [Fact]
        public void PAP_EnumList_EntriesMatchTheirEnumsAndMissesThrow()
        {
            // A constructor call takes the place of Init(). The note for HeadCmpTypeEnumList is
            // fetched by the raw ID 2.
            new PAP_EnumList();
            Assert.Equal(new[] { "X轴正限位(IN)", "红色", "CSV文件", "Z11轴", "45度" }, new[] {
                PAP_EnumList.GetName(PAP_EnumList.InputIOEnumList, (int)InputIOEnum.XPS),
                PAP_EnumList.GetName(PAP_EnumList.RoiColorEnumList, (int)RoiColorEnum.Red),
                PAP_EnumList.GetName(PAP_EnumList.HJFileCvtEnumList, (int)HJFileCvtEnum.CSV),
                PAP_EnumList.GetNote(PAP_EnumList.AxisNameEnumList, (int)AxisNameEnum.Z11),
                PAP_EnumList.GetNote(PAP_EnumList.HeadCmpTypeEnumList, 2) });
            Assert.Equal((int)InputIOEnum.YPS, PAP_EnumList.GetID(PAP_EnumList.InputIOEnumList, "Y轴正限位(IN)"));
            Assert.Equal((int)FeatureRecognitionEnum.Contour, PAP_EnumList.GetID(PAP_EnumList.FeatureRecognitionEnumList, "轮廓"));
            Assert.Equal(35, PAP_EnumList.GetAxisID("Z_ALL"));
            // Assert.Throws<Exception> passes only for that exact type. So IDs 4 and 32, a
            // lower-cased name and the axis text "z1" must each raise a plain Exception rather
            // than return a default.
            Assert.Throws<Exception>(() => PAP_EnumList.GetName(PAP_EnumList.MachineCodeEnumList, 4));
            Assert.Throws<Exception>(() => PAP_EnumList.GetNote(PAP_EnumList.MachineCodeEnumList, 32));
            Assert.Throws<Exception>(() => PAP_EnumList.GetID(PAP_EnumList.MachineCodeEnumList, "mc_8h2m20g01"));
            Assert.Throws<Exception>(() => PAP_EnumList.GetAxisID("z1"));
        }

        [Fact]
        public void PositionTypes_CloneResetAndSet()
        {
            Pos_XY a = new Pos_XY(1, 2);
            // The clone keeps 1 and 2 after RST(9) overwrites the original, so Clone copies the
            // values.
            Pos_XY ac = a.Clone();
            a.RST(9);
            Assert.Equal(new[] { 1.0, 2.0, 9.0, 9.0 }, new[] { ac.X, ac.Y, a.X, a.Y });

            Pos_XYR r = new Pos_XYR();
            r.SetPos(1, 2, 3);
            Pos_XYR rc = r.Clone();
            r.RST(0);
            Assert.Equal(new[] { 1.0, 2.0, 3.0, 0.0 }, new[] { rc.X, rc.Y, rc.R, r.R });

            Pos_XYDX1DXR f = new Pos_XYDX1DXR { X = 1, Y = 2, DX1 = 3, DX = 4, R = 5 };
            Pos_XYDX1DXR fc = f.Clone();
            // RST(-1) sets all five fields of the original to -1, while the clone keeps 1 to 5.
            f.RST(-1);
            Assert.Equal(new[] { 1.0, 2, 3, 4, 5 }, new[] { fc.X, fc.Y, fc.DX1, fc.DX, fc.R });
            Assert.Equal(new[] { -1.0, -1, -1, -1, -1 }, new[] { f.X, f.Y, f.DX1, f.DX, f.R });

            Pos_Limit l = new Pos_Limit { Z = 7, DY = 8, Splint = 9 };
            Pos_Limit lc = l.Clone();
            l.RST(0);
            Assert.Equal(new[] { 7.0, 8, 9, 0 }, new[] { lc.Z, lc.DY, lc.Splint, l.Splint });

            Pos_DoubleList d = new Pos_DoubleList();
            d.RST(3);
            // RST(3) fills the list before cloning. The later write to index 11 leaves the clone
            // at 3 and the arrays are distinct, so Clone copies the array itself.
            Pos_DoubleList dc = d.Clone();
            d.List[11] = 0;
            Assert.Equal(3.0, dc.List[11]);
            Assert.NotSame(d.List, dc.List);

            Assert.Equal(new[] { 5.0, 6, 7 }, Fields(new Pos_XYDX { X = 5, Y = 6, DX = 7 }.Clone()));
            Assert.Equal(new[] { 5.0, 6, 7 }, Fields(new Pos_XYDX1 { X = 5, Y = 6, DX1 = 7 }.Clone()));
            Pos_XYDX1DX g = new Pos_XYDX1DX { X = 1, DX = 4 }.Clone();
            Pos_XYDX1R h = new Pos_XYDX1R { X = 1, R = 4 }.Clone();
            Assert.Equal(new[] { 1.0, 4, 1, 4 }, new[] { g.X, g.DX, h.X, h.R });
        }

        private static double[] Fields(Pos_XYDX p) { return new[] { p.X, p.Y, p.DX }; }
        private static double[] Fields(Pos_XYDX1 p) { return new[] { p.X, p.Y, p.DX1 }; }

        [Fact]
        public void DefineCls_ConvertsEnumsToTextAndUnknownsToUndefined()
        {
            // Known codes give their text. Unknown values, such as 9 here and 7 for the home-done
            // code, give the enum name followed by 未定义.
            Assert.Equal("轴号溢出", DefineCls.CvtARMEnumToStr((ushort)DefineCls.ARMEnum.AxIdExcessive));
            Assert.Equal("轴目标位置小于软限位最小位置", DefineCls.CvtARMEnumToStr((ushort)DefineCls.ARMEnum.Parm_AxPosLessThanMinPos));
            Assert.Equal("ARMEnum 未定义", DefineCls.CvtARMEnumToStr(9));
            Assert.Equal("命令立即停止", DefineCls.CvtStopReasonEnumToStr((ushort)DefineCls.StopReasonEnum.MCStopReasonEnum_CMDStopIM));
            Assert.Equal("锁存立即停止", DefineCls.CvtStopReasonEnumToStr((ushort)DefineCls.StopReasonEnum.MCStopReasonEnum_LtcStopIM));
            Assert.Equal("回零完成", DefineCls.CvtHomeDoneEnumToStr(1));
            Assert.Equal("HomeDoneEnum 未定义", DefineCls.CvtHomeDoneEnumToStr(7));
        }
    }
}
