/*
 * Integration tests that drive j0MCDLL and its MotorCls over the network against PriveNex cards 0
 * and 1, which a CardServer hosts in the test process. Each test opens a card with Init and a
 * card-info read, then sends commands through M and checks both the refreshed local state and the
 * server's card objects. Helpers add relative moves, set soft limits, and poll for card-side
 * changes that arrive later. Dispose closes the DLL link before the server shuts down.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using CardStandIn;
using talmeNix.priveNex.DLL;
using talmeNix.priveNex.Motor;
using Xunit;

namespace talmeNix.Tests
{
    /// <summary>
    /// j0MCDLL as a caller joins it, against stand-in cards 0 and 1 started in the test process.
    /// </summary>
    public class PriveNexLinkTests : IDisposable
    {
        /// <summary>
        /// The server hosts PriveNex cards 0 and 1 and no zalreDex cards. xUnit builds a new
        /// instance for each test, so every test gets its own server and DLL.
        /// </summary>
        private readonly CardServer Server = new CardServer(0, new byte[] { 0, 1 }, new byte[0]) { Log = null };
        private readonly j0MCDLL Dll = new j0MCDLL();
        private MotorCls M { get { return Dll.mMotor; } }

        public PriveNexLinkTests()
        {
            // Set in the constructor so that every Init inside a test reaches this server's port.
            Dll.mCom.Parm.DataParm.RemotePort = Server.Port;
        }

        public void Dispose()
        {
            // UnInit also runs after tests that already called it, so a repeat call must not
            // throw.
            Dll.UnInit();
            Server.Dispose();
        }

        private PriveNexCard Open(byte Id)
        {
            // Open passes only if both Init(Id) and the card-info read succeed. It returns the
            // server's card object so a test can inspect or change the card side directly.
            Assert.True(Dll.Init(Id).State);
            Assert.True(M.Get_CardInfo().State);
            return Server.PriveNexCards[Id];
        }

        private static void Until(Func<bool> Done)
        {
            // Polls up to 200 times at 10 ms, about two seconds. The final assert makes a state
            // that never arrives fail the test instead of passing silently.
            for (int i = 0; i < 200 && !Done(); i++) Thread.Sleep(10);
            Assert.True(Done());
        }

        private void Move(params int[] Dis)
        {
            // Every listed axis is enabled, so Move(10, 20) moves axes 0 and 1. The asserts show
            // that the distances are added to the card's pulse positions.
            byte[] En = Dis.Select(d => (byte)1).ToArray();
            Assert.True(M.AxMove(CMDAssi_Enum.CMD_PT_Int32, 1, Dis, En, 1000, 100).State);
        }

        private void LimitAxis0(int Max, int Min)
        {
            M.MotorList[0].Flag.Limit_Pos_Check_EN = 1;
            M.MotorList[0].Pos_Para.Max_Pos = Max;
            M.MotorList[0].Pos_Para.Min_Pos = Min;
            // The default group is sent before the limit-position group, and Limit_Pos_Check_EN is
            // already set locally for both.
            Assert.True(M.Set_AxParm(CMDAssi_Enum.CMD_Para_Default, 0).State);
            Assert.True(M.Set_AxParm(CMDAssi_Enum.CMD_Para_Limit_Pos, 0).State);
        }

        [Fact]
        public void Init_FindsExactlyTheCardsThatAnswer()
        {
            ushort Nums = 0;
            ushort[] Ids = null;
            Open(1);
            Assert.True(Dll.Init(ref Nums, ref Ids).State);
            Assert.Equal(2, Nums);
            Assert.Equal(new ushort[] { 0, 1 }, Ids);
            // Card_ID selects the card that later commands address. Setting it to 1 makes the move
            // land on card 1, axis 0.
            M.Card_Info.Card_ID = 1;
            Move(10);
            Assert.Equal(10, Server.PriveNexCards[1].PulsePos[0]);
        }

        [Fact]
        public void InitOneCard_AbsentCardFails_SecondInitSendsOnce_UnInitCloses()
        {
            // UnInit on a DLL that was never initialised still succeeds. Init fails for ID 7,
            // which the server does not host.
            Assert.True(Dll.UnInit().State);
            Assert.False(Dll.Init(7).State);
            Assert.True(Dll.Init(1).State);
            // A second Init for the same card must not double the link: one Move(10) still leaves
            // the position at 10, not 20.
            Assert.True(Dll.Init(1).State);
            Assert.True(M.Get_CardInfo().State);
            Move(10);
            Assert.Equal(10, Server.PriveNexCards[1].PulsePos[0]);
            Assert.True(Dll.UnInit().State);
            Assert.False(M.OpenCard().State);
        }

        [Fact]
        public void MotorParaSaveAndRead_RoundTripKeepsTheCardId()
        {
            string File1 = Path.GetTempFileName();
            string Missing = File1 + ".missing";
            try
            {
                Open(1);
                MotorCls Loaded = new MotorCls();
                // Reading a missing file or the empty temp file returns 0. The Move after the
                // failed read into Dll.mMotor shows the live motor object still drives card 1.
                Assert.Equal(0, Dll.Motor_Para_Read(Missing, ref Loaded));
                Assert.Equal(0, Dll.Motor_Para_Read(File1, ref Loaded));
                Assert.Equal(0, Dll.Motor_Para_Read(Missing, ref Dll.mMotor));
                Move(10);
                Assert.Equal(10, Server.PriveNexCards[1].PulsePos[0]);

                M.MotorList[2].Pos_Para.Max_Pos = 4321;
                Assert.True(Dll.Motor_Para_Save(File1, M).State);
                Assert.True(M.Get_CardInfo().State);
                Loaded = new MotorCls();
                Loaded.Card_Info.Card_ID = 0;
                // A good read returns 1 and brings back the saved axis value and Motor_Nums 4. It
                // keeps the reader's own Card_ID 0, so Loaded still opens card 0.
                Assert.Equal(1, Dll.Motor_Para_Read(File1, ref Loaded));
                Assert.Equal(4321, Loaded.MotorList[2].Pos_Para.Max_Pos);
                Assert.Equal(0, Loaded.Card_Info.Card_ID);
                Assert.Equal(4, Loaded.Card_Info.Motor_Nums);
                Assert.True(Loaded.OpenCard().State);
            }
            finally
            {
                File.Delete(File1);
            }
        }

        [Fact]
        public void CardInfo_ReadWriteOpenAndReset()
        {
            PriveNexCard Card = Open(1);
            // These are card 1's reported defaults. Version is a NUL-padded char array, hence
            // TrimEnd('\0').
            Assert.Equal(new object[] { (byte)1, (byte)4, (byte)96, (byte)96, (byte)3, (ushort)8087, "V1.0.0" },
                new object[] { M.Card_Info.Card_ID, M.Card_Info.Motor_Nums, M.Card_Info.InputIO_Nums, M.Card_Info.OutputIO_Nums,
                    M.Card_Info.ADJ_Light_Nums, M.Card_Info.Port_ID, new string(M.Card_Info.Version).TrimEnd('\0') });
            M.Card_Info.Motor_Nums = 6;
            M.Card_Info.ChipUniqueID[1] = 0x12345678;
            Assert.True(M.Set_CardInfo().State);
            // Zeroing the local copy before Get_CardInfo proves that 6 and 0x12345678 come back
            // from the card.
            M.Card_Info.Motor_Nums = 0;
            M.Card_Info.ChipUniqueID[1] = 0;
            Assert.True(M.Get_CardInfo().State);
            Assert.Equal(6, M.Card_Info.Motor_Nums);
            Assert.Equal(0x12345678u, M.Card_Info.ChipUniqueID[1]);
            Assert.True(M.OpenCard().State);

            Move(10, 20);
            Card.Outputs[5] = 1;
            Assert.True(M.Set_ResetCard().State);
            // The reset is checked by polling: output 5, set on the card side, and axis 1's
            // position from the move must both return to 0.
            Until(() => Card.Outputs[5] == 0 && Card.PulsePos[1] == 0);
        }

        [Fact]
        public void AxPos_ReadsEveryWidthWithSignAndClears()
        {
            Open(1);
            Move(-300, 70000, 5);
            // The 16-bit read checks axis 0 only, since 70000 does not fit in 16 bits. The 24-bit
            // read carries both -300 and 70000 with their signs.
            Assert.True(M.Get_AxPos(CMDAssi_Enum.CMD_Get_Pluse_Pos_Int16).State);
            Assert.Equal(-300, M.MotorList[0].Pos_Para.Current_Pos);
            Assert.True(M.Get_AxPos(CMDAssi_Enum.CMD_Get_Pluse_Pos_Int24).State);
            Assert.Equal(new[] { -300, 70000 }, new[] { M.MotorList[0].Pos_Para.Current_Pos, M.MotorList[1].Pos_Para.Current_Pos });
            // Distances add, so 70000 + (-140000) = -70000 on axis 1.
            Move(0, -140000);
            Assert.True(M.Get_AxPos(CMDAssi_Enum.CMD_Get_Pluse_Pos_Int32).State);
            Assert.Equal(-70000, M.MotorList[1].Pos_Para.Current_Pos);
            // Encoder positions follow pulse positions here. Each width is checked on a value it
            // can hold: 5 in 16 bits, -70000 in 24 and -300 in 32.
            Assert.True(M.Get_AxPos(CMDAssi_Enum.CMD_Get_Encode_Pos_Int16).State);
            Assert.Equal(5, M.MotorList[2].Encode_Para.Encode_Pos);
            Assert.True(M.Get_AxPos(CMDAssi_Enum.CMD_Get_Encode_Pos_Int24).State);
            Assert.Equal(-70000, M.MotorList[1].Encode_Para.Encode_Pos);
            Assert.True(M.Get_AxPos(CMDAssi_Enum.CMD_Get_Encode_Pos_Int32).State);
            Assert.Equal(-300, M.MotorList[0].Encode_Para.Encode_Pos);

            // Each mask byte marks one axis, so {0, 1} clears axis 1 alone and axis 0 stays at
            // -300.
            Assert.True(M.Set_ClrAxPos(CMDAssi_Enum.CMD_Clear_Pluse_And_Encode_Pos, new byte[] { 0, 1 }).State);
            Assert.True(M.Get_AxPos(CMDAssi_Enum.CMD_Get_Pluse_Pos_Int32).State);
            Assert.True(M.Get_AxPos(CMDAssi_Enum.CMD_Get_Encode_Pos_Int32).State);
            Assert.Equal(new[] { -300, 0, 0 }, new[] { M.MotorList[0].Pos_Para.Current_Pos, M.MotorList[1].Pos_Para.Current_Pos, M.MotorList[1].Encode_Para.Encode_Pos });
            // {1} clears axis 0's encoder and {0, 0, 1} clears axis 2's pulse position. Each clear
            // leaves the other kind alone, so axis 0 keeps pulse -300 and axis 2 keeps encoder 5.
            Assert.True(M.Set_ClrAxPos(CMDAssi_Enum.CMD_Clear_Encode_Pos, new byte[] { 1 }).State);
            Assert.True(M.Set_ClrAxPos(CMDAssi_Enum.CMD_Clear_Pluse_Pos, new byte[] { 0, 0, 1 }).State);
            Assert.True(M.Get_AxPos(CMDAssi_Enum.CMD_Get_Pluse_Pos_Int32).State);
            Assert.True(M.Get_AxPos(CMDAssi_Enum.CMD_Get_Encode_Pos_Int32).State);
            Assert.Equal(new[] { -300, 0, 0, 5 }, new[] { M.MotorList[0].Pos_Para.Current_Pos, M.MotorList[0].Encode_Para.Encode_Pos,
                M.MotorList[2].Pos_Para.Current_Pos, M.MotorList[2].Encode_Para.Encode_Pos });
            // A null axis mask gives a failed result.
            Assert.False(M.Set_ClrAxPos(CMDAssi_Enum.CMD_Clear_Pluse_Pos, null).State);
        }

        [Fact]
        public void AxParm_OneGroupAllGroupsAndWriteParm()
        {
            PriveNexCard Card = Open(1);
            M.MotorList[1].PT1_Motion.Load = 2.5f;
            M.MotorList[1].PT2_Motion.VDList[3].Dis[9] = 12.5f;
            M.MotorList[1].JogVList[2].Vmax = 30;
            M.MotorList[1].Pos_Para.Min_Pos = -5;
            M.MotorList[1].PlusePerRound = 3200;
            // The single-int overload carries values from several groups of axis 1: PT1, PT2, jog,
            // position limits and pulses per round all come back through Get_AxParm(1).
            Assert.True(M.Set_AxParm(1).State);
            M.Overall_Speed_Rate = 80;
            Assert.True(M.Set_AxParm(CMDAssi_Enum.CMD_Para_Global_Para, 0).State);
            M.MotorList[2].PT_Speed_Rate = 60;
            Assert.True(M.Set_AxParm(CMDAssi_Enum.CMD_Para_ALL_PT_Speed_Rate, 0).State);
            M.MotorList[3].PT_Speed_Rate = 70;
            // The one-axis speed-rate command takes axis index 3, while the all-axes form is sent
            // with 0.
            Assert.True(M.Set_AxParm(CMDAssi_Enum.CMD_Para_1_PT_Speed_Rate, 3).State);

            // A fresh Motor_Para_Def and zeroed rates wipe the local state, so every value checked
            // below must come from the card.
            M.MotorList[1] = new MotorCls.Motor_Para_Def();
            M.MotorList[2].PT_Speed_Rate = 0;
            M.MotorList[3].PT_Speed_Rate = 0;
            M.Overall_Speed_Rate = 0;
            Assert.True(M.Get_AxParm(1).State);
            Assert.Equal(new object[] { 2.5f, 12.5f, 30f, -5, (ushort)3200 },
                new object[] { M.MotorList[1].PT1_Motion.Load, M.MotorList[1].PT2_Motion.VDList[3].Dis[9], M.MotorList[1].JogVList[2].Vmax,
                    M.MotorList[1].Pos_Para.Min_Pos, M.MotorList[1].PlusePerRound });
            // The global group, read with index 3, still returns 80.
            Assert.True(M.Get_AxParm(CMDAssi_Enum.CMD_Para_Global_Para, 3).State);
            Assert.Equal(80, M.Overall_Speed_Rate);
            Assert.True(M.Get_AxParm(CMDAssi_Enum.CMD_Para_ALL_PT_Speed_Rate, 0).State);
            // 60 was sent by the all-axes command and 70 by the one-axis command, and a single
            // all-axes read returns both.
            Assert.Equal(new byte[] { 60, 70 }, new[] { M.MotorList[2].PT_Speed_Rate, M.MotorList[3].PT_Speed_Rate });

            Assert.True(M.WriteParm().State);
            // The card counts WriteParm as exactly one save.
            Assert.Equal(1, Card.SaveCount);
        }

        [Fact]
        public void IO_WritesReadBackThroughEveryReadType()
        {
            PriveNexCard Card = Open(1);
            // As these reads show, setting output 9 on card 1 also shows up on input 9.
            Assert.True(M.Set_IO(CMDAssi_Enum.CMD_Set_IO_1_Point, new byte[0], 9, 1).State);
            Assert.True(M.Get_IOState(CMDAssi_Enum.CMD_Read_IO_1Point_InputIO, 9).State);
            Assert.Equal(1, M.IO_Para.InputIO_State[9]);
            Assert.True(M.Get_IOState(CMDAssi_Enum.CMD_Read_IO_1Point_OutputIO, 9).State);
            Assert.Equal(1, M.IO_Para.OutputIO_State[9]);

            byte[] Outs = new byte[96];
            Outs[0] = 1; Outs[95] = 1;
            // The all-outputs write replaces every point, so output 9, set above, now reads 0
            // while 0 and 95 read 1.
            Assert.True(M.Set_IO(CMDAssi_Enum.CMD_Set_IO_ALL_OutputIO, Outs).State);
            Assert.True(M.Get_IOState(CMDAssi_Enum.CMD_Read_IO_ALL_InputIO).State);
            Assert.Equal(new byte[] { 1, 0, 1 }, new[] { M.IO_Para.InputIO_State[0], M.IO_Para.InputIO_State[9], M.IO_Para.InputIO_State[95] });
            // Zeroing locally proves that the all-outputs read refreshes the local array.
            M.IO_Para.OutputIO_State[0] = 0;
            Assert.True(M.Get_IOState(CMDAssi_Enum.CMD_Read_IO_ALL_OutputIO).State);
            Assert.Equal(1, M.IO_Para.OutputIO_State[0]);

            Move(0, 50);
            Assert.True(M.Get_IOState(CMDAssi_Enum.CMD_Read_IO_Motor_IO).State);
            // Axis 0 sits at 0 and reads HS 1; axis 1, moved to 50, reads 0.
            Assert.Equal(new byte[] { 1, 0 }, new[] { M.IO_Para.Motor_IO_State[0].HS, M.IO_Para.Motor_IO_State[1].HS });
            Array.Clear(M.IO_Para.InputIO_State, 0, 96);
            // One all-IO read refreshes inputs, outputs and motor IO together, so the cleared
            // inputs come back.
            Assert.True(M.Get_IOState(CMDAssi_Enum.CMD_Read_IO_ALL_IO).State);
            Assert.Equal(new byte[] { 1, 1, 0 }, new[] { M.IO_Para.InputIO_State[95], M.IO_Para.OutputIO_State[95], M.IO_Para.Motor_IO_State[1].HS });

            Assert.True(M.Set_IOTrigMode(TrigModeEnum.PluseRising, 7).State);
            // PluseRising arrives as TrigMode 1 with delay 7. Outputs 0 and 95, the ones set high,
            // are the ones marked in PulseOutputs.
            Assert.Equal(new[] { 1, 7, 1, 1 }, new[] { Card.TrigMode, Card.TrigDelay, (int)Card.PulseOutputs[0], (int)Card.PulseOutputs[95] });
        }

        [Fact]
        public void IOState_OnCard0AlwaysReadsAllIO()
        {
            PriveNexCard Card = Open(0);
            Card.Outputs[3] = 1; Card.Outputs[40] = 1;
            // On card 0 a one-point read refreshes every point: inputs 3 and 40 and output 40 all
            // update.
            Assert.True(M.Get_IOState(CMDAssi_Enum.CMD_Read_IO_1Point_InputIO, 3).State);
            Assert.Equal(new byte[] { 1, 1, 1 }, new[] { M.IO_Para.InputIO_State[3], M.IO_Para.InputIO_State[40], M.IO_Para.OutputIO_State[40] });
            byte[] Outs = new byte[96];
            Outs[7] = 1;
            // On card 0 a one-point write sends the whole Outs array. Point 2's value 1 does not
            // reach the card, while output 7 from the array does.
            Assert.True(M.Set_IO(CMDAssi_Enum.CMD_Set_IO_1_Point, Outs, 2, 1).State);
            Assert.Equal(new byte[] { 0, 1 }, new[] { Card.Outputs[2], Card.Outputs[7] });
        }

        [Fact]
        public void AxJog_TellsTheCardAxesDirectionAndRank()
        {
            PriveNexCard Card = Open(1);
            // The axis bytes {0,1,1,0,1} must give JogMask 0x06 (axes 1 and 2), and their fifth
            // entry does not appear in it. Direction {0,1,0} gives 0x02, and the first two
            // arguments arrive as JogState 1 and JogRank 2. The mask is polled before the rest is
            // checked.
            Assert.True(M.AxJog(1, 2, new byte[] { 0, 1, 1, 0, 1 }, new byte[] { 0, 1, 0 }).State);
            Until(() => Card.JogMask == 0x06);
            Assert.Equal(new[] { 1, 2, 0x02 }, new[] { Card.JogState, Card.JogRank, Card.JogDirMask });
        }

        [Fact]
        public void Moves_AddDistancesOnEveryForm()
        {
            Open(1);
            PriveNexCard Card0 = Server.PriveNexCards[0], Card1 = Server.PriveNexCards[1];
            Assert.True(M.AxMove(CMDAssi_Enum.CMD_PT_Int16, 1, new[] { -5, 6 }, new byte[] { 1, 1 }, 1000, 100).State);
            Assert.True(M.AxMove(CMDAssi_Enum.CMD_PT_Int24, 1, new[] { 100, 0, -9 }, new byte[] { 1, 0, 1 }, 1000, 100).State);
            Assert.True(M.AxMove_Fast(CMDAssi_Enum.CMD_PT_Int32, 1, 0, new[] { 1000, 0, 0, 7 }, new[] { 1, 1, 1, 1 }, new byte[] { 1, 0, 0, 1 }, 1000, 100).State);
            Assert.True(M.AxMove_MutiCardPT(CMDAssi_Enum.CMD_PT_Int32, 1, new[] { 1 }, new byte[] { 1 }, 1000, 100).State);
            // Distances add across all forms, and an axis whose enable byte is 0 is skipped. Axis
            // 0 gets -5 + 100 + 1000 + 1 = 1096, axis 1 only 6, axis 2 only -9 and axis 3 only 7.
            Assert.Equal(new[] { 1096, 6, -9, 7 }, Card1.PulsePos.Take(4).ToArray());

            // The two-card move adds 4 on card 1 axis 0 (1096 + 4 = 1100) and 8 on card 0 axis 1,
            // and Card_ID stays 1. Card 0's change is polled.
            Assert.True(M.AxMove_MutiCardPT_2Card(CMDAssi_Enum.CMD_PT_Int32, 1, 0, new[] { 4 }, new[] { 0, 8 }, new byte[] { 1 }, new byte[] { 0, 1 }, 1000, 100).State);
            Assert.Equal(1, M.Card_Info.Card_ID);
            Assert.Equal(1100, Card1.PulsePos[0]);
            Until(() => Card0.PulsePos[1] == 8);
        }

        [Fact]
        public void AxHome_ZeroesTheMaskedAxes()
        {
            PriveNexCard Card = Open(1);
            Move(10, 20, 30);
            // Mask {1, 0, 1} zeroes axes 0 and 2, pulse and encoder both, and leaves axis 1 at 20.
            Assert.True(M.AxHome(new byte[] { 1, 0, 1 }, 1000, 100).State);
            Assert.Equal(new[] { 0, 20, 0 }, Card.PulsePos.Take(3).ToArray());
            Assert.Equal(0, Card.EncodePos[2]);
        }

        [Fact]
        public void Alarm_MovePastASoftLimitRaisesItUntilCleared()
        {
            PriveNexCard Card = Open(1);
            LimitAxis0(100, -100);
            // 150 is past Max_Pos 100, so the position stays 0 and the positive-limit alarm is
            // raised for axis 0. The alarm text numbers axes from 1.
            Move(150);
            Assert.Equal(0, Card.PulsePos[0]);
            Assert.Equal(1, M.Alarm_Para.IsAlarm);
            Assert.Equal(1, M.Alarm_Para.LP_ARM[0]);
            Assert.Equal(new[] { "轴1正限位" }, M.Alarm_Para.ContentList);
            Assert.True(M.Get_IOState(CMDAssi_Enum.CMD_Read_IO_Motor_IO).State);
            Assert.Equal(1, M.IO_Para.Motor_IO_State[0].ARM);

            // While the alarm stands, homing fails with a message containing 报警. After ClearAlarm
            // the flag and text list are empty and the same home succeeds.
            MCResult_Is(M.AxHome(new byte[] { 1 }, 1000, 100), "报警");
            Assert.True(M.ClearAlarm().State);
            Assert.Equal(0, M.Alarm_Para.IsAlarm);
            Assert.Empty(M.Alarm_Para.ContentList);
            Assert.True(M.AxHome(new byte[] { 1 }, 1000, 100).State);

            Move(-150);
            Assert.Equal(1, M.Alarm_Para.NP_ARM[0]);
            // Bits 61 and 71: axis 1's homing time-outs.
            Card.Alarm[7] |= 0x20;
            Card.Alarm[8] |= 0x80;
            // The zero move is one more exchange with the card after the bits are set. The list
            // then keeps the earlier negative-limit text ahead of the two time-out texts.
            Move(0);
            Assert.Equal(new[] { "轴1负限位", "轴1回零超时,找不到机械零点", "轴1回零超时,找不到电机零点" }, MotorCls.Get_Alarm_Info_List(M.Alarm_Para));
            Assert.True(M.ClearAlarm().State);
            Assert.Empty(MotorCls.Get_Alarm_Info_List(M.Alarm_Para));
        }

        /// <summary>
        /// Asserts a failed result whose Message contains Text.
        /// </summary>
        private static void MCResult_Is(talmeNix.Common.MCResult Res, string Text)
        {
            Assert.False(Res.State);
            Assert.Contains(Text, Res.Message);
        }

        [Fact]
        public void LightValue_UpdatesTheLightGroup()
        {
            Open(1);
            // Only channels 0 and 2 are set. Zeroing them and reading the light group back proves
            // the card stored them, and the compare shows CH_Duty has three entries.
            M.Adjust_Light_Para.CH_Duty[0] = 0.25f;
            M.Adjust_Light_Para.CH_Duty[2] = 0.5f;
            Assert.True(M.Set_LightValue().State);
            M.Adjust_Light_Para.CH_Duty[0] = 0;
            M.Adjust_Light_Para.CH_Duty[2] = 0;
            Assert.True(M.Get_AxParm(CMDAssi_Enum.CMD_Para_ADJ_Light_Para, 0).State);
            Assert.Equal(new[] { 0.25f, 0, 0.5f }, M.Adjust_Light_Para.CH_Duty);
        }

        [Fact]
        public void Trig_SettingsEnableAndReachedPositions()
        {
            Open(1);
            M.TRIG_Para.ListCount = 3;
            M.TRIG_Para.DelayValue = 42;
            // The settings are sent before either move. The first move of 600 runs with triggering
            // off, the second after enabling, ending at 1200.
            Assert.True(M.Set_TRIGParm().State);
            Move(600);
            Assert.True(M.Set_TRIGEnable(true).State);
            Move(600);
            // DelayValue and PosList[2] are cleared locally, so the read must restore them. 1500,
            // CurID 1 and EncodePos 1200 come from the card's trigger state after the moves.
            M.TRIG_Para.DelayValue = 0;
            M.TRIG_Para.PosList[2] = 0;
            Assert.True(M.Get_TRIGParm().State);
            Assert.Equal(new object[] { (ushort)42, (byte)3, 1500, (byte)1, 1200 },
                new object[] { M.TRIG_Para.DelayValue, M.TRIG_Para.ListCount, M.TRIG_Para.PosList[2], M.TRIG_Para.CurID, M.TRIG_Para.EncodePos });
        }
    }
}
