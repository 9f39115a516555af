/*
 * Builds and decodes the byte frames for a motion-control card. Each public command fills a fresh
 * buffer whose first byte is a CMD_Enum code and passes it through SendData to the SendEvent
 * delegate, together with the used length, Card_Info.Card_ID and the wait and retry settings.
 * RecieveEvent copies replies into the shared RxdBytes buffer, and the Get_* methods decode that
 * buffer after a successful send into the public state objects. Each parameter decoder that
 * Update_Para_Process dispatches to has a Load_* encoder with the same field order, so a value
 * read from the card and written back keeps its layout. Until Card_Info.Motor_Nums is set, for
 * example by Get_CardInfo, axis masks and position replies cover no axis.
 */
namespace talmeNix.priveNex.Motor
{
    using talmeNix.Common;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Threading;

    /// <summary>
    /// Keeps the host-side copy of one card's configuration and live state. The same public fields
    /// are the source for the Load_* encoders and the target of the Update_* decoders, so a value
    /// reaches the card by editing the field and calling the matching Set_* method.
    /// </summary>
    public class MotorCls
    {
        /// <summary>
        /// Transport supplied by the caller. SendData returns an error result instead of sending
        /// while it is null.
        /// </summary>
        public SendEventHandle SendEvent;
        /// <summary>
        /// Card_ID is the address passed to SendEvent on every send. Motor_Nums limits how many
        /// axes the mask builders and the position decoder visit.
        /// </summary>
        public Card_Info_Def Card_Info = new Card_Info_Def();
        public IO_Para_Def IO_Para = new IO_Para_Def();
        public Adjust_Light_Para_Def Adjust_Light_Para = new Adjust_Light_Para_Def();
        public TRIG_Para_Def TRIG_Para = new TRIG_Para_Def();
        /// <summary>
        /// One entry per axis, indexed by the axis byte of parameter frames.
        /// </summary>
        public Motor_Para_Def[] MotorList = new Motor_Para_Def[ConstDefine.DataLength.MotorList_Length];
        public Alarm_Para_Def Alarm_Para = new Alarm_Para_Def();
        /// <summary>
        /// These five card-wide bytes travel as one block in this field order, written by
        /// Load_Global_Para and read by Update_Global_Para.
        /// </summary>
        public byte Overall_Speed_Rate = 100;
        public byte Home_Sign_Sort = 0;
        public byte Home_Sign_EN = 1;
        public byte Check_Save_Sign_EN = 0;
        public byte SearchIndeState = 0;
        /// <summary>
        /// Single receive buffer shared by every command. RecieveEvent overwrites it, and each
        /// Get_* method decodes it right after its own send, so a reply has to be decoded before
        /// the next command replaces it.
        /// </summary>
        public byte[] RxdBytes = new byte[ConstDefine.DataLength.MaxTxRxBufLength];

        public MotorCls()
        {
            // Fills every slot so that no encoder or decoder meets a null axis record.
            for (int i = 0; i < this.MotorList.Length; i++)
            {
                this.MotorList[i] = new Motor_Para_Def();
            }
        }

        /// <summary>
        /// Copies an incoming frame into RxdBytes; a null frame is ignored and leaves the previous
        /// reply in place. When the first byte is the alarm command, the alarm bitfield that starts
        /// at index 1 is decoded at once, so Alarm_Para is updated even when no Get_* call is
        /// waiting. In the shown code this is the only method that fills RxdBytes.
        /// </summary>
        public void RecieveEvent(byte[] RxdBytes)
        {
            if (RxdBytes == null) return;

            DataOperation.CopyData_List_u8(RxdBytes, RxdBytes.Length, ref this.RxdBytes);
            if (this.RxdBytes[0] == (byte)CMD_Enum.CMD_Alarm_Info)
            {
                int StartID = 1;
                // IsAlarm is raised before the bits are decoded. Only Alarm_Para.RST, which
                // ClearAlarm calls after a successful send, lowers it again.
                this.Alarm_Para.IsAlarm = 1;
                Update_Alarm_Info_Para(this.RxdBytes, ref this.Alarm_Para, ref StartID);
            }
        }

        /// <summary>
        /// Exit point for all outgoing frames. Len is the count of used bytes at the start of
        /// TxdBytes, which every command allocates at the full MaxTxRxBufLength. WaitFlag,
        /// RetryTimes and RetryTimeIntevalms go to the delegate unchanged.
        /// </summary>
        private MCResult SendData(byte[] TxdBytes, int Len, bool WaitFlag, int RetryTimes, int RetryTimeIntevalms)
        {
            // The lock keeps threads that share this instance from interleaving their SendEvent
            // calls. The Card_ID read inside it is whatever the field holds at that moment.
            lock (this)
            {
                if (this.SendEvent == null)
                {
                    return MCResult.ERROR("SendEvent 为空");
                }
                return this.SendEvent(TxdBytes, Len, this.Card_Info.Card_ID, WaitFlag, RetryTimes, RetryTimeIntevalms);
            }
        }

        /// <summary>
        /// Deep-copies a motor record by serialising it to JSON and building a new Motor_Para_Def
        /// from that text. Output_Motor therefore shares no nested arrays or objects with
        /// Src_Motor. Only what Json.NET serialises by default, here the public fields, carries
        /// over.
        /// </summary>
        public void Motor_Para_Copy(Motor_Para_Def Src_Motor, ref Motor_Para_Def Output_Motor)
        {
            string JsonStr = JsonConvert.SerializeObject(Src_Motor);
            Output_Motor = JsonConvert.DeserializeObject<Motor_Para_Def>(JsonStr);
        }

        /// <summary>
        /// Turns a linear speed into revolutions per minute. Drive_Mode 0 divides by the
        /// circumference π·D, and any other mode divides by LeadRange, the travel per turn.
        /// Example: V = 50 with LeadRange = 5 gives 50 / 5 × 60 = 600; in mode 0 with D = 10, V =
        /// 314.159 gives 10 turns, so 600.
        /// </summary>
        public float V2R(float V, Motor_Para_Def M)
        {
            if (M.Drive_Mode == 0)
            {
                return (float)((V / (M.PT1_Motion.D * Math.PI)) * 60.0);
            }
            return (float)((V / M.PT1_Motion.LeadRange) * 60f);
        }

        /// <summary>
        /// Inverse of V2R with the same mode test: 600 rpm in mode 0 with D = 10 gives 600 / 60 ×
        /// 31.4159 = 314.159. In V2R a zero D or LeadRange produces an infinity or NaN from
        /// floating-point division rather than an exception.
        /// </summary>
        public float R2V(float RV, Motor_Para_Def M)
        {
            if (M.Drive_Mode == 0)
            {
                return (float)((RV / 60f) * (M.PT1_Motion.D * Math.PI));
            }
            return (float)((RV / 60f) * M.PT1_Motion.LeadRange);
        }

        /// <summary>
        /// Converts a torque into an acceleration as 2·T / D / Load. Only Drive_Mode 1 replaces D
        /// with LeadRange / π, whereas V2R and R2V treat every non-zero mode as lead-based.
        /// Example: T = 1, D = 0.02 and Load = 5 give 2 / 0.02 / 5 = 20.
        /// </summary>
        public float TorqueToAcc(float T, Motor_Para_Def M)
        {
            float temp_D = M.PT1_Motion.D;

            if (M.Drive_Mode == 1)
                temp_D = (float)(M.PT1_Motion.LeadRange / Math.PI);

            return ((T * 2) / (temp_D) / M.PT1_Motion.Load);
        }

        /// <summary>
        /// Inverse of TorqueToAcc with the same Drive_Mode 1 substitution: 20 × 0.02 × 5 / 2 gives
        /// back 1.
        /// </summary>
        public float AccToTorque(float AccValue, Motor_Para_Def M)
        {
            float temp_D = M.PT1_Motion.D;

            if (M.Drive_Mode == 1)
                temp_D = (float)(M.PT1_Motion.LeadRange / Math.PI);

            return (AccValue * (temp_D) * M.PT1_Motion.Load) / 2;
        }

        /// <summary>
        /// Decodes a card-info reply in a fixed order after the command byte. The order is Card_ID,
        /// the client and server ID lists, a big-endian port, the revision and version characters,
        /// the chip IDs as big-endian 32-bit words, the machine ID, then six count and flag bytes.
        /// Load_Card_Info_Process writes the same sequence without Card_ID, so the two methods must
        /// change together.
        /// </summary>
        private void Update_Card_Info(byte[] Rec_DataList, ref Card_Info_Def Card_Info)
        {
            int StartID = 1;
            int i = 0;

            // Overwriting Card_ID here changes the address SendData uses for every later command.
            Card_Info.Card_ID = Rec_DataList[StartID++];

            for (i = 0; i < ConstDefine.DataLength.Client_ID_List_Length; i++)
            {
                Card_Info.Client_ID_List[i] = Rec_DataList[StartID++];
            }
            for (i = 0; i < ConstDefine.DataLength.Server_ID_List_Length; i++)
            {
                Card_Info.Server_ID_List[i] = Rec_DataList[StartID++];
            }
            // Port bytes 0x1F and 0x97 give 0x1F × 256 + 0x97 = 8087.
            Card_Info.Port_ID = (ushort)(Rec_DataList[StartID++] * 0x100);
            Card_Info.Port_ID += Rec_DataList[StartID++];

            for (i = 0; i < ConstDefine.DataLength.RevisedData_Length; i++)
            {
                // Each byte becomes the char with the same code, so only codes 0–255 can appear.
                Card_Info.RevisedData[i] = (char)Rec_DataList[StartID++];
            }
            for (i = 0; i < ConstDefine.DataLength.Version_Length; i++)
            {
                Card_Info.Version[i] = (char)Rec_DataList[StartID++];
            }

            for (i = 0; i < ConstDefine.DataLength.ChipUniqueID_Length; i++)
            {
                // Four bytes per word, most significant first: 0x12 0x34 0x56 0x78 becomes
                // 0x12345678.
                Card_Info.ChipUniqueID[i] = (uint)(Rec_DataList[StartID++] << 24);
                Card_Info.ChipUniqueID[i] |= (uint)(Rec_DataList[StartID++] << 16);
                Card_Info.ChipUniqueID[i] |= (uint)(Rec_DataList[StartID++] << 8);
                Card_Info.ChipUniqueID[i] |= Rec_DataList[StartID++];
            }
            for (i = 0; i < ConstDefine.DataLength.MachineUniqueID_Length; i++)
            {
                Card_Info.MachineUniqueID[i] = Rec_DataList[StartID++];
            }

            Card_Info.InputIO_Nums = Rec_DataList[StartID++];
            Card_Info.OutputIO_Nums = Rec_DataList[StartID++];
            // Motor_Nums bounds the axis loops in Update_Pos_Process and in the mask builders of
            // the motion commands.
            Card_Info.Motor_Nums = Rec_DataList[StartID++];
            Card_Info.ADJ_Light_Nums = Rec_DataList[StartID++];
            Card_Info.IncludePCBBoardFlag = Rec_DataList[StartID++];
            Card_Info.IncludeFlyingBoardFlag = Rec_DataList[StartID++];
        }

        /// <summary>
        /// Decodes an IO reply from index 1. The layout is chosen by the read type that Get_IOState
        /// passes in, not by a byte of the reply. Packed input and output bytes carry eight points
        /// each, with the first point in the top bit.
        /// </summary>
        private void Update_Read_IO_State(byte[] Rec_DataList, ref IO_Para_Def IO_Para, byte Read_IO_Type)
        {
            int StartID = 1;
            int i = 0;
            int ID = 0;
            byte IO_Value = 0;

            switch (Read_IO_Type)
            {
                case (byte)CMDAssi_Enum.CMD_Read_IO_1Point_InputIO:
                    ID = Rec_DataList[StartID++];
                    // A point number beyond the array is skipped, but its value byte is still
                    // stepped over.
                    if (ID < IO_Para.InputIO_State.Length)
                        IO_Para.InputIO_State[ID] = Rec_DataList[StartID];
                    StartID++;
                    break;

                case (byte)CMDAssi_Enum.CMD_Read_IO_1Point_OutputIO:
                    ID = Rec_DataList[StartID++];
                    if (ID < IO_Para.OutputIO_State.Length)
                        IO_Para.OutputIO_State[ID] = Rec_DataList[StartID];
                    StartID++;
                    break;

                case (byte)CMDAssi_Enum.CMD_Read_IO_ALL_InputIO:
                    // The 96 points arrive as 12 packed bytes. Example: 0xA0 sets points 0 and 2
                    // to 1 and the other six points of that byte to 0.
                    while (ID < IO_Para_Def.InputIO_MaxNums)
                    {
                        IO_Value = Rec_DataList[StartID++];
                        for (i = 0; i < 8; i++)
                        {
                            IO_Para.InputIO_State[ID++] = ((IO_Value & 0x80) == 0x80) ? (byte)1 : (byte)0;
                            IO_Value = (byte)(IO_Value << 1);
                        }
                    }
                    break;

                case (byte)CMDAssi_Enum.CMD_Read_IO_ALL_OutputIO:
                    while (ID < IO_Para_Def.InputIO_MaxNums)
                    {
                        IO_Value = Rec_DataList[StartID++];
                        for (i = 0; i < 8; i++)
                        {
                            IO_Para.OutputIO_State[ID++] = ((IO_Value & 0x80) == 0x80) ? (byte)1 : (byte)0;
                            IO_Value = (byte)(IO_Value << 1);
                        }
                    }
                    break;

                case (byte)CMDAssi_Enum.CMD_Read_IO_Motor_IO:
                    ID = 0;
                    // One byte per axis for MotorIO_MaxNums axes. The first shift drops bit 7, so
                    // HS comes from bit 6, PS from bit 5, NS from bit 4, RP from bit 3, Index from
                    // bit 2 and ARM from bit 1; bit 0 is not read. Example: 0x44 sets HS and
                    // Index.
                    while (ID < IO_Para_Def.MotorIO_MaxNums)
                    {
                        IO_Value = Rec_DataList[StartID++];
                        IO_Value = (byte)(IO_Value << 1);
                        IO_Para.Motor_IO_State[ID].HS = ((IO_Value & 0x80) == 0x80) ? (byte)1 : (byte)0;
                        IO_Value = (byte)(IO_Value << 1);
                        IO_Para.Motor_IO_State[ID].PS = ((IO_Value & 0x80) == 0x80) ? (byte)1 : (byte)0;
                        IO_Value = (byte)(IO_Value << 1);
                        IO_Para.Motor_IO_State[ID].NS = ((IO_Value & 0x80) == 0x80) ? (byte)1 : (byte)0;
                        IO_Value = (byte)(IO_Value << 1);
                        IO_Para.Motor_IO_State[ID].RP = ((IO_Value & 0x80) == 0x80) ? (byte)1 : (byte)0;
                        IO_Value = (byte)(IO_Value << 1);
                        IO_Para.Motor_IO_State[ID].Index = ((IO_Value & 0x80) == 0x80) ? (byte)1 : (byte)0;
                        IO_Value = (byte)(IO_Value << 1);
                        IO_Para.Motor_IO_State[ID].ARM = ((IO_Value & 0x80) == 0x80) ? (byte)1 : (byte)0;
                        ID++;
                    }
                    break;

                // Combined reply: 12 input bytes, then 12 output bytes, then one byte per motor
                // axis, decoded by the same rules as the separate cases. ID is reset between the
                // blocks because it indexes each array from zero.
                case (byte)CMDAssi_Enum.CMD_Read_IO_ALL_IO:
                    while (ID < IO_Para_Def.InputIO_MaxNums)
                    {
                        IO_Value = Rec_DataList[StartID++];
                        for (i = 0; i < 8; i++)
                        {
                            IO_Para.InputIO_State[ID++] = ((IO_Value & 0x80) == 0x80) ? (byte)1 : (byte)0;
                            IO_Value = (byte)(IO_Value << 1);
                        }
                    }
                    ID = 0;
                    while (ID < IO_Para_Def.OutputIO_MaxNums)
                    {
                        IO_Value = Rec_DataList[StartID++];
                        for (i = 0; i < 8; i++)
                        {
                            IO_Para.OutputIO_State[ID++] = ((IO_Value & 0x80) == 0x80) ? (byte)1 : (byte)0;
                            IO_Value = (byte)(IO_Value << 1);
                        }
                    }
                    ID = 0;

                    while (ID < IO_Para_Def.MotorIO_MaxNums)
                    {
                        IO_Value = Rec_DataList[StartID++];
                        IO_Value = (byte)(IO_Value << 1);
                        IO_Para.Motor_IO_State[ID].HS = ((IO_Value & 0x80) == 0x80) ? (byte)1 : (byte)0;
                        IO_Value = (byte)(IO_Value << 1);
                        IO_Para.Motor_IO_State[ID].PS = ((IO_Value & 0x80) == 0x80) ? (byte)1 : (byte)0;
                        IO_Value = (byte)(IO_Value << 1);
                        IO_Para.Motor_IO_State[ID].NS = ((IO_Value & 0x80) == 0x80) ? (byte)1 : (byte)0;
                        IO_Value = (byte)(IO_Value << 1);
                        IO_Para.Motor_IO_State[ID].RP = ((IO_Value & 0x80) == 0x80) ? (byte)1 : (byte)0;
                        IO_Value = (byte)(IO_Value << 1);
                        IO_Para.Motor_IO_State[ID].Index = ((IO_Value & 0x80) == 0x80) ? (byte)1 : (byte)0;
                        IO_Value = (byte)(IO_Value << 1);
                        IO_Para.Motor_IO_State[ID].ARM = ((IO_Value & 0x80) == 0x80) ? (byte)1 : (byte)0;
                        ID++;
                    }
                    break;
            }
        }

        /// <summary>
        /// Decodes a position reply. Byte 1 says whether pulse or encoder positions follow and in
        /// which width, and then one value follows per axis below both Card_Info.Motor_Nums and
        /// MotorList.Length. The type comes from the reply, not from the argument given to
        /// Get_AxPos, and with Motor_Nums still 0 nothing is read.
        /// </summary>
        private void Update_Pos_Process(byte[] Rec_DataList)
        {
            int StartID = 1;
            int i = 0;
            short pos16 = 0;

            byte Read_Pos_Type = Rec_DataList[StartID++];
            for (i = 0; i < this.Card_Info.Motor_Nums && i < this.MotorList.Length; i++)
            {
                // A type byte with no case here leaves every position unchanged.
                switch (Read_Pos_Type)
                {
                    case (byte)CMDAssi_Enum.CMD_Get_Pluse_Pos_Int16:
                        // 16-bit values are read into a short and then widened, so an all-ones
                        // value becomes −1 rather than 65535.
                        DataOperation.Update_int16(Rec_DataList, ref StartID, ref pos16);
                        this.MotorList[i].Pos_Para.Current_Pos = pos16;
                        break;

                    case (byte)CMDAssi_Enum.CMD_Get_Pluse_Pos_Int24:
                        DataOperation.Update_int24(Rec_DataList, ref StartID, ref this.MotorList[i].Pos_Para.Current_Pos);
                        break;

                    case (byte)CMDAssi_Enum.CMD_Get_Pluse_Pos_Int32:
                        DataOperation.Update_int32(Rec_DataList, ref StartID, ref this.MotorList[i].Pos_Para.Current_Pos);
                        break;

                    case (byte)CMDAssi_Enum.CMD_Get_Encode_Pos_Int16:
                        DataOperation.Update_int16(Rec_DataList, ref StartID, ref pos16);
                        this.MotorList[i].Encode_Para.Encode_Pos = pos16;
                        break;

                    case (byte)CMDAssi_Enum.CMD_Get_Encode_Pos_Int24:
                        DataOperation.Update_int24(Rec_DataList, ref StartID, ref this.MotorList[i].Encode_Para.Encode_Pos);
                        break;

                    case (byte)CMDAssi_Enum.CMD_Get_Encode_Pos_Int32:
                        DataOperation.Update_int32(Rec_DataList, ref StartID, ref this.MotorList[i].Encode_Para.Encode_Pos);
                        break;
                }
            }
        }

        /// <summary>
        /// The scale factors here (1,000,000, 10,000 and 100,000) must equal the ones in
        /// Load_PT1_Motion. Otherwise a value read back differs from the value written. The field
        /// order is also the wire order.
        /// </summary>
        private void Update_PT1_Motion(byte[] Rec_DataList, ref Motor_Para_Def M, ref int Start_ID)
        {
            // Works on a local copy of the offset and writes it back at the end, so the caller's
            // offset ends just past this block. Every Update_* and Load_* helper below follows the
            // same pattern.
            int StartID = Start_ID;
            int i = 0;

            DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.PT1_Motion.Load, ConstDefine.Float_Init32_COE_H);
            DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.PT1_Motion.Tmax, ConstDefine.Float_Init32_COE_H);
            DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.PT1_Motion.D, ConstDefine.Float_Init32_COE_H);
            DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.PT1_Motion.LeadRange, ConstDefine.Float_Init32_COE_H);
            DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.PT1_Motion.PLSperRound, ConstDefine.Float_Init32_COE_L);
            DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.PT1_Motion.Vo, ConstDefine.Float_Init32_COE_M);
            DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.PT1_Motion.Vmax, ConstDefine.Float_Init32_COE_M);
            // VTList_Length speed–torque pairs follow, speed first, in the order Load_PT1_Motion
            // writes them.
            for (i = 0; i < ConstDefine.DataLength.VTList_Length; i++)
            {
                DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.PT1_Motion.VTList[i].V, ConstDefine.Float_Init32_COE_M);
                DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.PT1_Motion.VTList[i].T, ConstDefine.Float_Init32_COE_H);
            }
            Start_ID = StartID;
        }

        /// <summary>
        /// Fills only table ID of PT2_Motion.VDList; Update_Para_Process read that index from the
        /// reply and checked its range. Each of the VD_Element_Length elements carries the
        /// acceleration time, deceleration time, three speeds and a distance, in that order,
        /// matching Load_PT2_Motion.
        /// </summary>
        private void Update_PT2_Motion(byte[] Rec_DataList, ref Motor_Para_Def M, byte ID, ref int Start_ID)
        {
            int StartID = Start_ID;
            int i = 0;

            for (i = 0; i < ConstDefine.DataLength.VD_Element_Length; i++)
            {
                DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.PT2_Motion.VDList[ID].V_Para[i].AccTime, ConstDefine.Float_Init32_COE_L);
                DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.PT2_Motion.VDList[ID].V_Para[i].DeAccTime, ConstDefine.Float_Init32_COE_L);
                DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.PT2_Motion.VDList[ID].V_Para[i].Vo, ConstDefine.Float_Init32_COE_M);
                DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.PT2_Motion.VDList[ID].V_Para[i].Vmax, ConstDefine.Float_Init32_COE_M);
                DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.PT2_Motion.VDList[ID].V_Para[i].Vf, ConstDefine.Float_Init32_COE_M);
                DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.PT2_Motion.VDList[ID].Dis[i], ConstDefine.Float_Init32_COE_H);
            }
            Start_ID = StartID;
        }

        /// <summary>
        /// Decodes the single profile RT_PT_V in the five-field order also used for jog and home
        /// profiles: the two times, then Vo, Vmax and Vf.
        /// </summary>
        private void Update_PT3_Motion(byte[] Rec_DataList, ref Motor_Para_Def M, ref int Start_ID)
        {
            int StartID = Start_ID;

            DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.PT3_Motion.RT_PT_V.AccTime, ConstDefine.Float_Init32_COE_L);
            DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.PT3_Motion.RT_PT_V.DeAccTime, ConstDefine.Float_Init32_COE_L);
            DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.PT3_Motion.RT_PT_V.Vo, ConstDefine.Float_Init32_COE_M);
            DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.PT3_Motion.RT_PT_V.Vmax, ConstDefine.Float_Init32_COE_M);
            DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.PT3_Motion.RT_PT_V.Vf, ConstDefine.Float_Init32_COE_M);
            Start_ID = StartID;
        }

        /// <summary>
        /// Reads JogVList_Length profiles back to back, five values each. Times use the low scale
        /// factor and speeds the middle one, as Load_Jog_Para writes them.
        /// </summary>
        private void Update_Jog_Para(byte[] Rec_DataList, ref Motor_Para_Def M, ref int Start_ID)
        {
            int StartID = Start_ID;
            int i = 0;

            for (i = 0; i < ConstDefine.DataLength.JogVList_Length; i++)
            {
                DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.JogVList[i].AccTime, ConstDefine.Float_Init32_COE_L);
                DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.JogVList[i].DeAccTime, ConstDefine.Float_Init32_COE_L);
                DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.JogVList[i].Vo, ConstDefine.Float_Init32_COE_M);
                DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.JogVList[i].Vmax, ConstDefine.Float_Init32_COE_M);
                DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.JogVList[i].Vf, ConstDefine.Float_Init32_COE_M);
            }
            Start_ID = StartID;
        }

        /// <summary>
        /// Same layout as Update_Jog_Para, applied to the HomeVList_Length entries of HomeVList.
        /// </summary>
        private void Update_Home_Para(byte[] Rec_DataList, ref Motor_Para_Def M, ref int Start_ID)
        {
            int StartID = Start_ID;
            int i = 0;

            for (i = 0; i < ConstDefine.DataLength.HomeVList_Length; i++)
            {
                DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.HomeVList[i].AccTime, ConstDefine.Float_Init32_COE_L);
                DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.HomeVList[i].DeAccTime, ConstDefine.Float_Init32_COE_L);
                DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.HomeVList[i].Vo, ConstDefine.Float_Init32_COE_M);
                DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.HomeVList[i].Vmax, ConstDefine.Float_Init32_COE_M);
                DataOperation.Update_FloatFromInt32(Rec_DataList, ref StartID, ref M.HomeVList[i].Vf, ConstDefine.Float_Init32_COE_M);
            }
            Start_ID = StartID;
        }

        /// <summary>
        /// Field order and widths must mirror Load_Default_Para exactly: 12 single bytes, u16,
        /// byte, u16, 3 bytes, then two int32 values. That is 29 bytes.
        /// </summary>
        private void Update_Default_Para(byte[] Rec_DataList, ref Motor_Para_Def M, ref int Start_ID)
        {
            int StartID = Start_ID;

            M.Flag.RP_EN = Rec_DataList[StartID++];
            M.Flag.ARM_EN = Rec_DataList[StartID++];
            M.Flag.HOME_Index_EN = Rec_DataList[StartID++];
            M.Flag.SFS_Check_EN = Rec_DataList[StartID++];
            M.Flag.TMC_EN = Rec_DataList[StartID++];
            M.Flag.Encode_EN = Rec_DataList[StartID++];
            M.Flag.Home_Index_TRIG_EN = Rec_DataList[StartID++];
            M.Flag.Limit_Pos_Check_EN = Rec_DataList[StartID++];
            M.Default_Dir = Rec_DataList[StartID++];
            M.PT_Mode = Rec_DataList[StartID++];
            M.TMC_Para.Static_Current = Rec_DataList[StartID++];
            M.TMC_Para.Runing_Current = Rec_DataList[StartID++];

            DataOperation.Update_u16(Rec_DataList, ref StartID, ref M.Encode_Para.Encode_Line_Nums);
            M.TMC_Para.Subdivision = Rec_DataList[StartID++];
            DataOperation.Update_u16(Rec_DataList, ref StartID, ref M.PlusePerRound);

            M.Drive_Mode = Rec_DataList[StartID++];
            M.Cur_PT2_Velocity_Rank = Rec_DataList[StartID++];
            M.Encode_Para.Encode_Max_Offset = Rec_DataList[StartID++];

            DataOperation.Update_int32(Rec_DataList, ref StartID, ref M.Pos_Para.Home_Index_Pos);
            DataOperation.Update_int32(Rec_DataList, ref StartID, ref M.Pos_Para.Home_Offset_Pos);

            Start_ID = StartID;
        }

        /// <summary>
        /// Fills the five card-wide bytes of this instance rather than anything in the motor
        /// record. Update_Para_Process still drops the reply if its axis byte is out of range.
        /// </summary>
        private void Update_Global_Para(byte[] Rec_DataList, ref Motor_Para_Def M, ref int Start_ID)
        {
            int StartID = Start_ID;

            this.Overall_Speed_Rate = Rec_DataList[StartID++];
            this.Home_Sign_Sort = Rec_DataList[StartID++];
            this.Home_Sign_EN = Rec_DataList[StartID++];
            this.Check_Save_Sign_EN = Rec_DataList[StartID++];
            this.SearchIndeState = Rec_DataList[StartID++];

            Start_ID = StartID;
        }

        /// <summary>
        /// Reads Max_Pos then Min_Pos, the order Load_Limit_Pos writes them in.
        /// </summary>
        private void Update_Limit_Pos(byte[] Rec_DataList, ref Motor_Para_Def M, ref int Start_ID)
        {
            int StartID = Start_ID;
            DataOperation.Update_int32(Rec_DataList, ref StartID, ref M.Pos_Para.Max_Pos);
            DataOperation.Update_int32(Rec_DataList, ref StartID, ref M.Pos_Para.Min_Pos);
            Start_ID = StartID;
        }

        /// <summary>
        /// Reads the single speed-rate byte of the axis that Update_Para_Process selected.
        /// </summary>
        private void Update_1_PT_Speed_Rate(byte[] Rec_DataList, ref Motor_Para_Def M, ref int Start_ID)
        {
            int StartID = Start_ID;

            M.PT_Speed_Rate = Rec_DataList[StartID++];

            Start_ID = StartID;
        }

        /// <summary>
        /// ID is a count here, taken from the axis byte of the reply, and one byte per axis
        /// follows. Counts above MotorList.Length are cut off, and any bytes meant for the extra
        /// axes are left unread.
        /// </summary>
        private void Update_All_PT_Speed_Rate(byte[] Rec_DataList, byte ID, ref int Start_ID)
        {
            int StartID = Start_ID;
            int i = 0;

            for (i = 0; i < ID && i < this.MotorList.Length; i++)
            {
                this.MotorList[i].PT_Speed_Rate = Rec_DataList[StartID++];
            }
            Start_ID = StartID;
        }
        /// <summary>
        /// Decodes the light block: one flag byte, the mode, three big-endian duty words and a
        /// 32-bit frequency, mirroring Load_ADJ_Light_Para.
        /// </summary>
        private void Update_ADJ_Light_Para(byte[] Rec_DataList, ref int Start_ID)
        {
            int StartID = Start_ID;
            byte Temp = 0;

            Temp = Rec_DataList[StartID++];
            // Bits 0–2 enable channels 0–2 and bits 3–5 set their directions. Example: 0x0D
            // enables channels 0 and 2 and sets Dir[0].
            this.Adjust_Light_Para.CH_EN[0] = (byte)(Temp & 1);
            this.Adjust_Light_Para.CH_EN[1] = (byte)((Temp >> 1) & 1);
            this.Adjust_Light_Para.CH_EN[2] = (byte)((Temp >> 2) & 1);
            this.Adjust_Light_Para.Dir[0] = (byte)((Temp >> 3) & 1);
            this.Adjust_Light_Para.Dir[1] = (byte)((Temp >> 4) & 1);
            this.Adjust_Light_Para.Dir[2] = (byte)((Temp >> 5) & 1);
            this.Adjust_Light_Para.Mode = Rec_DataList[StartID++];

            // Duty arrives in ten-thousandths: bytes 0x13 0x88 make 5000, which gives a duty of
            // 0.5.
            this.Adjust_Light_Para.CH_Duty[0] = ((Rec_DataList[StartID] * 0x100) + Rec_DataList[StartID + 1]) / 10000f;
            StartID += 2;
            this.Adjust_Light_Para.CH_Duty[1] = ((Rec_DataList[StartID] * 0x100) + Rec_DataList[StartID + 1]) / 10000f;
            StartID += 2;
            this.Adjust_Light_Para.CH_Duty[2] = ((Rec_DataList[StartID] * 0x100) + Rec_DataList[StartID + 1]) / 10000f;
            StartID += 2;

            // The frequency arrives with its most significant byte first.
            this.Adjust_Light_Para.CH_FRQ = Convert.ToUInt64(((Rec_DataList[StartID] * 0x1000000) + (Rec_DataList[StartID + 1] * 0x10000)) + ((Rec_DataList[StartID + 2] * 0x100) + Rec_DataList[StartID + 3]));
            StartID += 4;

            Start_ID = StartID;
        }

        /// <summary>
        /// Dispatches a parameter reply on its echoed type byte. Byte 1 is the type and byte 2 the
        /// axis; only for PT2 does a table index follow at byte 3, and the data block starts right
        /// after these. For the all-axes speed-rate type the axis byte is a count, and the light
        /// type does not use it, so those two types skip the axis range check.
        /// </summary>
        private void Update_Para_Process(byte[] Rec_DataList)
        {
            int StartID = 1;

            byte Para_Type = Rec_DataList[StartID++];
            byte Axis_ID = Rec_DataList[StartID++];
            byte ID = 0;
            if (Para_Type == (byte)CMDAssi_Enum.CMD_Para_PT2_Motion)
            {
                ID = Rec_DataList[StartID++];
            }

            // A reply naming an axis outside MotorList is dropped whole, so no record is left half
            // updated.
            if (Para_Type != (byte)CMDAssi_Enum.CMD_Para_ALL_PT_Speed_Rate && Para_Type != (byte)CMDAssi_Enum.CMD_Para_ADJ_Light_Para && Axis_ID >= this.MotorList.Length)
            {
                return;
            }
            // A PT2 table index outside VDList is dropped for the same reason.
            if (Para_Type == (byte)CMDAssi_Enum.CMD_Para_PT2_Motion && ID >= this.MotorList[Axis_ID].PT2_Motion.VDList.Length)
            {
                return;
            }

            // A type with no case here leaves all state as it was.
            switch (Para_Type)
            {
                case (byte)CMDAssi_Enum.CMD_Para_PT1_Motion:
                    Update_PT1_Motion(Rec_DataList, ref this.MotorList[Axis_ID], ref StartID);
                    break;

                case (byte)CMDAssi_Enum.CMD_Para_PT2_Motion:
                    Update_PT2_Motion(Rec_DataList, ref this.MotorList[Axis_ID], ID, ref StartID);
                    break;

                case (byte)CMDAssi_Enum.CMD_Para_PT3_Motion:
                    Update_PT3_Motion(Rec_DataList, ref this.MotorList[Axis_ID], ref StartID);
                    break;

                case (byte)CMDAssi_Enum.CMD_Para_Jog:
                    Update_Jog_Para(Rec_DataList, ref this.MotorList[Axis_ID], ref StartID);
                    break;

                case (byte)CMDAssi_Enum.CMD_Para_Home:
                    Update_Home_Para(Rec_DataList, ref this.MotorList[Axis_ID], ref StartID);
                    break;

                case (byte)CMDAssi_Enum.CMD_Para_Default:
                    Update_Default_Para(Rec_DataList, ref this.MotorList[Axis_ID], ref StartID);
                    break;

                case (byte)CMDAssi_Enum.CMD_Para_ALL_PT_Speed_Rate:
                    Update_All_PT_Speed_Rate(Rec_DataList, Axis_ID, ref StartID);
                    break;

                case (byte)CMDAssi_Enum.CMD_Para_1_PT_Speed_Rate:
                    Update_1_PT_Speed_Rate(Rec_DataList, ref this.MotorList[Axis_ID], ref StartID);
                    break;

                case (byte)CMDAssi_Enum.CMD_Para_Global_Para:
                    Update_Global_Para(Rec_DataList, ref this.MotorList[Axis_ID], ref StartID);
                    break;

                case (byte)CMDAssi_Enum.CMD_Para_Limit_Pos:
                    Update_Limit_Pos(Rec_DataList, ref this.MotorList[Axis_ID], ref StartID);
                    break;

                case (byte)CMDAssi_Enum.CMD_Para_ADJ_Light_Para:
                    Update_ADJ_Light_Para(Rec_DataList, ref StartID);
                    break;
            }
        }

        /// <summary>
        /// Maps an alarm bitfield onto per-axis flags, with bits numbered from the least
        /// significant bit of the byte at StartID. The flag for axis i sits at its type's offset
        /// plus i, in byte StartID + (offset + i) / 8 at bit (offset + i) % 8. Example: the LP flag
        /// of axis 3 is bit 13, which is byte StartID + 1, bit 5; the single SFS flag at 51 is byte
        /// StartID + 6, bit 3.
        /// </summary>
        public static void Update_Alarm_Info_Para(byte[] Rec_DataList, ref Alarm_Para_Def ARM_Para, ref int StartID)
        {
            int i = 0;
            int Byte_ID = 0;
            int Bit_ID = 0;

            for (i = 0; i < ConstDefine.DataLength.Max_Axis_Nums; i++)
            {
                Byte_ID = StartID + ((Alarm_Type_Start_ID.ARM_Type_SERV_ARM + i) / 8);
                Bit_ID = (Alarm_Type_Start_ID.ARM_Type_SERV_ARM + i) % 8;
                ARM_Para.SERV_ARM[i] = (byte)((Rec_DataList[Byte_ID] >> Bit_ID) & 1);

                Byte_ID = StartID + ((Alarm_Type_Start_ID.ARM_Type_LP + i) / 8);
                Bit_ID = (Alarm_Type_Start_ID.ARM_Type_LP + i) % 8;
                ARM_Para.LP_ARM[i] = (byte)((Rec_DataList[Byte_ID] >> Bit_ID) & 1);

                Byte_ID = StartID + ((Alarm_Type_Start_ID.ARM_Type_NP + i) / 8);
                Bit_ID = (Alarm_Type_Start_ID.ARM_Type_NP + i) % 8;
                ARM_Para.NP_ARM[i] = (byte)((Rec_DataList[Byte_ID] >> Bit_ID) & 1);

                Byte_ID = StartID + ((Alarm_Type_Start_ID.ARM_Type_OD + i) / 8);
                Bit_ID = (Alarm_Type_Start_ID.ARM_Type_OD + i) % 8;
                ARM_Para.OD_ARM[i] = (byte)((Rec_DataList[Byte_ID] >> Bit_ID) & 1);

                Byte_ID = StartID + ((Alarm_Type_Start_ID.ARM_Type_INP_OT + i) / 8);
                Bit_ID = (Alarm_Type_Start_ID.ARM_Type_INP_OT + i) % 8;
                ARM_Para.INP_OT_ARM[i] = (byte)((Rec_DataList[Byte_ID] >> Bit_ID) & 1);


                Byte_ID = StartID + ((Alarm_Type_Start_ID.ARM_Type_Home_Sign_OT + i) / 8);
                Bit_ID = (Alarm_Type_Start_ID.ARM_Type_Home_Sign_OT + i) % 8;
                ARM_Para.Home_Sign_OT_ARM[i] = (byte)((Rec_DataList[Byte_ID] >> Bit_ID) & 1);

                Byte_ID = StartID + ((Alarm_Type_Start_ID.ARM_Type_Home_Index_OT + i) / 8);
                Bit_ID = (Alarm_Type_Start_ID.ARM_Type_Home_Index_OT + i) % 8;
                ARM_Para.Home_Index_OT_ARM[i] = (byte)((Rec_DataList[Byte_ID] >> Bit_ID) & 1);
            }

            Byte_ID = StartID + Alarm_Type_Start_ID.ARM_Type_SFS / 8;
            Bit_ID = Alarm_Type_Start_ID.ARM_Type_SFS % 8;
            ARM_Para.SFS_ARM = (byte)((Rec_DataList[Byte_ID] >> Bit_ID) & 1);

            // ContentList is replaced rather than appended to, so it reflects this frame alone.
            ARM_Para.ContentList = Get_Alarm_Info_List(ARM_Para);
        }

        /// <summary>
        /// Builds one message per raised flag, going axis by axis through the seven per-axis arrays
        /// in the order checked below, then SFS_ARM last. Axis numbers in the text are i + 1. Only
        /// flags equal to 1 count, so with none raised the list is empty.
        /// </summary>
        public static List<string> Get_Alarm_Info_List(Alarm_Para_Def ARM_Para)
        {
            List<string> lst = new List<string>();

            for (int i = 0; i < ConstDefine.DataLength.Max_Axis_Nums; i++)
            {
                if (ARM_Para.SERV_ARM[i] == 1)
                    lst.Add("轴" + (i + 1).ToString() + "伺服报警");
                if (ARM_Para.LP_ARM[i] == 1)
                    lst.Add("轴" + (i + 1).ToString() + "正限位");
                if (ARM_Para.NP_ARM[i] == 1)
                    lst.Add("轴" + (i + 1).ToString() + "负限位");
                if (ARM_Para.OD_ARM[i] == 1)
                    lst.Add("轴" + (i + 1).ToString() + "超出极限位置");
                if (ARM_Para.INP_OT_ARM[i] == 1)
                    lst.Add("轴" + (i + 1).ToString() + "到位信号超时");
                if (ARM_Para.Home_Sign_OT_ARM[i] == 1)
                    lst.Add("轴" + (i + 1).ToString() + "回零超时,找不到机械零点");
                if (ARM_Para.Home_Index_OT_ARM[i] == 1)
                    lst.Add("轴" + (i + 1).ToString() + "回零超时,找不到电机零点");
            }

            if (ARM_Para.SFS_ARM == 1)
                lst.Add("安全信号报警");

            return lst;
        }
        /// <summary>
        /// Decodes the trigger block in this order: Mode, SearchIndeEnable, a 16-bit DelayValue,
        /// ListCount, ListCount positions, CurID, SearchIndeSuccessFlag and EncodePos. Every
        /// announced position is consumed even past PosList.Length, so the fields after the list
        /// stay at the right offsets; only the positions that fit are stored.
        /// </summary>
        private void Update_TRIG_Para(byte[] Rec_DataList, ref int StartID)
        {
            int ID = StartID;

            DataOperation.Update_u8(Rec_DataList, ref ID, ref TRIG_Para.Mode);
            DataOperation.Update_u8(Rec_DataList, ref ID, ref TRIG_Para.SearchIndeEnable);
            DataOperation.Update_u16(Rec_DataList, ref ID, ref TRIG_Para.DelayValue);
            DataOperation.Update_u8(Rec_DataList, ref ID, ref TRIG_Para.ListCount);
            // ListCount has just been read from the reply, so the reply's own count sets how many
            // positions this loop reads.
            for (int i = 0; i < TRIG_Para.ListCount; i++)
            {
                int pos = 0;
                DataOperation.Update_int32(Rec_DataList, ref ID, ref pos);
                if (i < TRIG_Para.PosList.Length)
                    TRIG_Para.PosList[i] = pos;

            }
            DataOperation.Update_u8(Rec_DataList, ref ID, ref TRIG_Para.CurID);
            DataOperation.Update_u8(Rec_DataList, ref ID, ref TRIG_Para.SearchIndeSuccessFlag);
            DataOperation.Update_int32(Rec_DataList, ref ID, ref TRIG_Para.EncodePos);

            StartID = ID;
        }
        /// <summary>
        /// Writes card info in the order Update_Card_Info reads it, without the leading Card_ID
        /// byte, which SendData passes to the transport separately. Port 8087 goes out as 0x1F,
        /// 0x97, and each chip word goes out most significant byte first.
        /// </summary>
        private void Load_Card_Info_Process(byte[] TXD_DataList, Card_Info_Def Card_Info, ref int Start_ID)
        {
            int StartID = Start_ID;
            int i = 0;

            for (i = 0; i < ConstDefine.DataLength.Client_ID_List_Length; i++)
            {
                TXD_DataList[StartID++] = Card_Info.Client_ID_List[i];
            }
            for (i = 0; i < ConstDefine.DataLength.Server_ID_List_Length; i++)
            {
                TXD_DataList[StartID++] = Card_Info.Server_ID_List[i];
            }
            TXD_DataList[StartID++] = (byte)((Card_Info.Port_ID >> 8) & 0xff);
            TXD_DataList[StartID++] = (byte)(Card_Info.Port_ID & 0xff);

            for (i = 0; i < ConstDefine.DataLength.RevisedData_Length; i++)
            {
                TXD_DataList[StartID++] = (byte)Card_Info.RevisedData[i];
            }
            for (i = 0; i < ConstDefine.DataLength.Version_Length; i++)
            {
                TXD_DataList[StartID++] = (byte)Card_Info.Version[i];
            }

            for (i = 0; i < ConstDefine.DataLength.ChipUniqueID_Length; i++)
            {
                TXD_DataList[StartID++] = (byte)((Card_Info.ChipUniqueID[i] >> 24) & 0xff);
                TXD_DataList[StartID++] = (byte)((Card_Info.ChipUniqueID[i] >> 16) & 0xff);
                TXD_DataList[StartID++] = (byte)((Card_Info.ChipUniqueID[i] >> 8) & 0xff);
                TXD_DataList[StartID++] = (byte)(Card_Info.ChipUniqueID[i] & 0xff);
            }
            for (i = 0; i < ConstDefine.DataLength.MachineUniqueID_Length; i++)
            {
                TXD_DataList[StartID++] = Card_Info.MachineUniqueID[i];
            }
            TXD_DataList[StartID++] = Card_Info.InputIO_Nums;
            TXD_DataList[StartID++] = Card_Info.OutputIO_Nums;
            TXD_DataList[StartID++] = Card_Info.Motor_Nums;
            TXD_DataList[StartID++] = Card_Info.ADJ_Light_Nums;
            TXD_DataList[StartID++] = Card_Info.IncludePCBBoardFlag;
            TXD_DataList[StartID++] = Card_Info.IncludeFlyingBoardFlag;

            Start_ID = StartID;
        }

        /// <summary>
        /// Packs OutputIO_State into 12 bytes of eight points each. Each point enters at bit 7 and
        /// is shifted right until the byte is full, so point 0 ends at bit 0 and point 7 at bit 7,
        /// the reverse of the order Update_Read_IO_State reads. Example: states 1,0,0,0,0,0,0,1
        /// give 0x81, and 1,0,0,0,0,0,0,0 give 0x01.
        /// </summary>
        private void Load_Set_IO_State(byte[] TXD_DataList, ref int Start_ID)
        {
            int StartID = Start_ID;
            int i = 0;
            int ID = 0;
            byte IO_Val = 0;

            while (ID < IO_Para_Def.OutputIO_MaxNums)
            {
                IO_Val = 0;
                for (i = 0; i < 8; i++)
                {
                    // The shift and the byte cast keep only bit 0 of each state, so a stored 2 is
                    // sent as 0 and a 3 as 1.
                    IO_Val |= (byte)(this.IO_Para.OutputIO_State[ID++] << 7);

                    if (i != 7)
                    {
                        IO_Val >>= 1;
                    }
                }
                TXD_DataList[StartID++] = IO_Val;
            }

            Start_ID = StartID;
        }

        /// <summary>
        /// Encodes PT1 in the same order and with the same scale factors as Update_PT1_Motion, so
        /// any change has to be made to both.
        /// </summary>
        private void Load_PT1_Motion(byte[] TXD_DataList, Motor_Para_Def M, ref int Start_ID)
        {
            int StartID = Start_ID;
            int i = 0;

            DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.PT1_Motion.Load, ConstDefine.Float_Init32_COE_H);
            DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.PT1_Motion.Tmax, ConstDefine.Float_Init32_COE_H);
            DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.PT1_Motion.D, ConstDefine.Float_Init32_COE_H);
            DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.PT1_Motion.LeadRange, ConstDefine.Float_Init32_COE_H);
            DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.PT1_Motion.PLSperRound, ConstDefine.Float_Init32_COE_L);
            DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.PT1_Motion.Vo, ConstDefine.Float_Init32_COE_M);
            DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.PT1_Motion.Vmax, ConstDefine.Float_Init32_COE_M);
            for (i = 0; i < ConstDefine.DataLength.VTList_Length; i++)
            {
                DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.PT1_Motion.VTList[i].V, ConstDefine.Float_Init32_COE_M);
                DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.PT1_Motion.VTList[i].T, ConstDefine.Float_Init32_COE_H);
            }
            Start_ID = StartID;
        }

        /// <summary>
        /// Unlike the other encoders, this one writes its table index byte first. Get_AxParm writes
        /// that byte itself, so both request forms carry the index right after the axis byte. ID
        /// indexes VDList directly and must be below its length.
        /// </summary>
        private void Load_PT2_Motion(byte[] TXD_DataList, Motor_Para_Def M, byte ID, ref int Start_ID)
        {
            int StartID = Start_ID;
            int i = 0;

            TXD_DataList[StartID++] = ID;

            for (i = 0; i < ConstDefine.DataLength.VD_Element_Length; i++)
            {
                DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.PT2_Motion.VDList[ID].V_Para[i].AccTime, ConstDefine.Float_Init32_COE_L);
                DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.PT2_Motion.VDList[ID].V_Para[i].DeAccTime, ConstDefine.Float_Init32_COE_L);
                DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.PT2_Motion.VDList[ID].V_Para[i].Vo, ConstDefine.Float_Init32_COE_M);
                DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.PT2_Motion.VDList[ID].V_Para[i].Vmax, ConstDefine.Float_Init32_COE_M);
                DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.PT2_Motion.VDList[ID].V_Para[i].Vf, ConstDefine.Float_Init32_COE_M);
                DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.PT2_Motion.VDList[ID].Dis[i], ConstDefine.Float_Init32_COE_H);
            }
            Start_ID = StartID;
        }

        /// <summary>
        /// Mirror of Update_PT3_Motion.
        /// </summary>
        private void Load_PT3_Motion(byte[] TXD_DataList, Motor_Para_Def M, ref int Start_ID)
        {
            int StartID = Start_ID;

            DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.PT3_Motion.RT_PT_V.AccTime, ConstDefine.Float_Init32_COE_L);
            DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.PT3_Motion.RT_PT_V.DeAccTime, ConstDefine.Float_Init32_COE_L);
            DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.PT3_Motion.RT_PT_V.Vo, ConstDefine.Float_Init32_COE_M);
            DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.PT3_Motion.RT_PT_V.Vmax, ConstDefine.Float_Init32_COE_M);
            DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.PT3_Motion.RT_PT_V.Vf, ConstDefine.Float_Init32_COE_M);

            Start_ID = StartID;
        }

        /// <summary>
        /// Mirror of Update_Jog_Para.
        /// </summary>
        private void Load_Jog_Para(byte[] TXD_DataList, Motor_Para_Def M, ref int Start_ID)
        {
            int StartID = Start_ID;
            int i = 0;

            for (i = 0; i < ConstDefine.DataLength.JogVList_Length; i++)
            {
                DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.JogVList[i].AccTime, ConstDefine.Float_Init32_COE_L);
                DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.JogVList[i].DeAccTime, ConstDefine.Float_Init32_COE_L);
                DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.JogVList[i].Vo, ConstDefine.Float_Init32_COE_M);
                DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.JogVList[i].Vmax, ConstDefine.Float_Init32_COE_M);
                DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.JogVList[i].Vf, ConstDefine.Float_Init32_COE_M);
            }
            Start_ID = StartID;
        }

        /// <summary>
        /// Mirror of Update_Home_Para.
        /// </summary>
        private void Load_Home_Para(byte[] TXD_DataList, Motor_Para_Def M, ref int Start_ID)
        {
            int StartID = Start_ID;
            int i = 0;

            for (i = 0; i < ConstDefine.DataLength.HomeVList_Length; i++)
            {
                DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.HomeVList[i].AccTime, ConstDefine.Float_Init32_COE_L);
                DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.HomeVList[i].DeAccTime, ConstDefine.Float_Init32_COE_L);
                DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.HomeVList[i].Vo, ConstDefine.Float_Init32_COE_M);
                DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.HomeVList[i].Vmax, ConstDefine.Float_Init32_COE_M);
                DataOperation.Load_Buf_FloatToInt32(TXD_DataList, ref StartID, M.HomeVList[i].Vf, ConstDefine.Float_Init32_COE_M);
            }
            Start_ID = StartID;
        }

        /// <summary>
        /// Mirror of Update_Default_Para; the layout given in that method's summary applies here
        /// field for field.
        /// </summary>
        private void Load_Default_Para(byte[] TXD_DataList, Motor_Para_Def M, ref int Start_ID)
        {
            int StartID = Start_ID;

            TXD_DataList[StartID++] = M.Flag.RP_EN;
            TXD_DataList[StartID++] = M.Flag.ARM_EN;
            TXD_DataList[StartID++] = M.Flag.HOME_Index_EN;
            TXD_DataList[StartID++] = M.Flag.SFS_Check_EN;
            TXD_DataList[StartID++] = M.Flag.TMC_EN;
            TXD_DataList[StartID++] = M.Flag.Encode_EN;
            TXD_DataList[StartID++] = M.Flag.Home_Index_TRIG_EN;
            TXD_DataList[StartID++] = M.Flag.Limit_Pos_Check_EN;
            TXD_DataList[StartID++] = M.Default_Dir;
            TXD_DataList[StartID++] = M.PT_Mode;
            TXD_DataList[StartID++] = M.TMC_Para.Static_Current;
            TXD_DataList[StartID++] = M.TMC_Para.Runing_Current;

            DataOperation.Load_Buf_u16(TXD_DataList, ref StartID, M.Encode_Para.Encode_Line_Nums);
            TXD_DataList[StartID++] = M.TMC_Para.Subdivision;
            DataOperation.Load_Buf_u16(TXD_DataList, ref StartID, M.PlusePerRound);

            TXD_DataList[StartID++] = M.Drive_Mode;
            TXD_DataList[StartID++] = M.Cur_PT2_Velocity_Rank;
            TXD_DataList[StartID++] = M.Encode_Para.Encode_Max_Offset;

            DataOperation.Load_Buf_int32(TXD_DataList, ref StartID, M.Pos_Para.Home_Index_Pos);
            DataOperation.Load_Buf_int32(TXD_DataList, ref StartID, M.Pos_Para.Home_Offset_Pos);

            Start_ID = StartID;
        }

        /// <summary>
        /// Writes the five card-wide bytes of this instance in the order Update_Global_Para reads
        /// them.
        /// </summary>
        private void Load_Global_Para(byte[] TXD_DataList, Motor_Para_Def M, ref int Start_ID)
        {
            int StartID = Start_ID;

            TXD_DataList[StartID++] = this.Overall_Speed_Rate;
            TXD_DataList[StartID++] = this.Home_Sign_Sort;
            TXD_DataList[StartID++] = this.Home_Sign_EN;
            TXD_DataList[StartID++] = this.Check_Save_Sign_EN;
            TXD_DataList[StartID++] = this.SearchIndeState;

            Start_ID = StartID;
        }

        /// <summary>
        /// Writes Max_Pos before Min_Pos, mirroring Update_Limit_Pos.
        /// </summary>
        private void Load_Limit_Pos(byte[] TXD_DataList, Motor_Para_Def M, ref int Start_ID)
        {
            int StartID = Start_ID;
            DataOperation.Load_Buf_int32(TXD_DataList, ref StartID, M.Pos_Para.Max_Pos);
            DataOperation.Load_Buf_int32(TXD_DataList, ref StartID, M.Pos_Para.Min_Pos);
            Start_ID = StartID;
        }

        /// <summary>
        /// One byte: the selected axis's PT_Speed_Rate.
        /// </summary>
        private void Load_1_PT_Speed_Rate(byte[] TXD_DataList, Motor_Para_Def M, ref int Start_ID)
        {
            int StartID = Start_ID;
            TXD_DataList[StartID++] = M.PT_Speed_Rate;
            Start_ID = StartID;
        }

        /// <summary>
        /// Writes one rate per axis for the smaller of Motor_List_Length and MotorList.Length.
        /// Load_Para_Process passes Card_Info.Motor_Nums as the count, while the decoder takes its
        /// count from the reply's axis byte.
        /// </summary>
        private void Load_All_PT_Speed_Rate(byte[] TXD_DataList, byte Motor_List_Length, ref int Start_ID)
        {
            int StartID = Start_ID;
            int i = 0;

            for (i = 0; i < Motor_List_Length && i < this.MotorList.Length; i++)
            {
                TXD_DataList[StartID++] = this.MotorList[i].PT_Speed_Rate;
            }

            Start_ID = StartID;
        }

        /// <summary>
        /// Inverse of Update_ADJ_Light_Para. The casts to ushort truncate, so a duty of 0.5 goes
        /// out as 5000 (0x13, 0x88). Only the low 32 bits of CH_FRQ are sent, most significant byte
        /// first.
        /// </summary>
        private void Load_ADJ_Light_Para(byte[] TXD_DataList, ref int Start_ID)
        {
            int StartID = Start_ID;
            byte Temp = 0;

            // CH_EN and Dir entries must be 0 or 1: they are ORed in unmasked, so a 2 in CH_EN[0]
            // would land on the bit of CH_EN[1].
            Temp = (byte)(this.Adjust_Light_Para.CH_EN[0] | (this.Adjust_Light_Para.CH_EN[1] << 1) | (this.Adjust_Light_Para.CH_EN[2] << 2)
                | (this.Adjust_Light_Para.Dir[0] << 3) | (this.Adjust_Light_Para.Dir[1] << 4) | (this.Adjust_Light_Para.Dir[2] << 5));
            TXD_DataList[StartID++] = Temp;

            TXD_DataList[StartID++] = this.Adjust_Light_Para.Mode;

            TXD_DataList[StartID++] = (byte)(((ushort)(this.Adjust_Light_Para.CH_Duty[0] * 10000)) >> 8);
            TXD_DataList[StartID++] = (byte)((ushort)(this.Adjust_Light_Para.CH_Duty[0] * 10000));

            TXD_DataList[StartID++] = (byte)(((ushort)(this.Adjust_Light_Para.CH_Duty[1] * 10000)) >> 8);
            TXD_DataList[StartID++] = (byte)((ushort)(this.Adjust_Light_Para.CH_Duty[1] * 10000));

            TXD_DataList[StartID++] = (byte)(((ushort)(this.Adjust_Light_Para.CH_Duty[2] * 10000)) >> 8);
            TXD_DataList[StartID++] = (byte)((ushort)(this.Adjust_Light_Para.CH_Duty[2] * 10000));

            TXD_DataList[StartID++] = (byte)(this.Adjust_Light_Para.CH_FRQ >> 24);
            TXD_DataList[StartID++] = (byte)(this.Adjust_Light_Para.CH_FRQ >> 16);
            TXD_DataList[StartID++] = (byte)(this.Adjust_Light_Para.CH_FRQ >> 8);
            TXD_DataList[StartID++] = (byte)this.Adjust_Light_Para.CH_FRQ;
            Start_ID = StartID;
        }
        /// <summary>
        /// Appends the payload for one parameter type after the three-byte header that Set_AxParm
        /// has written. Per-axis types index MotorList with Axis_ID directly, so callers keep it
        /// below MotorList.Length. The all-axes speed-rate type uses Card_Info.Motor_Nums instead,
        /// and the light type uses neither.
        /// </summary>
        private void Load_Para_Process(byte[] TXD_DataList, byte Para_Type, byte Axis_ID, byte ID, ref int StartID)
        {
            int Start_ID = StartID;

            switch (Para_Type)
            {
                case (byte)CMDAssi_Enum.CMD_Para_PT1_Motion:
                    Load_PT1_Motion(TXD_DataList, this.MotorList[Axis_ID], ref Start_ID);
                    break;

                case (byte)CMDAssi_Enum.CMD_Para_PT2_Motion:
                    Load_PT2_Motion(TXD_DataList, this.MotorList[Axis_ID], ID, ref Start_ID);
                    break;

                case (byte)CMDAssi_Enum.CMD_Para_PT3_Motion:
                    Load_PT3_Motion(TXD_DataList, this.MotorList[Axis_ID], ref Start_ID);
                    break;

                case (byte)CMDAssi_Enum.CMD_Para_Jog:
                    Load_Jog_Para(TXD_DataList, this.MotorList[Axis_ID], ref Start_ID);
                    break;

                case (byte)CMDAssi_Enum.CMD_Para_Home:
                    Load_Home_Para(TXD_DataList, this.MotorList[Axis_ID], ref Start_ID);
                    break;

                case (byte)CMDAssi_Enum.CMD_Para_Default:
                    Load_Default_Para(TXD_DataList, this.MotorList[Axis_ID], ref Start_ID);
                    break;

                case (byte)CMDAssi_Enum.CMD_Para_ALL_PT_Speed_Rate:
                    Load_All_PT_Speed_Rate(TXD_DataList, this.Card_Info.Motor_Nums, ref Start_ID);
                    break;

                case (byte)CMDAssi_Enum.CMD_Para_1_PT_Speed_Rate:
                    Load_1_PT_Speed_Rate(TXD_DataList, this.MotorList[Axis_ID], ref Start_ID);
                    break;

                case (byte)CMDAssi_Enum.CMD_Para_Global_Para:
                    Load_Global_Para(TXD_DataList, this.MotorList[Axis_ID], ref Start_ID);
                    break;

                case (byte)CMDAssi_Enum.CMD_Para_Limit_Pos:
                    Load_Limit_Pos(TXD_DataList, this.MotorList[Axis_ID], ref Start_ID);
                    break;

                case (byte)CMDAssi_Enum.CMD_Para_ADJ_Light_Para:
                    Load_ADJ_Light_Para(TXD_DataList, ref Start_ID);
                    break;

                // An unknown type returns before StartID is updated, so the frame goes out with
                // the header only.
                default:
                    return;
            }
            StartID = Start_ID;
        }
        /// <summary>
        /// Writes the settable part of the trigger block: Mode, SearchIndeEnable, DelayValue,
        /// ListCount and the positions. Keep ListCount within PosList.Length so the count byte
        /// matches the positions actually written. CurID, SearchIndeSuccessFlag and EncodePos are
        /// decoded by Update_TRIG_Para but not written here.
        /// </summary>
        private void Load_TRIG_Para(byte[] TXD_DataList, ref int StartID)
        {
            int start_ID = StartID;
            DataOperation.Load_Buf_u8(TXD_DataList, ref start_ID, this.TRIG_Para.Mode);
            DataOperation.Load_Buf_u8(TXD_DataList, ref start_ID, this.TRIG_Para.SearchIndeEnable);
            DataOperation.Load_Buf_u16(TXD_DataList, ref start_ID, this.TRIG_Para.DelayValue);
            DataOperation.Load_Buf_u8(TXD_DataList, ref start_ID, this.TRIG_Para.ListCount);
            for (int current = 0; current < TRIG_Para.ListCount && current < TRIG_Para.PosList.Length; current++)
            {
                DataOperation.Load_Buf_int32(TXD_DataList, ref start_ID, TRIG_Para.PosList[current]);
            }
            StartID = start_ID;
        }

        /// <summary>
        /// One-byte reset frame, sent without waiting and with zero retries; no reply is decoded.
        /// </summary>
        public MCResult Set_ResetCard()
        {
            byte Tx_Count = 0;
            byte[] TXD_DataList = new byte[ConstDefine.DataLength.MaxTxRxBufLength];
            TXD_DataList[Tx_Count++] = (byte)CMD_Enum.CMD_RST_Card;

            return SendData(TXD_DataList, Tx_Count, false, 0, 0);
        }

        /// <summary>
        /// Requests card info with up to five retries 10 ms apart and, on success, decodes RxdBytes
        /// into Card_Info. Afterwards Card_ID and Motor_Nums come from the card, which changes the
        /// address of later sends and how many axes the other commands cover.
        /// </summary>
        public MCResult Get_CardInfo()
        {
            byte Tx_Count = 0;
            byte[] TXD_DataList = new byte[ConstDefine.DataLength.MaxTxRxBufLength];
            TXD_DataList[Tx_Count++] = (byte)CMD_Enum.CMD_Get_Card_Info;

            MCResult Result = SendData(TXD_DataList, Tx_Count, true, 5, 10);
            if (Result.State)
                this.Update_Card_Info(this.RxdBytes, ref this.Card_Info);

            return Result;
        }

        /// <summary>
        /// Sends the local Card_Info as Load_Card_Info_Process lays it out. It goes to the Card_ID
        /// currently held, which is not part of the payload.
        /// </summary>
        public MCResult Set_CardInfo()
        {
            int Tx_Count = 0;
            byte[] TXD_DataList = new byte[ConstDefine.DataLength.MaxTxRxBufLength];

            TXD_DataList[Tx_Count++] = (byte)CMD_Enum.CMD_Set_Card_Info;
            this.Load_Card_Info_Process(TXD_DataList, this.Card_Info, ref Tx_Count);

            return this.SendData(TXD_DataList, Tx_Count, true, 5, 10);
        }

        /// <summary>
        /// Two-byte frame, the command plus a constant 1, sent with a single retry.
        /// </summary>
        public MCResult OpenCard()
        {
            int Tx_Count = 0;
            byte[] TXD_DataList = new byte[ConstDefine.DataLength.MaxTxRxBufLength];
            TXD_DataList[Tx_Count++] = (byte)CMD_Enum.CMD_Open_Card;
            TXD_DataList[Tx_Count++] = 1;
            return this.SendData(TXD_DataList, Tx_Count, true, 1, 10);
        }

        /// <summary>
        /// The type byte chooses pulse or encoder positions and their width. Update_Pos_Process
        /// then reads the type echoed at byte 1 of the reply to pick its decoder.
        /// </summary>
        public MCResult Get_AxPos(CMDAssi_Enum Get_Pos_Type)
        {
            byte Tx_Count = 0;
            byte[] TXD_DataList = new byte[ConstDefine.DataLength.MaxTxRxBufLength];
            TXD_DataList[Tx_Count++] = (byte)CMD_Enum.CMD_Get_Pos;
            TXD_DataList[Tx_Count++] = (byte)Get_Pos_Type;

            MCResult Result = this.SendData(TXD_DataList, Tx_Count, true, 5, 10);
            if (Result.State)
            {
                this.Update_Pos_Process(this.RxdBytes);
            }

            return Result;
        }

        /// <summary>
        /// Builds a 16-bit axis mask with bit i set when EN_List[i] is exactly 1, for axes below
        /// both Motor_Nums and EN_List.Length. Example: EN_List 1,0,1 with Motor_Nums of 3 or more
        /// gives mask 5. A null list returns an error without sending.
        /// </summary>
        public MCResult Set_ClrAxPos(CMDAssi_Enum Clear_Pos_Type, byte[] EN_List)
        {
            int Tx_Count = 0;
            int i = 0;
            ushort Axis_Ch = 0;

            if (EN_List == null)
                return MCResult.ERROR("EN_List 为空");

            for (i = 0; i < this.Card_Info.Motor_Nums && i < EN_List.Length; i++)
            {
                if (EN_List[i] == 1)
                {
                    Axis_Ch |= (ushort)(1 << i);
                }
            }

            Tx_Count = 0;
            byte[] TXD_DataList = new byte[ConstDefine.DataLength.MaxTxRxBufLength];
            TXD_DataList[Tx_Count++] = (byte)CMD_Enum.CMD_Clear_Pos;
            TXD_DataList[Tx_Count++] = (byte)Clear_Pos_Type;
            DataOperation.Load_Buf_u16(TXD_DataList, ref Tx_Count, Axis_Ch);
            return this.SendData(TXD_DataList, Tx_Count, true, 5, 10);

        }

        /// <summary>
        /// Local alarm state is reset only after the card accepts the command, so a failed send
        /// leaves the flags and messages in place.
        /// </summary>
        public MCResult ClearAlarm()
        {
            int Tx_Count = 0;
            byte[] TXD_DataList = new byte[ConstDefine.DataLength.MaxTxRxBufLength];
            TXD_DataList[Tx_Count++] = (byte)CMD_Enum.CMD_Clear_Alarm;

            MCResult Result = this.SendData(TXD_DataList, Tx_Count, true, 5, 10);
            if (Result.State) this.Alarm_Para.RST();
            return Result;
        }

        /// <summary>
        /// The axis byte is sent for every type. The extra table index is sent only for
        /// CMD_Para_PT2_Motion, the one type whose reply the decoder reads with a table index.
        /// </summary>
        public MCResult Get_AxParm(CMDAssi_Enum Para_Type, byte Axis_ID, byte ID = 0)
        {
            byte Tx_Count = 0;
            byte[] TXD_DataList = new byte[ConstDefine.DataLength.MaxTxRxBufLength];
            TXD_DataList[Tx_Count++] = (byte)CMD_Enum.CMD_Read_Para;
            TXD_DataList[Tx_Count++] = (byte)Para_Type;
            TXD_DataList[Tx_Count++] = Axis_ID;

            if (Para_Type == CMDAssi_Enum.CMD_Para_PT2_Motion)
            {
                TXD_DataList[Tx_Count++] = ID;
            }

            MCResult Result = SendData(TXD_DataList, Tx_Count, true, 5, 10);
            // The decoder takes type, axis and index from the reply, not from these arguments.
            if (Result.State) this.Update_Para_Process(this.RxdBytes);

            return Result;
        }

        /// <summary>
        /// Reads a whole axis in a fixed order: PT1, each of the VDList_Length PT2 tables, PT3,
        /// jog, home, defaults and limits. It stops at the first failure and returns it, and blocks
        /// read before that stay updated, so the record can end up partly refreshed. Speed rates,
        /// global values and light settings are not part of this sequence.
        /// </summary>
        public MCResult Get_AxParm(byte Axis_ID)
        {
            MCResult Result = Get_AxParm(CMDAssi_Enum.CMD_Para_PT1_Motion, Axis_ID, 0);
            if (!Result.State) return Result;

            for (int i = 0; i < ConstDefine.DataLength.VDList_Length; i++)
            {
                Result = Get_AxParm(CMDAssi_Enum.CMD_Para_PT2_Motion, Axis_ID, (byte)i);
                if (!Result.State)
                    return Result;
            }
            Result = Get_AxParm(CMDAssi_Enum.CMD_Para_PT3_Motion, Axis_ID, 0);
            if (!Result.State) return Result;
            Result = Get_AxParm(CMDAssi_Enum.CMD_Para_Jog, Axis_ID, 0);
            if (!Result.State) return Result;
            Result = Get_AxParm(CMDAssi_Enum.CMD_Para_Home, Axis_ID, 0);
            if (!Result.State) return Result;
            Result = Get_AxParm(CMDAssi_Enum.CMD_Para_Default, Axis_ID, 0);
            if (!Result.State) return Result;

            Result = Get_AxParm(CMDAssi_Enum.CMD_Para_Limit_Pos, Axis_ID, 0);
            if (!Result.State) return Result;

            return Result;
        }

        /// <summary>
        /// The header is command, type and axis; Load_Para_Process appends the rest, including the
        /// PT2 table index. Sent with up to five retries 10 ms apart.
        /// </summary>
        public MCResult Set_AxParm(CMDAssi_Enum Para_Type, byte Axis_ID, byte ID = 0)
        {
            int Tx_Count = 0;
            byte[] TXD_DataList = new byte[ConstDefine.DataLength.MaxTxRxBufLength];
            TXD_DataList[Tx_Count++] = (byte)CMD_Enum.CMD_Set_Para;
            TXD_DataList[Tx_Count++] = (byte)Para_Type;
            TXD_DataList[Tx_Count++] = Axis_ID;

            this.Load_Para_Process(TXD_DataList, (byte)Para_Type, Axis_ID, ID, ref Tx_Count);

            return this.SendData(TXD_DataList, Tx_Count, true, 5, 10);
        }

        /// <summary>
        /// Writes a whole axis in the same order as Get_AxParm(byte) and stops at the first
        /// failure. When an error returns, the blocks before it are already on the card.
        /// </summary>
        public MCResult Set_AxParm(byte Axis_ID)
        {
            MCResult Result = MCResult.SUCCESS();

            Result = Set_AxParm(CMDAssi_Enum.CMD_Para_PT1_Motion, Axis_ID, 0);
            if (!Result.State) return Result;

            for (int i = 0; i < ConstDefine.DataLength.VDList_Length; i++)
            {
                Result = Set_AxParm(CMDAssi_Enum.CMD_Para_PT2_Motion, Axis_ID, (byte)i);
                if (!Result.State) return Result;
            }
            Result = Set_AxParm(CMDAssi_Enum.CMD_Para_PT3_Motion, Axis_ID, 0);
            if (!Result.State) return Result;
            Result = Set_AxParm(CMDAssi_Enum.CMD_Para_Jog, Axis_ID, 0);
            if (!Result.State) return Result;
            Result = Set_AxParm(CMDAssi_Enum.CMD_Para_Home, Axis_ID, 0);
            if (!Result.State) return Result;
            Result = Set_AxParm(CMDAssi_Enum.CMD_Para_Default, Axis_ID, 0);
            if (!Result.State) return Result;

            Result = Set_AxParm(CMDAssi_Enum.CMD_Para_Limit_Pos, Axis_ID, 0);
            if (!Result.State) return Result;

            return Result;
        }

        /// <summary>
        /// One-byte save command, sent waiting with two retries 4000 ms apart, a far longer
        /// interval than the 10 ms the other waiting commands use.
        /// </summary>
        public MCResult WriteParm()
        {
            byte Tx_Count = 0;
            byte[] TXD_DataList = new byte[ConstDefine.DataLength.MaxTxRxBufLength];
            TXD_DataList[Tx_Count++] = (byte)CMD_Enum.CMD_Save_Para;
            return this.SendData(TXD_DataList, Tx_Count, true, 2, 4000);
        }

        /// <summary>
        /// With Card_ID 0 the request is always the combined read, whatever type was asked for. The
        /// substituted type is also what reaches the decoder, so the reply is parsed with the
        /// layout actually requested. The point number is appended only for the two single-point
        /// types.
        /// </summary>
        public MCResult Get_IOState(CMDAssi_Enum Read_Type, byte ID = 0)
        {
            byte Tx_Count = 0;
            if (this.Card_Info.Card_ID == 0) Read_Type = CMDAssi_Enum.CMD_Read_IO_ALL_IO;
            byte[] TXD_DataList = new byte[ConstDefine.DataLength.MaxTxRxBufLength];
            TXD_DataList[Tx_Count++] = (byte)CMD_Enum.CMD_Read_IO;
            TXD_DataList[Tx_Count++] = (byte)Read_Type;
            if ((Read_Type == CMDAssi_Enum.CMD_Read_IO_1Point_InputIO) || (Read_Type == CMDAssi_Enum.CMD_Read_IO_1Point_OutputIO))
            {
                TXD_DataList[Tx_Count++] = ID;
            }

            MCResult Result = SendData(TXD_DataList, Tx_Count, true, 5, 10);
            if (Result.State) this.Update_Read_IO_State(this.RxdBytes, ref this.IO_Para, (byte)Read_Type);

            return Result;
        }

        /// <summary>
        /// Copies OutputIOList over the start of OutputIO_State first, so the packed modes send the
        /// new list with older values kept beyond its length. OutputIOList must be non-null and at
        /// most OutputIO_MaxNums long. With Card_ID 0 the packed mode is used whatever type was
        /// passed.
        /// </summary>
        public MCResult Set_IO(CMDAssi_Enum Set_Type, byte[] OutputIOList, byte ID = 0, byte State = 1)
        {
            int Tx_Count = 0;
            if (this.Card_Info.Card_ID == 0) Set_Type = CMDAssi_Enum.CMD_Set_IO_ALL_OutputIO;

            for (int i = 0; i < OutputIOList.Length; i++)
                this.IO_Para.OutputIO_State[i] = OutputIOList[i];

            byte[] TXD_DataList = new byte[ConstDefine.DataLength.MaxTxRxBufLength];

            TXD_DataList[Tx_Count++] = (byte)CMD_Enum.CMD_Set_IO;
            TXD_DataList[Tx_Count++] = (byte)Set_Type;
            if (Set_Type == CMDAssi_Enum.CMD_Set_IO_1_Point)
            {
                // The local array is updated in single-point mode too, so a later packed send
                // includes this change. ID must be below OutputIO_MaxNums.
                this.IO_Para.OutputIO_State[ID] = State;
                TXD_DataList[Tx_Count++] = ID;
                TXD_DataList[Tx_Count++] = State;
            }
            else
            {
                this.Load_Set_IO_State(TXD_DataList, ref Tx_Count);
            }

            return this.SendData(TXD_DataList, Tx_Count, true, 5, 10);
        }
        /// <summary>
        /// Frame: command, trigger type, a delay count, then all outputs packed as in Set_IO's
        /// packed mode. OutputIO_State must hold the wanted states before the call.
        /// </summary>
        public MCResult Set_IOTrigMode(TrigModeEnum Set_Pluse_Type, byte Delayms_Count = 5)
        {
            int Tx_Count = 0;
            byte[] TXD_DataList = new byte[ConstDefine.DataLength.MaxTxRxBufLength];

            TXD_DataList[Tx_Count++] = (byte)CMD_Enum.CMD_Set_IO_Pluse;
            TXD_DataList[Tx_Count++] = (byte)Set_Pluse_Type;
            TXD_DataList[Tx_Count++] = Delayms_Count;
            Load_Set_IO_State(TXD_DataList, ref Tx_Count);

            return this.SendData(TXD_DataList, Tx_Count, true, 5, 10);
        }
        /// <summary>
        /// Builds an enable mask and a direction mask, with bit i set for axis i when the list
        /// entry is 1, for axes below Motor_Nums. Frame: command, speed rank, State, enable mask,
        /// direction mask. It is sent without waiting, with one retry at a 1000 ms interval.
        /// Example: enable 1,1 and direction 0,1 give masks 3 and 2.
        /// </summary>
        public MCResult AxJog(byte State, byte Jog_Velocity_Rank, byte[] Jog_EN_List, byte[] Jog_Dir_List)
        {
            int Tx_Count = 0;
            int i = 0;
            ushort Axis_Ch = 0;
            ushort Axis_Dir = 0;

            for (i = 0; i < this.Card_Info.Motor_Nums && i < Jog_EN_List.Length; i++)
            {
                if (Jog_EN_List[i] == 1)
                {
                    Axis_Ch |= (ushort)(1 << i);
                }
            }
            for (i = 0; i < this.Card_Info.Motor_Nums && i < Jog_Dir_List.Length; i++)
            {
                if (Jog_Dir_List[i] == 1)
                {
                    Axis_Dir |= (ushort)(1 << i);
                }
            }

            Tx_Count = 0;
            byte[] TXD_DataList = new byte[ConstDefine.DataLength.MaxTxRxBufLength];
            TXD_DataList[Tx_Count++] = (byte)CMD_Enum.CMD_Jog;
            TXD_DataList[Tx_Count++] = Jog_Velocity_Rank;
            TXD_DataList[Tx_Count++] = State;
            DataOperation.Load_Buf_u16(TXD_DataList, ref Tx_Count, Axis_Ch);
            DataOperation.Load_Buf_u16(TXD_DataList, ref Tx_Count, Axis_Dir);

            return this.SendData(TXD_DataList, Tx_Count, false, 1, 1000);
        }

        /// <summary>
        /// Frame: command, RP_EN, width type, PTMaxTime in 24 bits, axis mask, then one distance
        /// per enabled axis in axis order, each in the chosen width. Example: enable 0,1,1 with the
        /// 24-bit type gives mask 6, followed by Dis_List[1] and Dis_List[2]. The sender waits for
        /// a reply only when RP_EN is 1.
        /// </summary>
        public MCResult AxMove(CMDAssi_Enum PT_CMD_Type, byte RP_EN, int[] Dis_List, byte[] PT_EN_List, int PTMaxTime, int Interval_ms)
        {
            int Tx_Count = 0;
            int i = 0;
            ushort Axis_Ch = 0;

            for (i = 0; i < this.Card_Info.Motor_Nums; i++)
            {
                if (i < PT_EN_List.Length)
                {
                    if (PT_EN_List[i] == 1)
                    {
                        Axis_Ch |= (ushort)(1 << i);
                    }
                }
            }

            Tx_Count = 0;
            byte[] TXD_DataList = new byte[ConstDefine.DataLength.MaxTxRxBufLength];
            TXD_DataList[Tx_Count++] = (byte)CMD_Enum.CMD_PT;

            TXD_DataList[Tx_Count++] = RP_EN;
            TXD_DataList[Tx_Count++] = (byte)PT_CMD_Type;
            DataOperation.Load_Buf_u24(TXD_DataList, ref Tx_Count, (uint)PTMaxTime);
            DataOperation.Load_Buf_u16(TXD_DataList, ref Tx_Count, Axis_Ch);

            for (i = 0; i < this.Card_Info.Motor_Nums; i++)
            {
                if (i < PT_EN_List.Length)
                {
                    if (PT_EN_List[i] == 1)
                    {
                        // A width type with no case here sends the mask with no distances.
                        switch (PT_CMD_Type)
                        {
                            case CMDAssi_Enum.CMD_PT_Int16:
                                // The cast keeps only the low 16 bits, so 70000 would go out as
                                // 4464.
                                DataOperation.Load_Buf_int16(TXD_DataList, ref Tx_Count, (short)Dis_List[i]);
                                break;

                            case CMDAssi_Enum.CMD_PT_Int24:
                                DataOperation.Load_Buf_int24(TXD_DataList, ref Tx_Count, Dis_List[i]);
                                break;

                            case CMDAssi_Enum.CMD_PT_Int32:
                                DataOperation.Load_Buf_int32(TXD_DataList, ref Tx_Count, Dis_List[i]);
                                break;
                        }
                    }
                }
            }

            return this.SendData(TXD_DataList, Tx_Count, RP_EN == 1, 2, Interval_ms);
        }

        /// <summary>
        /// Like AxMove, but it always waits and adds Dir and PluseType after the mask. All
        /// distances of enabled axes come first, then all pre-distances in the same axis order and
        /// width. Dis_List and PreDis_List need an entry for every enabled axis.
        /// </summary>
        public MCResult AxMove_Fast(CMDAssi_Enum PT_CMD_Type, int Dir, byte PluseType, int[] Dis_List, int[] PreDis_List, byte[] PT_EN_List, int PTMaxTime, int Interval_ms)
        {
            int Tx_Count = 0;
            int i = 0;
            ushort Axis_Ch = 0;

            for (i = 0; i < this.Card_Info.Motor_Nums && i < PT_EN_List.Length; i++)
            {
                if (PT_EN_List[i] == 1)
                {
                    Axis_Ch |= (ushort)(1 << i);
                }
            }

            Tx_Count = 0;
            byte[] TXD_DataList = new byte[ConstDefine.DataLength.MaxTxRxBufLength];
            TXD_DataList[Tx_Count++] = (byte)CMD_Enum.CMD_FastPT;
            TXD_DataList[Tx_Count++] = (byte)PT_CMD_Type;
            DataOperation.Load_Buf_u24(TXD_DataList, ref Tx_Count, (uint)PTMaxTime);
            DataOperation.Load_Buf_u16(TXD_DataList, ref Tx_Count, Axis_Ch);
            TXD_DataList[Tx_Count++] = (byte)Dir;
            TXD_DataList[Tx_Count++] = PluseType;
            for (i = 0; i < this.Card_Info.Motor_Nums && i < PT_EN_List.Length; i++)
            {
                if (PT_EN_List[i] == 1)
                {
                    switch (PT_CMD_Type)
                    {
                        case CMDAssi_Enum.CMD_PT_Int16:
                            DataOperation.Load_Buf_int16(TXD_DataList, ref Tx_Count, (short)Dis_List[i]);
                            break;

                        case CMDAssi_Enum.CMD_PT_Int24:
                            DataOperation.Load_Buf_int24(TXD_DataList, ref Tx_Count, Dis_List[i]);
                            break;

                        case CMDAssi_Enum.CMD_PT_Int32:
                            DataOperation.Load_Buf_int32(TXD_DataList, ref Tx_Count, Dis_List[i]);
                            break;
                    }
                }
            }

            for (i = 0; i < this.Card_Info.Motor_Nums && i < PT_EN_List.Length; i++)
            {
                if (PT_EN_List[i] == 1)
                {
                    switch (PT_CMD_Type)
                    {
                        case CMDAssi_Enum.CMD_PT_Int16:
                            DataOperation.Load_Buf_int16(TXD_DataList, ref Tx_Count, (short)PreDis_List[i]);
                            break;

                        case CMDAssi_Enum.CMD_PT_Int24:
                            DataOperation.Load_Buf_int24(TXD_DataList, ref Tx_Count, PreDis_List[i]);
                            break;

                        case CMDAssi_Enum.CMD_PT_Int32:
                            DataOperation.Load_Buf_int32(TXD_DataList, ref Tx_Count, PreDis_List[i]);
                            break;
                    }
                }
            }

            return this.SendData(TXD_DataList, Tx_Count, true, 2, Interval_ms);
        }
        /// <summary>
        /// Same frame layout and waiting rule as AxMove, under the multi-card command code.
        /// </summary>
        public MCResult AxMove_MutiCardPT(CMDAssi_Enum PT_CMD_Type, byte RP_EN, int[] Dis_List, byte[] PT_EN_List, int PTMaxTime, int Interval_ms)
        {
            int Tx_Count = 0;
            int i = 0;
            ushort Axis_Ch = 0;

            for (i = 0; i < this.Card_Info.Motor_Nums; i++)
            {
                if (i < PT_EN_List.Length)
                {
                    if (PT_EN_List[i] == 1)
                    {
                        Axis_Ch |= (ushort)(1 << i);
                    }
                }
            }

            Tx_Count = 0;
            byte[] TXD_DataList = new byte[ConstDefine.DataLength.MaxTxRxBufLength];
            TXD_DataList[Tx_Count++] = (byte)CMD_Enum.CMD_MutiCardPT;

            TXD_DataList[Tx_Count++] = RP_EN;
            TXD_DataList[Tx_Count++] = (byte)PT_CMD_Type;
            DataOperation.Load_Buf_u24(TXD_DataList, ref Tx_Count, (uint)PTMaxTime);
            DataOperation.Load_Buf_u16(TXD_DataList, ref Tx_Count, Axis_Ch);

            for (i = 0; i < this.Card_Info.Motor_Nums; i++)
            {
                if (i < PT_EN_List.Length)
                {
                    if (PT_EN_List[i] == 1)
                    {
                        switch (PT_CMD_Type)
                        {
                            case CMDAssi_Enum.CMD_PT_Int16:
                                DataOperation.Load_Buf_int16(TXD_DataList, ref Tx_Count, (short)Dis_List[i]);
                                break;

                            case CMDAssi_Enum.CMD_PT_Int24:
                                DataOperation.Load_Buf_int24(TXD_DataList, ref Tx_Count, Dis_List[i]);
                                break;

                            case CMDAssi_Enum.CMD_PT_Int32:
                                DataOperation.Load_Buf_int32(TXD_DataList, ref Tx_Count, Dis_List[i]);
                                break;
                        }
                    }
                }
            }

            return this.SendData(TXD_DataList, Tx_Count, RP_EN == 1, 2, Interval_ms);
        }
        /// <summary>
        /// Sends the slave card's move first with RP_EN 0, so no reply is awaited, then after a 1
        /// ms pause sends the master's with RP_EN 1. Card_ID is swapped before each send because
        /// SendData addresses whatever Card_ID holds, and it is restored afterwards. Only the
        /// master's result is returned.
        /// </summary>
        public MCResult AxMove_MutiCardPT_2Card(CMDAssi_Enum PT_CMD_Type, byte MasterCardId, byte SlaverCardId, int[] MasterDisList, int[] SlaverDisList, byte[] MasterEnList, byte[] SlaverEnList, int PTMaxTime, int Interval_ms)
        {
            byte BackupId = this.Card_Info.Card_ID;

            this.Card_Info.Card_ID = SlaverCardId;
            AxMove_MutiCardPT(PT_CMD_Type, 0, SlaverDisList, SlaverEnList, PTMaxTime, Interval_ms);
            Thread.Sleep(1);

            this.Card_Info.Card_ID = MasterCardId;
            MCResult result = AxMove_MutiCardPT(PT_CMD_Type, 1, MasterDisList, MasterEnList, PTMaxTime, Interval_ms);

            this.Card_Info.Card_ID = BackupId;
            return result;
        }
        /// <summary>
        /// Frame: command, HomeMaxTime in 24 bits, then the axis mask, sent with one retry at
        /// Interval_ms. A reply that is an alarm frame turns a successful send into an error
        /// result. RecieveEvent decodes alarm frames as it stores them, so Alarm_Para holds the
        /// details.
        /// </summary>
        public MCResult AxHome(byte[] Home_EN_List, int HomeMaxTime, int Interval_ms)
        {
            int Tx_Count = 0;
            int i = 0;
            ushort Axis_Ch = 0;

            for (i = 0; i < this.Card_Info.Motor_Nums; i++)
            {
                if (i < Home_EN_List.Length)
                {
                    if (Home_EN_List[i] == 1)
                    {
                        Axis_Ch |= (ushort)(1 << i);
                    }
                }
            }

            Tx_Count = 0;
            byte[] TXD_DataList = new byte[ConstDefine.DataLength.MaxTxRxBufLength];
            TXD_DataList[Tx_Count++] = (byte)CMD_Enum.CMD_Home;

            DataOperation.Load_Buf_u24(TXD_DataList, ref Tx_Count, (uint)HomeMaxTime);
            DataOperation.Load_Buf_u16(TXD_DataList, ref Tx_Count, Axis_Ch);

            MCResult Result = this.SendData(TXD_DataList, Tx_Count, true, 1, Interval_ms);

            if (Result.State)
            {
                if (this.RxdBytes[0] == (byte)CMD_Enum.CMD_Alarm_Info)
                {
                    return MCResult.ERROR("报警");
                }
            }
            return Result;
        }

        /// <summary>
        /// Sends one duty word per channel, for channels below both ADJ_Light_Nums and
        /// CH_Duty.Length. Convert.ToUInt16 rounds to the nearest integer rather than truncating as
        /// the casts in Load_ADJ_Light_Para do, and it throws OverflowException for a scaled value
        /// outside 0–65535.
        /// </summary>
        public MCResult Set_LightValue()
        {
            int Tx_Count = 0;
            int i = 0;
            ushort val = 0;

            byte[] TXD_DataList = new byte[ConstDefine.DataLength.MaxTxRxBufLength];
            TXD_DataList[Tx_Count++] = (byte)CMD_Enum.CMD_Set_Ligth_Value;

            for (i = 0; i < this.Card_Info.ADJ_Light_Nums && i < this.Adjust_Light_Para.CH_Duty.Length; i++)
            {
                val = Convert.ToUInt16(this.Adjust_Light_Para.CH_Duty[i] * 10000);
                TXD_DataList[Tx_Count++] = (byte)(val >> 8);
                TXD_DataList[Tx_Count++] = (byte)val;
            }
            return this.SendData(TXD_DataList, Tx_Count, true, 5, 10);
        }

        /// <summary>
        /// Sends the set-parameters sub-command followed by the block from Load_TRIG_Para.
        /// </summary>
        public MCResult Set_TRIGParm()
        {
            int Tx_Count = 0;

            byte[] TXD_DataList = new byte[ConstDefine.DataLength.MaxTxRxBufLength];
            TXD_DataList[Tx_Count++] = (byte)CMD_Enum.CMD_TRIG;
            TXD_DataList[Tx_Count++] = (byte)CMDAssi_Enum.CMD_TRIG_SetPara;
            Load_TRIG_Para(TXD_DataList, ref Tx_Count);
            return this.SendData(TXD_DataList, Tx_Count, true, 5, 10);
        }

        /// <summary>
        /// On success the reply is decoded from index 2, the value Tx_Count holds after the two
        /// request bytes. The trigger block is therefore read as starting after the command and
        /// sub-command bytes.
        /// </summary>
        public MCResult Get_TRIGParm()
        {
            int Tx_Count = 0;

            byte[] TXD_DataList = new byte[ConstDefine.DataLength.MaxTxRxBufLength];
            TXD_DataList[Tx_Count++] = (byte)CMD_Enum.CMD_TRIG;
            TXD_DataList[Tx_Count++] = (byte)CMDAssi_Enum.CMD_TRIG_ReadPara;
            MCResult result = SendData(TXD_DataList, Tx_Count, true, 5, 10);
            if (result.State)
            {
                Update_TRIG_Para(RxdBytes, ref Tx_Count);
            }
            return result;
        }

        /// <summary>
        /// Enables or disables triggering with one flag byte after the sub-command; no reply is
        /// decoded.
        /// </summary>
        public MCResult Set_TRIGEnable(bool State)
        {
            int Tx_Count = 0;

            byte[] TXD_DataList = new byte[ConstDefine.DataLength.MaxTxRxBufLength];
            TXD_DataList[Tx_Count++] = (byte)CMD_Enum.CMD_TRIG;
            TXD_DataList[Tx_Count++] = (byte)CMDAssi_Enum.CMD_TRIG_Enable;
            TXD_DataList[Tx_Count++] = (byte)(State == true ? 1 : 0);
            return this.SendData(TXD_DataList, Tx_Count, true, 5, 10);
        }
        /// <summary>
        /// Card identity and capacity. Card_ID is the address every send uses, and its default of 0
        /// makes Get_IOState and Set_IO switch to the combined IO modes. The two four-byte ID lists
        /// and Port_ID keep their defaults until Get_CardInfo replaces them.
        /// </summary>
        public class Card_Info_Def
        {
            public byte[] MachineUniqueID = new byte[ConstDefine.DataLength.MachineUniqueID_Length];
            public byte InputIO_Nums;
            public byte OutputIO_Nums;
            public byte Motor_Nums;
            public byte ADJ_Light_Nums;
            public byte IncludePCBBoardFlag;
            public byte IncludeFlyingBoardFlag;
            public byte[] Server_ID_List = new byte[] { 100, 0, 0, 1 };
            public byte[] Client_ID_List = new byte[] { 100, 0, 0, 30 };
            public ushort Port_ID = 8087;
            public byte Card_ID = 0;
            public byte Is_Card_Open = 0;
            public char[] Version = new char[ConstDefine.DataLength.Version_Length];
            public char[] RevisedData = new char[ConstDefine.DataLength.RevisedData_Length];
            public uint[] ChipUniqueID = new uint[ConstDefine.DataLength.ChipUniqueID_Length];
        }
        /// <summary>
        /// Bit offsets inside the alarm bitfield, counted from its first byte, least significant
        /// bit first. Each per-axis type takes consecutive bits from its offset, one per axis, and
        /// SFS is a single bit.
        /// </summary>
        public class Alarm_Type_Start_ID
        {
            public const int ARM_Type_SERV_ARM = 0;
            public const int ARM_Type_LP = 10;
            public const int ARM_Type_NP = 20;
            public const int ARM_Type_OD = 30;
            public const int ARM_Type_INP_OT = 40;
            public const int ARM_Type_SFS = 51;
            public const int ARM_Type_Home_Sign_OT = 61;
            public const int ARM_Type_Home_Index_OT = 71;
        }
        /// <summary>
        /// Six status bits of one axis, each 0 or 1, taken from one reply byte;
        /// Update_Read_IO_State gives the bit positions.
        /// </summary>
        public class Motor_IO_Def
        {
            public byte HS;
            public byte PS;
            public byte NS;
            public byte RP;
            public byte Index;
            public byte ARM;
        }
        /// <summary>
        /// IO mirror. The 96 points in each direction map to 12 packed bytes on the wire.
        /// </summary>
        public class IO_Para_Def
        {
            public byte[] InputIO_State = new byte[InputIO_MaxNums];
            public byte[] OutputIO_State = new byte[OutputIO_MaxNums];
            public Motor_IO_Def[] Motor_IO_State = new Motor_IO_Def[MotorIO_MaxNums];

            public const int InputIO_MaxNums = 96;
            public const int OutputIO_MaxNums = 96;
            public const int MotorIO_MaxNums = 10;

            /// <summary>
            /// Fills every motor slot so the decoders can set fields without creating objects.
            /// </summary>
            public IO_Para_Def()
            {
                for (int i = 0; i < MotorIO_MaxNums; i++)
                {
                    this.Motor_IO_State[i] = new Motor_IO_Def();
                }
            }
        }
        /// <summary>
        /// Speed profile shared by jog, home, PT2 and PT3. On the wire the two times use the low
        /// scale factor and the three speeds the middle one.
        /// </summary>
        public class Velocity_Def
        {
            public float Vo;
            public float Vmax;
            public float Vf;
            public float AccTime;
            public float DeAccTime;
        }
        /// <summary>
        /// Speed–torque pair for PT1; V uses the middle scale factor and T the high one.
        /// </summary>
        public class Velocity_Torque_Def
        {

            public float V;
            public float T;
        }
        /// <summary>
        /// One PT2 table. V_Para[i] and Dis[i] describe the same element, so the two arrays keep
        /// equal length.
        /// </summary>
        public class Velocity_Distance_Def
        {
            public Velocity_Def[] V_Para = new Velocity_Def[ConstDefine.DataLength.VD_Element_Length];
            public float[] Dis = new float[ConstDefine.DataLength.VD_Element_Length];

            public Velocity_Distance_Def()
            {
                for (int i = 0; i < V_Para.Length; i++)
                {
                    this.V_Para[i] = new Velocity_Def();
                }
            }
        }
        /// <summary>
        /// PT1 settings. D, LeadRange and Load also feed the speed and torque conversions near the
        /// top of the class.
        /// </summary>
        public class Motion_Para1_Def
        {
            public float Load;
            public float Tmax;
            public float D;
            public float LeadRange;
            public float PLSperRound;
            public float Vo;
            public float Vmax;
            public Velocity_Torque_Def[] VTList = new Velocity_Torque_Def[ConstDefine.DataLength.VTList_Length];

            public Motion_Para1_Def()
            {
                for (int i = 0; i < VTList.Length; i++)
                {
                    this.VTList[i] = new Velocity_Torque_Def();
                }
            }
        }
        /// <summary>
        /// Holds VDList_Length tables, each read or written on its own by index through the PT2
        /// parameter type.
        /// </summary>
        public class Motion_Para2_Def
        {
            public Velocity_Distance_Def[] VDList = new Velocity_Distance_Def[ConstDefine.DataLength.VDList_Length];

            public Motion_Para2_Def()
            {
                for (int i = 0; i < VDList.Length; i++)
                {
                    this.VDList[i] = new Velocity_Distance_Def();
                }
            }
        }
        public class Motion_Para3_Def
        {
            public Velocity_Def RT_PT_V = new Velocity_Def();
        }
        /// <summary>
        /// Current_Pos comes from Update_Pos_Process, the two home positions from the default
        /// block, and Max_Pos and Min_Pos from the limit block.
        /// </summary>
        public class Pos_Para_Def
        {
            public int Current_Pos;
            public int Home_Index_Pos;
            public int Home_Offset_Pos;
            public int Max_Pos;
            public int Min_Pos;
        }
        /// <summary>
        /// Each value travels as one byte in the default block.
        /// </summary>
        public class TMC_Para_Def
        {
            public byte Subdivision;
            public byte Runing_Current;
            public byte Static_Current;
        }
        /// <summary>
        /// Encode_Pos is filled by the encoder types of Update_Pos_Process; Encode_Line_Nums and
        /// Encode_Max_Offset travel in the default block.
        /// </summary>
        public class Encode_Para_Def
        {
            public byte Encode_Max_Offset;
            public float Encode_Step;
            public ushort Encode_Line_Nums;
            public int Encode_Pos;
        }
        /// <summary>
        /// Trigger settings. The constructor seeds PosList with 500, 1000, 1500 and so on, and
        /// ListCount starts at 10.
        /// </summary>
        public class TRIG_Para_Def
        {
            public int[] PosList = new int[ConstDefine.DataLength.TRIG_PosList_Length];
            public byte ListCount = 10;
            public byte Mode = 0;
            public byte SearchIndeEnable = 0;
            public byte SearchIndeSuccessFlag = 0;
            public byte TRIG_Enable = 0;
            public ushort DelayValue = 300;
            public byte CurID = 0;
            public int EncodePos = 0;
            public TRIG_Para_Def()
            {
                for (int i = 0; i < PosList.Length; i++)
                {
                    PosList[i] = (i + 1) * 500;
                }
            }
        }
        /// <summary>
        /// Enable flags. The eight flags other than Encode_Z_TRIG_Flag travel in the default block.
        /// </summary>
        public class Motor_Flag_Def
        {
            public byte Home_Index_TRIG_EN;
            public byte Encode_Z_TRIG_Flag;
            public byte TMC_EN;
            public byte Encode_EN;
            public byte RP_EN;
            public byte HOME_Index_EN;
            public byte ARM_EN;
            public byte SFS_Check_EN;
            public byte Limit_Pos_Check_EN;
        }
        /// <summary>
        /// Full record of one axis. The constructor fills both profile arrays and the nested
        /// objects come from field initialisers, so a new record can be decoded into at once.
        /// </summary>
        public class Motor_Para_Def
        {
            public Motor_Flag_Def Flag = new Motor_Flag_Def();
            public byte Default_Dir;
            public byte Axis_ID;
            public ushort PlusePerRound;
            public byte Drive_Mode;
            public byte PT_Mode;
            public byte Cur_PT2_Velocity_Rank;
            public byte PT_Speed_Rate;
            public Motion_Para1_Def PT1_Motion = new Motion_Para1_Def();
            public Motion_Para2_Def PT2_Motion = new Motion_Para2_Def();
            public Motion_Para3_Def PT3_Motion = new Motion_Para3_Def();
            public Pos_Para_Def Pos_Para = new Pos_Para_Def();
            public Velocity_Def[] HomeVList = new Velocity_Def[ConstDefine.DataLength.HomeVList_Length];
            public Velocity_Def[] JogVList = new Velocity_Def[ConstDefine.DataLength.JogVList_Length];
            public Velocity_Def Encode_CMP_Velocity = new Velocity_Def();
            public TMC_Para_Def TMC_Para = new TMC_Para_Def();
            public Encode_Para_Def Encode_Para = new Encode_Para_Def();

            public Motor_Para_Def()
            {
                for (int i = 0; i < HomeVList.Length; i++)
                {
                    this.HomeVList[i] = new Velocity_Def();
                }
                for (int i = 0; i < JogVList.Length; i++)
                {
                    this.JogVList[i] = new Velocity_Def();
                }
            }
        }
        /// <summary>
        /// Alarm state. RecieveEvent sets IsAlarm, and RST clears it along with the rest.
        /// </summary>
        public class Alarm_Para_Def
        {
            public byte IsAlarm;
            /// <summary>
            /// Zeroes every flag and empties ContentList in place, so code holding a reference to
            /// that list sees it cleared.
            /// </summary>
            public void RST()
            {
                this.IsAlarm = 0;
                for (int i = 0; i < ConstDefine.DataLength.Max_Axis_Nums; i++)
                {
                    SERV_ARM[i] = 0;
                    LP_ARM[i] = 0;
                    NP_ARM[i] = 0;
                    OD_ARM[i] = 0;
                    INP_OT_ARM[i] = 0;
                    Home_Sign_OT_ARM[i] = 0;
                    Home_Index_OT_ARM[i] = 0;
                }
                SFS_ARM = 0;
                ContentList.Clear();
            }
            public byte[] SERV_ARM = new byte[ConstDefine.DataLength.Max_Axis_Nums];
            public byte[] LP_ARM = new byte[ConstDefine.DataLength.Max_Axis_Nums];
            public byte[] NP_ARM = new byte[ConstDefine.DataLength.Max_Axis_Nums];
            public byte[] OD_ARM = new byte[ConstDefine.DataLength.Max_Axis_Nums];
            public byte[] INP_OT_ARM = new byte[ConstDefine.DataLength.Max_Axis_Nums];
            public byte SFS_ARM;
            public byte[] Home_Sign_OT_ARM = new byte[ConstDefine.DataLength.Max_Axis_Nums];
            public byte[] Home_Index_OT_ARM = new byte[ConstDefine.DataLength.Max_Axis_Nums];

            public List<string> ContentList = new List<string>();
        }
        /// <summary>
        /// Light channel settings. CH_Duty is a fraction sent in ten-thousandths, and only the low
        /// 32 bits of CH_FRQ go on the wire.
        /// </summary>
        public class Adjust_Light_Para_Def
        {
            public ulong CH_FRQ;
            public byte Mode;
            public byte CH_Length;
            public byte[] CH_EN = new byte[ConstDefine.DataLength.Adjust_Light_CH_Max_Nums];
            public float[] CH_Duty = new float[ConstDefine.DataLength.Adjust_Light_CH_Max_Nums];
            public byte[] Dir = new byte[ConstDefine.DataLength.Adjust_Light_CH_Max_Nums];
        }
        /// <summary>
        /// Transport signature: buffer, used length, target card, whether to wait for a reply,
        /// retry count and retry interval in milliseconds, returning the outcome.
        /// </summary>
        public delegate MCResult SendEventHandle(byte[] TxdBytes, int Len, int Id, bool WaitFlag, int RetryTimes, int RetryTimeIntevalms);

    }
}
