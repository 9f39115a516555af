/*
 * Integration tests that drive j1MCDLL and its j1MotionCls against zalreDex cards 0 and 3 served
 * in-process by CardServer. A shared abstract base creates the server, points the DLL at its port,
 * runs Init, opens card 0, and closes both on Dispose. Each test therefore starts linked to card
 * 0. The tests send commands through M and check the returned MCResult values, values read back,
 * and the server's card 0 object. Alarm replies are checked as failed results that carry an
 * ARMEnum code in ErrorId.
 */
using System;
using System.Threading;
using CardStandIn;
using DataBaseLib.DBModel.Motion;
using talmeNix.Common;
using talmeNix.zalreDex.DLL;
using talmeNix.zalreDex.Motor;
using Xunit;

namespace talmeNix.Tests
{
    /// <summary>
    /// j1MCDLL as a caller joins it, against stand-in zalreDex cards 0 and 3.
    /// </summary>
    public abstract class ZalreDexLink : IDisposable
    {
        /// <summary>
        /// No PriveNex cards, plus zalreDex cards 0 and 3. Card always refers to the server's card
        /// 0.
        /// </summary>
        protected readonly CardServer Server = new CardServer(0, new byte[0], new byte[] { 0, 3 }) { Log = null };
        protected readonly j1MCDLL Dll = new j1MCDLL();
        protected j1MotionCls M { get { return Dll.mMotor; } }
        protected ZalreDexCard Card { get { return Server.ZalreDexCards[0]; } }

        /// <summary>
        /// Every test starts with Init done and card 0 opened. A failure here fails the test before
        /// its body runs.
        /// </summary>
        protected ZalreDexLink()
        {
            Dll.mCom.Parm.DataParm.RemotePort = Server.Port;
            Assert.True(Dll.Init().State);
            Assert.True(M.OpenCard(0, true).State);
        }

        public void Dispose()
        {
            Dll.UnInit();
            Server.Dispose();
        }

        /// <summary>
        /// A rejected command must come back as a failed result whose ErrorId equals the ARMEnum
        /// value.
        /// </summary>
        protected static void Alarm(MCResult Res, DefineCls.ARMEnum Code)
        {
            Assert.False(Res.State);
            Assert.Equal((int)Code, Res.ErrorId);
        }

    }

    public class ZalreDexLinkTests : ZalreDexLink
    {
        [Fact]
        public void SearchCards_FindsExactlyTheCardsOnlyAfterInit()
        {
            ushort Nums = 0;
            ushort[] Ids = null;
            // The linked DLL finds cards 0 and 3. A new j1MCDLL without Init fails with 请先连接卡, and
            // after UnInit both SearchCards and OpenCard fail.
            Assert.True(Dll.SearchCards(ref Nums, ref Ids).State);
            Assert.Equal(new ushort[] { 0, 3 }, Ids);
            Assert.Equal(2, Nums);
            MCResult Res = new j1MCDLL().SearchCards(ref Nums, ref Ids);
            Assert.False(Res.State);
            Assert.Contains("请先连接卡", Res.Message);
            Assert.True(Dll.UnInit().State);
            Assert.False(Dll.SearchCards(ref Nums, ref Ids).State);
            Assert.False(M.OpenCard(0, true).State);
        }

        [Fact]
        public void UnInitThenInit_BindsSendOnce()
        {
            Assert.True(Dll.UnInit().State);
            // Two Init calls after UnInit must not double the link: one relative move of 5 leaves
            // CommandPos at 5.
            Assert.True(Dll.Init().State);
            Assert.True(Dll.Init().State);
            Assert.True(M.AxPT(0, new ushort[] { 1 }, new[] { 5.0 }, false).State);
            Assert.Equal(5.0, Card.CommandPos[1]);
        }

        [Fact]
        public void Card_OpenResetInfoAndEmergencyStop()
        {
            MCCardBaseInfoEntity Info = new MCCardBaseInfoEntity();
            Assert.True(M.GetCardInfo(3, ref Info).State);
            // These are the values the server reports for card 3. CardName is NUL-padded, hence
            // TrimEnd.
            Assert.Equal(new object[] { 3, 48, 48, 4, 2, 2, 2, "zalreDex stand-in", 0x22220000u, "127.0.0.1", 8087 },
                new object[] { Info.CardId, Info.InputIONums, Info.OutputIONums, Info.AxisNums, Info.PWMNums, Info.DACNums, Info.CompareNums,
                    Info.CardName.TrimEnd('\0'), Info.ChipUniqueID_1, Info.RemoteIP, Info.PortID });

            Assert.True(M.AxJog(0, 1, 0, 2).State);
            // An emergency stop during a jog leaves axis 1 in mode 2 with the EmgStopIM reason.
            Assert.True(M.CardEmgStop(0).State);
            ushort Mode = 0, Reason = 0;
            Assert.True(M.AxGetStatus(0, 1, ref Mode, ref Reason).State);
            Assert.Equal(new[] { 2, (int)DefineCls.StopReasonEnum.MCStopReasonEnum_EmgStopIM }, new int[] { Mode, Reason });

            Assert.True(M.AxPT(0, new ushort[] { 0 }, new[] { 9.0 }, true).State);
            // ResetCard brings axis 0's command position back from 9 to 0. Card 0 then opens again
            // with false as the second argument.
            Assert.True(M.ResetCard(0).State);
            double Pos = -1;
            Assert.True(M.AxGetCommandPosition(0, 0, ref Pos).State);
            Assert.Equal(0, Pos);
            Assert.True(M.OpenCard(0, false).State);
        }

        [Fact]
        public void Positions_CommandAndEncoderSetAndRead()
        {
            double Pos = 0;
            Assert.True(M.AxSetCommandPosition(0, 2, -12.5).State);
            Assert.True(M.AxSetEncodePosition(0, 3, 7.25).State);
            Assert.True(M.AxGetCommandPosition(0, 2, ref Pos).State);
            Assert.Equal(-12.5, Pos);
            Assert.True(M.AxGetEncodePosition(0, 3, ref Pos).State);
            Assert.Equal(7.25, Pos);
        }

        [Fact]
        public void Motion_PTAbsoluteAndRelativeJogStopHome()
        {
            double Pos = 0;
            Assert.True(M.AxPT(0, new ushort[] { 0, 2 }, new[] { 10.0, -4.0 }, true).State);
            // The last argument picks absolute (true) or relative (false). That gives 10 + 1.5 =
            // 11.5 on axis 0 and -4 + 1 = -3 on axis 2, whose encoder follows the command.
            Assert.True(M.AxPT(0, new ushort[] { 0, 2 }, new[] { 1.5, 1.0 }, false).State);
            Assert.True(M.AxGetCommandPosition(0, 0, ref Pos).State);
            Assert.Equal(11.5, Pos);
            Assert.True(M.AxGetEncodePosition(0, 2, ref Pos).State);
            Assert.Equal(-3.0, Pos);

            Assert.True(M.AxJog(0, 1, 1, 3).State);
            Assert.True(Card.Running[1]);
            // Stop mode 1 gives the CMDStopIM reason, where mode 0 in the next test gives
            // CMDStopSD.
            Assert.True(M.AxMotionStop(0, 1, 1).State);
            ushort Status = 9, Reason = 0;
            Assert.True(M.AxGetMotionStatus(0, 1, ref Status, ref Reason).State);
            Assert.Equal(new[] { 0, (int)DefineCls.StopReasonEnum.MCStopReasonEnum_CMDStopIM }, new int[] { Status, Reason });

            ushort Done = 0;
            // Homing axis 0 sets its done flag to 1 and its command position to 0.
            Assert.True(M.AxHome(0, 0, 0).State);
            Assert.True(M.AxGetHomeDoneFlag(0, 0, ref Done).State);
            Assert.True(M.AxGetCommandPosition(0, 0, ref Pos).State);
            Assert.Equal(new[] { 1.0, 0 }, new[] { Done, Pos });
        }

        [Fact]
        public void Motion_AlarmRepliesBecomeErrorsWithTheirCode()
        {
            // Axis IDs 4 and 7 are out of range for this card, and so are jog levels 5 and 0. Each
            // becomes its matching ARMEnum error.
            Alarm(M.AxPT(0, new ushort[] { 4 }, new[] { 1.0 }, true), DefineCls.ARMEnum.AxIdExcessive);
            Alarm(M.AxHome(0, 7, 0), DefineCls.ARMEnum.AxIdExcessive);
            Alarm(M.AxJog(0, 0, 0, 5), DefineCls.ARMEnum.Parm_AxJogVelSpeedLevelWrongValue);
            Alarm(M.AxJog(0, 0, 0, 0), DefineCls.ARMEnum.Parm_AxJogVelSpeedLevelWrongValue);

            Assert.True(M.SetParm_AxSWLimit(0, 1, new MCSWLimitParmEntity { Enable = 1, PPos = 100, MPos = -50 }).State);
            // With axis 1 limited to -50 to 100, a two-axis move with 101 fails as a whole: axis
            // 0's 5.0 is not applied either.
            Alarm(M.AxPT(0, new ushort[] { 0, 1 }, new[] { 5.0, 101 }, true), DefineCls.ARMEnum.Parm_AxPosGreaterThanMaxtPos);
            // A relative -51 from 0 is below MPos -50, and the message carries the ARMEnum text.
            MCResult Res = M.AxPT(0, new ushort[] { 1 }, new[] { -51.0 }, false);
            Alarm(Res, DefineCls.ARMEnum.Parm_AxPosLessThanMinPos);
            Assert.Contains("轴目标位置小于软限位最小位置", Res.Message);
            Assert.Equal(new[] { 0.0, 0 }, new[] { Card.CommandPos[0], Card.CommandPos[1] });
            // Exactly 100 is accepted, so the upper limit is inclusive.
            Assert.True(M.AxPT(0, new ushort[] { 1 }, new[] { 100.0 }, true).State);
        }

        [Fact]
        public void MotionState_SpeedStatusesModeAndHomeDone()
        {
            MCJogVelParmEntity Jog = new MCJogVelParmEntity();
            var Levels = Jog.GetJogVelList();
            // List index 1 serves jog level 2, as the speed of 250 read back shows. The tuple's
            // other values are set but not checked.
            Levels[1] = Tuple.Create(1.0, 250.0, 1.0, 0.1, 0.1);
            Jog.SetJogVelList(Levels);
            Assert.True(M.SetParm_AxJogVel(0, 2, Jog).State);
            Assert.True(M.AxJog(0, 2, 0, 2).State);

            double Speed = 0;
            Assert.True(M.AxGetMotionSpeed(0, 2, ref Speed).State);
            Assert.Equal(250, Speed);
            ushort[] Status = null, Normal = null;
            // Results follow the requested order {3, 2, 0}. Only the jogging axis 2 reads status
            // 1, and Normal is its inverse.
            Assert.True(M.AxGetMultipleMotionStatus(0, new ushort[] { 3, 2, 0 }, ref Status, ref Normal).State);
            Assert.Equal(new ushort[] { 0, 1, 0 }, Status);
            Assert.Equal(new ushort[] { 1, 0, 1 }, Normal);
            ushort Mode = 9, Reason = 9, Done = 9;
            Assert.True(M.AxGetStatus(0, 2, ref Mode, ref Reason).State);
            Assert.Equal(0, Mode);
            // Stop mode 0 gives CMDStopSD, and axis 2, which was never homed, reports done 0.
            Assert.True(M.AxMotionStop(0, 2, 0).State);
            Assert.True(M.AxGetStatus(0, 2, ref Mode, ref Reason).State);
            Assert.Equal(new[] { 0, (int)DefineCls.StopReasonEnum.MCStopReasonEnum_CMDStopSD }, new int[] { Mode, Reason });
            Assert.True(M.AxGetHomeDoneFlag(0, 2, ref Done).State);
            Assert.Equal(0, Done);
        }

        [Fact]
        public void IO_WritesReadBackFromTheWiredInputs()
        {
            ushort Level = 0;
            Assert.True(M.IOWriteOutput(0, 5, 1).State);
            // Output 5 reads back both as input 5 and as output 5.
            Assert.True(M.IOReadInput(0, 5, ref Level).State);
            Assert.Equal(1, Level);
            Assert.True(M.IOReadOutput(0, 5, ref Level).State);
            Assert.Equal(1, Level);

            ushort[] All = new ushort[48];
            All[0] = 1; All[40] = 1; All[47] = 1;
            Assert.True(M.IOWriteAllOutput(0, All).State);
            ushort[] Read = null;
            Assert.True(M.IOReadAllInput(0, ref Read).State);
            Assert.Equal(All, Read);
            Read = null;
            Assert.True(M.IOReadAllOutput(0, ref Read).State);
            Assert.Equal(All, Read);

            // LastPulses holds the bytes of the card's last pulse command, and the expected bytes
            // are compared as given.
            Assert.True(M.IOWriteOutputPluses(0, 3, 0.5, 2.0, 10).State);
            Assert.Equal(new byte[] { 12, 3 }, new[] { Card.LastPulses[0], Card.LastPulses[1] });
            Assert.True(M.IOWriteAllOutputPluses(0, All, 0.5, 2.0, 7).State);
            Assert.Equal(new byte[] { 13, 48, 0, 0, 0, 1, 0, 0, 0x81, 0 }, new ArraySegment<byte>(Card.LastPulses, 0, 10));
            Assert.True(M.IOReadInput(0, 3, ref Level).State);
            Assert.Equal(0, Level);
        }

        [Fact]
        public void MotorIO_ReadsWrittenServOnClrArmAndLiveStates()
        {
            ushort ALM = 9, INP = 0, RDY = 0, Home = 0, EZ = 9, PL = 9, NL = 9, EMG = 9, ServON = 0, ClrARM = 0;
            Assert.True(M.MotroIOWriteServON(0, 1, 1).State);
            Assert.True(M.MotroIOWriteClrARM(0, 1, 3).State);
            Assert.True(M.MotorIORead(0, 1, ref ALM, ref INP, ref RDY, ref Home, ref EZ, ref PL, ref NL, ref EMG, ref ServON, ref ClrARM).State);
            // ServON reads back 1, but ClrARM written as 3 reads 0. With the axis idle at 0, INP,
            // RDY and Home read 1, and no alarm, limit or emergency bit is set.
            Assert.Equal(new ushort[] { 0, 1, 1, 1, 0, 0, 0, 0, 1, 0 }, new[] { ALM, INP, RDY, Home, EZ, PL, NL, EMG, ServON, ClrARM });

            Assert.True(M.AxJog(0, 1, 0, 1).State);
            Assert.True(M.CardEmgStop(0).State);
            Assert.True(M.AxPT(0, new ushort[] { 1 }, new[] { 3.0 }, true).State);
            Assert.True(M.MotroIOWriteServON(0, 1, 0).State);
            Assert.True(M.MotorIORead(0, 1, ref ALM, ref INP, ref RDY, ref Home, ref EZ, ref PL, ref NL, ref EMG, ref ServON, ref ClrARM).State);
            // After an emergency stop, a move to 3 and servo off, INP is still 1, Home is 0 away
            // from 0, EMG is 1 and ServON is 0. The move after the stop still succeeds.
            Assert.Equal(new ushort[] { 1, 0, 1, 0 }, new[] { INP, Home, EMG, ServON });
        }
    }
}
