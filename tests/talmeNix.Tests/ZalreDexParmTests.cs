/*
 * Writes groups of motion-card settings (axis, IO levels, PWM and DAC, position compare, card
 * identity and waveform capture) and reads them back through the inherited member M. Every call's
 * State must be true, and each read is compared with what was written or with what the card works
 * out itself. Each test writes before it reads, so the order of calls inside a method matters.
 * Some checks depend on AxPT calls or an emergency stop made between the writes and the reads.
 */
using System;
using System.Linq;
using DataBaseLib.DBModel.Motion;
using Xunit;

namespace talmeNix.Tests
{
    /// <summary>
    /// Each test uses card index 0 as the first argument and reaches every set and get call through
    /// the inherited M.
    /// </summary>
    public class ZalreDexParmTests : ZalreDexLink
    {
        [Fact]
        public void AxisParms_EachGetGivesBackItsSet()
        {
            // The read at the block's end finds PluseMode 2, PluseDelay 30, PTMode 4, PTSpeedRate
            // 0.8, VT_Mass 5 and VT_Vm 8 from these arguments; the values 6 and 7 are never
            // checked.
            Assert.True(M.SetParm_AxBaseInfo(0, 1, 2, 30, 4, 0.8, 5, 6, 7, 8).State);
            Assert.True(M.SetParm_AxPluseOutMode(0, 1, 3).State);
            Assert.True(M.SetParm_AxMoveVel(0, 1, new MCVelParmEntity { Vi = 1, Vm = 200, Vf = 2, Acc = 1000, Dec = 900 }).State);
            // Starts from the entity's own jog list and replaces only the level at index 3, so the
            // later whole-list comparison also proves the untouched levels survive the round trip.
            MCJogVelParmEntity Jog = new MCJogVelParmEntity();
            var Levels = Jog.GetJogVelList();
            Levels[3] = Tuple.Create(1.0, 2.0, 3.0, 4.0, 5.0);
            Jog.SetJogVelList(Levels);
            Assert.True(M.SetParm_AxJogVel(0, 1, Jog).State);
            // Two entries are written but only the second (Vm 20, Dis 2) is checked on the way
            // back.
            Assert.True(M.SetParm_AxVelDistances(0, 1, new[] { new MCVelDistanceParmEntity { Vm = 10, Dis = 1 }, new MCVelDistanceParmEntity { Vm = 20, Dis = 2 } }).State);
            Assert.True(M.SetParm_AxVelTorques(0, 1, new[] { new MCVelTorqueParmEntity { Vel = 3, Torque = 0.5 } }).State);
            // MEnable is left out here and is expected to read back as 0, while PState is reported
            // by the card rather than written.
            Assert.True(M.SetParm_AxHardLimit(0, 1, new MCHardLimitParmEntity { PEnable = 1, MActiveLevel = 1, MReact = 2 }).State);
            Assert.True(M.SetParm_AxSWLimit(0, 1, new MCSWLimitParmEntity { Enable = 1, React = 1, PPos = 500, MPos = -500 }).State);
            Assert.True(M.SetParm_AxLimitVel(0, 1, 3000, 90000).State);
            // HomeState and EZState are not written; the read expects true and false for them on
            // this axis.
            Assert.True(M.SetParm_AxHome(0, 1, new MCHomeParmEntity { HighVel = 50, OffsetDis = 1.5, StopWaitTimems = 300, Mode = 2, Ez_Ltc_Level = 1 }).State);
            Assert.True(M.SetParm_AxMotorIO(0, 1, new MCMotorIOParmEntity { EmgEn = 1, EmgPortId = 7, INPEn = 1, ClrARMActiveLevel = 1, FilterTime = 0.25 }).State);
            // Only DefaultEncode and Home are set, so DefaultPluse and Jog are expected to read
            // back as 0.
            Assert.True(M.SetParm_AxMotorDir(0, 1, new MCMotorDirParmEntity { DefaultEncode = 1, Home = 1 }).State);
            Assert.True(M.SetParm_AxStepMotor(0, 1, new MCStepMotorParmEntity { Enable = 1, Subdivion = 16, EncodeAdjustTimes = 9, EncodeLine = 100000 }).State);
            Assert.True(M.SetParm_AxPPU(0, 1, 1000, 4000).State);

            MCAxBaseInfoEntity Base = new MCAxBaseInfoEntity();
            Assert.True(M.GetParm_AxBaseInfo(0, 1, ref Base).State);
            // object arrays compare each boxed value with Equals, so the literals must match the
            // property types, hence 5.0 and 8.0 written as doubles.
            Assert.Equal(new object[] { 2, 30, 4, 0.8, 5.0, 8.0 }, new object[] { Base.PluseMode, Base.PluseDelay, Base.PTMode, Base.PTSpeedRate, Base.VT_Mass, Base.VT_Vm });
            ushort OutMode = 0;
            Assert.True(M.GetParm_AxPluseOutMode(0, 1, ref OutMode).State);
            Assert.Equal(3, OutMode);
            MCVelParmEntity Vel = new MCVelParmEntity();
            Assert.True(M.GetParm_AxMoveVel(0, 1, ref Vel).State);
            // The first element 1.0 makes the whole array double, so the int literals widen and
            // compare against the double fields.
            Assert.Equal(new[] { 1.0, 200, 2, 1000, 900 }, new[] { Vel.Vi, Vel.Vm, Vel.Vf, Vel.Acc, Vel.Dec });
            MCJogVelParmEntity JogRead = new MCJogVelParmEntity();
            Assert.True(M.GetParm_AxJogVel(0, 1, ref JogRead).State);
            Assert.Equal(Levels, JogRead.GetJogVelList());
            ushort Len = 0;
            MCVelDistanceParmEntity[] VDs = null;
            // The get call fills both Len and the array, so VDs can start as null.
            Assert.True(M.GetParm_AxVelDistances(0, 1, ref Len, ref VDs).State);
            Assert.Equal(new[] { 20.0, 2 }, new[] { VDs[1].Vm, VDs[1].Dis });
            MCVelTorqueParmEntity[] VTs = null;
            // Len is reused from the previous call and overwritten here.
            Assert.True(M.GetParm_AxVelTorques(0, 1, ref Len, ref VTs).State);
            Assert.Equal(new[] { 3.0, 0.5 }, new[] { VTs.Single().Vel, VTs.Single().Torque });
            MCHardLimitParmEntity Hard = new MCHardLimitParmEntity();
            Assert.True(M.GetParm_AxHardLimit(0, 1, ref Hard).State);
            Assert.Equal(new object[] { 1, 0, 1, 2, false }, new object[] { Hard.PEnable, Hard.MEnable, Hard.MActiveLevel, Hard.MReact, Hard.PState });
            MCSWLimitParmEntity SW = new MCSWLimitParmEntity();
            Assert.True(M.GetParm_AxSWLimit(0, 1, ref SW).State);
            Assert.Equal(new object[] { 1, 1, 500.0, -500.0 }, new object[] { SW.Enable, SW.React, SW.PPos, SW.MPos });
            double LimitVel = 0, LimitAcc = 0;
            Assert.True(M.GetParm_AxLimitVel(0, 1, ref LimitVel, ref LimitAcc).State);
            Assert.Equal(new[] { 3000.0, 90000 }, new[] { LimitVel, LimitAcc });
            MCHomeParmEntity Home = new MCHomeParmEntity();
            Assert.True(M.GetParm_AxHome(0, 1, ref Home).State);
            Assert.Equal(new object[] { 50.0, 1.5, 300, 2, 1, true, false },
                new object[] { Home.HighVel, Home.OffsetDis, Home.StopWaitTimems, Home.Mode, Home.Ez_Ltc_Level, Home.HomeState, Home.EZState });
            MCMotorIOParmEntity IO = new MCMotorIOParmEntity();
            Assert.True(M.GetParm_AxMotorIO(0, 1, ref IO).State);
            // EmgState, INPState and RDYState are live states the card reports, not values written
            // above.
            Assert.Equal(new object[] { 1, 7, false, 1, true, true, 1, 0.25 },
                new object[] { IO.EmgEn, IO.EmgPortId, IO.EmgState, IO.INPEn, IO.INPState, IO.RDYState, IO.ClrARMActiveLevel, IO.FilterTime });
            MCMotorDirParmEntity Dir = new MCMotorDirParmEntity();
            Assert.True(M.GetParm_AxMotorDir(0, 1, ref Dir).State);
            Assert.Equal(new[] { 0, 1, 0, 1 }, new[] { Dir.DefaultPluse, Dir.DefaultEncode, Dir.Jog, Dir.Home });
            MCStepMotorParmEntity Step = new MCStepMotorParmEntity();
            Assert.True(M.GetParm_AxStepMotor(0, 1, ref Step).State);
            // EncodeAdjustTimes and EncodeLine box as ushort and long, so the expected 9 and
            // 100000 are cast to match; a plain int would not be Equal.
            Assert.Equal(new object[] { 1, 16, (ushort)9, 100000L }, new object[] { Step.Enable, Step.Subdivion, Step.EncodeAdjustTimes, Step.EncodeLine });
            double Cmd = 0, Enc = 0;
            Assert.True(M.GetParm_AxPPU(0, 1, ref Cmd, ref Enc).State);
            Assert.Equal(new[] { 1000.0, 4000 }, new[] { Cmd, Enc });
        }

        [Fact]
        public void AxisParms_CardWorksOutListLengthsAndLiveStates()
        {
            MCAxBaseInfoEntity Base = new MCAxBaseInfoEntity();
            // Builds three and five fresh default entries; only their counts matter to this test.
            Assert.True(M.SetParm_AxVelDistances(0, 2, new MCVelDistanceParmEntity[3].Select(v => new MCVelDistanceParmEntity()).ToArray()).State);
            Assert.True(M.SetParm_AxVelTorques(0, 2, new MCVelTorqueParmEntity[5].Select(v => new MCVelTorqueParmEntity()).ToArray()).State);
            Assert.True(M.GetParm_AxBaseInfo(0, 2, ref Base).State);
            // The card derives the list lengths from the two list writes: 5 torque entries and 3
            // distance entries.
            Assert.Equal(new[] { 5, 3 }, new[] { Base.VTListLength, Base.VDListLength });
            ushort Len = 0;
            MCVelDistanceParmEntity[] VDs = null;
            Assert.True(M.GetParm_AxVelDistances(0, 2, ref Len, ref VDs).State);
            Assert.Equal(3, Len);
            Assert.Equal(3, VDs.Length);
            // Axis 3 is not written by any call in this file, yet the get still succeeds and hands
            // back an empty array.
            Assert.True(M.GetParm_AxVelDistances(0, 3, ref Len, ref VDs).State);
            Assert.Empty(VDs);

            // The pulse-out mode and the base info's pulse mode are separate groups.
            Assert.True(M.SetParm_AxBaseInfo(0, 2, 1, 0, 0, 1, 0, 0, 0, 0).State);
            // Written after the base info with pulse mode 1, yet the read returns 2, so the base
            // info write does not overwrite this value.
            Assert.True(M.SetParm_AxPluseOutMode(0, 2, 2).State);
            ushort OutMode = 0;
            Assert.True(M.GetParm_AxPluseOutMode(0, 2, ref OutMode).State);
            Assert.Equal(2, OutMode);

            // After this move and the emergency stop, axis 2 reports HomeState false, EmgState
            // true and AlarmState false.
            Assert.True(M.AxPT(0, new ushort[] { 2 }, new[] { 4.0 }, true).State);
            Assert.True(M.CardEmgStop(0).State);
            MCHomeParmEntity Home = new MCHomeParmEntity();
            Assert.True(M.GetParm_AxHome(0, 2, ref Home).State);
            Assert.False(Home.HomeState);
            MCMotorIOParmEntity IO = new MCMotorIOParmEntity();
            Assert.True(M.GetParm_AxMotorIO(0, 2, ref IO).State);
            Assert.Equal(new[] { true, false }, new[] { IO.EmgState, IO.AlarmState });
        }

        [Fact]
        public void IOParms_LevelListsAndInitStates()
        {
            ushort Len = 0;
            ushort[] Levels = null;
            // Input and output level lists have different lengths (3 and 2), and each reads back
            // at its own length.
            Assert.True(M.SetParm_InputIoONLevels(0, new ushort[] { 1, 0, 1 }).State);
            Assert.True(M.SetParm_OutputIoONLevels(0, new ushort[] { 0, 1 }).State);
            // The count argument 2 limits what is kept, so of the three values only the first two,
            // 1 and 1, come back.
            Assert.True(M.SetParm_OutputIoInitStates(0, 2, new ushort[] { 1, 1, 0 }).State);
            // Len and Levels are reused across the three gets; each call replaces the array.
            Assert.True(M.GetParm_InputIoONLevels(0, ref Len, ref Levels).State);
            Assert.Equal(new ushort[] { 1, 0, 1 }, Levels);
            Assert.True(M.GetParm_OutputIoONLevels(0, ref Len, ref Levels).State);
            Assert.Equal(new ushort[] { 0, 1 }, Levels);
            Assert.True(M.GetParm_OutputIoInitStates(0, ref Len, ref Levels).State);
            Assert.Equal(new ushort[] { 1, 1 }, Levels);
        }

        [Fact]
        public void PWMAndDAC_ConfigAndOutputReadBack()
        {
            Assert.True(M.SetParm_PWMConfig(0, 1, new MCPWMParmEntity { EnableFlag = true, OutMode = 2, FRQ = 1000 }).State);
            // The output frequency 2000 is stored apart from the configured FRQ 1000, which still
            // reads back unchanged in the config.
            Assert.True(M.SetParm_PWMOut(0, 1, 0.3, 2000).State);
            Assert.True(M.SetParm_DACConfig(0, 1, new MCDACParmEntity { EnableFlag = true, OutMode = 1 }).State);
            // The DAC output 0.75 also appears as Duty in the DAC config read.
            Assert.True(M.SetParm_DACOut(0, 1, 0.75).State);

            MCPWMParmEntity PWM = new MCPWMParmEntity();
            Assert.True(M.GetParm_PWMConfig(0, 1, ref PWM).State);
            Assert.Equal(new object[] { true, 2, 1000.0 }, new object[] { PWM.EnableFlag, PWM.OutMode, PWM.FRQ });
            double Duty = 0, FRQ = 0;
            Assert.True(M.GetParm_PWMOut(0, 1, ref Duty, ref FRQ).State);
            Assert.Equal(new[] { 0.3, 2000 }, new[] { Duty, FRQ });
            MCDACParmEntity DAC = new MCDACParmEntity();
            Assert.True(M.GetParm_DACConfig(0, 1, ref DAC).State);
            Assert.Equal(new object[] { true, 1, 0.75 }, new object[] { DAC.EnableFlag, DAC.OutMode, DAC.Duty });
            // Duty is reused; this get overwrites the PWM duty read earlier.
            Assert.True(M.GetParm_DACOut(0, 1, ref Duty).State);
            Assert.Equal(0.75, Duty);
        }

        [Fact]
        public void Compare_ConfigDataFlagsAfterAMoveClearAndReset()
        {
            // OutIOId -1 is accepted and read back as -1.
            MCCompareParmEntity Config = new MCCompareParmEntity { Enable = true, AxisId = 2, Method = 1, Nums = 3, OutIOId = -1, PluseWidth = 0.5 };
            Assert.True(M.SetParm_CompareConfig(0, 1, Config).State);
            MCCompareParmEntity Read = new MCCompareParmEntity();
            Assert.True(M.GetParm_CompareConfig(0, 1, ref Read).State);
            Assert.Equal(new object[] { true, 2, 1, (ushort)3, -1, 0.5 }, new object[] { Read.Enable, Read.AxisId, Read.Method, Read.Nums, Read.OutIOId, Read.PluseWidth });

            Assert.True(M.SetParm_CompareData(0, 1, 3, new[] { 10.0, 20, 30 }).State);
            // Moving both axes to 25 passes compare points 10 and 20 but not 30, so the flags read
            // {1,1,0} and the trigger values {10,20,0}, with 0 where no trigger happened.
            Assert.True(M.AxPT(0, new ushort[] { 1, 2 }, new[] { 25.0, 25 }, true).State);
            ushort Nums = 0;
            double[] Pos = null, Trig = null;
            ushort[] Flags = null;
            Assert.True(M.GetParm_CompareData(0, 1, ref Nums, ref Pos, ref Trig, ref Flags).State);
            Assert.Equal(new[] { 10.0, 20, 30 }, Pos);
            Assert.Equal(new ushort[] { 1, 1, 0 }, Flags);
            Assert.Equal(new[] { 10.0, 20, 0 }, Trig);

            // Resetting zeroes every flag but keeps the data; only the clear call after it brings
            // Nums to 0.
            Assert.True(M.SetParm_ResetComparedFlag(0, 1).State);
            Assert.True(M.GetParm_CompareData(0, 1, ref Nums, ref Pos, ref Trig, ref Flags).State);
            Assert.Equal(new ushort[] { 0, 0, 0 }, Flags);
            Assert.True(M.SetParm_ClearCompareData(0, 1).State);
            Assert.True(M.GetParm_CompareData(0, 1, ref Nums, ref Pos, ref Trig, ref Flags).State);
            Assert.Equal(0, Nums);
        }

        [Fact]
        public void CardParms_IPMachineCodeChipIdsPowerAndBaseInfo()
        {
            Assert.True(M.SetParm_IP(0, new byte[] { 127, 0, 0, 2 }, new byte[] { 127, 0, 0, 3 }, 9000).State);
            Assert.True(M.SetParm_MachineCode(0, "AB12CD34".ToCharArray()).State);
            byte[] Local = new byte[4], Remote = new byte[4];
            ushort Port = 0;
            Assert.True(M.GetParm_IP(0, ref Local, ref Remote, ref Port).State);
            // string.Join over the byte arrays gives dotted text, and Port is cast to int to match
            // the boxed 9000.
            Assert.Equal(new object[] { "127.0.0.2", "127.0.0.3", 9000 }, new object[] { string.Join(".", Local), string.Join(".", Remote), (int)Port });
            MCCardBaseInfoEntity Info = new MCCardBaseInfoEntity();
            Assert.True(M.GetCardInfo(0, ref Info).State);
            // Card info reports the same remote bytes that SetParm_IP wrote.
            Assert.Equal("127.0.0.3", Info.RemoteIP);
            char[] Code = null;
            Assert.True(M.GetParm_MachineCode(0, ref Code).State);
            Assert.Equal("AB12CD34", new string(Code));
            uint[] Chip = null;
            Assert.True(M.GetParm_ChipUniqueID(0, ref Chip).State);
            // The chip ID array must equal the three ChipUniqueID fields from card info, in that
            // order.
            Assert.Equal(new[] { Info.ChipUniqueID_0, Info.ChipUniqueID_1, Info.ChipUniqueID_2 }, Chip);
            ushort Power = 0;
            Assert.True(M.GetParm_ExtPWRState(0, ref Power).State);
            // The external power state is expected to read 1.
            Assert.Equal(1, Power);
            Assert.True(M.SetParm_WriteCardBaseInfo(0).State);
        }

        [Fact]
        public void WaveForm_SamplesOfEachMoveWhileEnabled()
        {
            // Only Vm is set, to 300; each sample's velocity must be 300.
            Assert.True(M.SetParm_AxMoveVel(0, 1, new MCVelParmEntity { Vm = 300 }).State);
            Assert.True(M.SetParm_WaveFormParm(0, 1, 1, 10).State);
            // Two moves touching axis 1 give Count 2. The distances are 40 and then 25, the gap
            // from 40 to 15, and the time stamps are 0 and 10, one rate step apart. Entries past
            // the count read 0.
            Assert.True(M.AxPT(0, new ushort[] { 1 }, new[] { 40.0 }, false).State);
            Assert.True(M.AxPT(0, new ushort[] { 0, 1 }, new[] { 5.0, 15 }, true).State);
            ushort Axis = 0, Rate = 0, Count = 0;
            uint TsCount = 0;
            Assert.True(M.GetParm_WaveFormParm(0, ref Axis, ref Rate, ref Count, ref TsCount).State);
            Assert.Equal(new object[] { (ushort)1, (ushort)10, (ushort)2, 2u }, new object[] { Axis, Rate, Count, TsCount });
            uint[] Vels = null, Diss = null, Ts = null;
            Assert.True(M.GetParm_WaveFormVelsAndDiss(0, ref Vels, ref Diss).State);
            Assert.Equal(new uint[] { 300, 300, 0 }, Vels.Take(3));
            Assert.Equal(new uint[] { 40, 25, 0 }, Diss.Take(3));
            Assert.True(M.GetParm_WaveFormTs(0, ref Ts).State);
            Assert.Equal(new uint[] { 0, 10, 0 }, Ts.Take(3));

            // The waveform is cleared before re-arming, so the earlier two samples cannot affect
            // the final Count.
            Assert.True(M.SetParm_ClrWaveForm(0).State);
            // With the second argument changed from 1 to 0, the next move of axis 1 adds no sample
            // and Count reads 0.
            Assert.True(M.SetParm_WaveFormParm(0, 0, 1, 10).State);
            Assert.True(M.AxPT(0, new ushort[] { 1 }, new[] { 1.0 }, false).State);
            Assert.True(M.GetParm_WaveFormParm(0, ref Axis, ref Rate, ref Count, ref TsCount).State);
            Assert.Equal(0, Count);
        }
    }
}
