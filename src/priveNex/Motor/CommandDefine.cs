/*
 * Enumerations shared by the motion-card commands and the machine software. They cover command
 * codes and their sub-codes, PAP-level commands and sub-codes, and named values for axes, IO
 * points, card types, cameras, vision methods and production modes. Most members carry a
 * System.ComponentModel Description text, readable through reflection, for display. Sub-code enums
 * reuse the same numbers across groups, so a sub-code only has meaning together with its command.
 * Many numbers are implicit and follow declaration order, so inserting or reordering members
 * changes the stored numbers.
 */
using System;
using System.ComponentModel;

namespace talmeNix.priveNex.Motor
{
    /// <summary>
    /// 通讯命令
    /// </summary>
    public enum CMD_Enum : byte
    {
        /// <summary>
        /// The byte base type keeps every code within one byte. The values run 0–23, then jump to
        /// 48–50, with the heartbeat set apart at 240.
        /// </summary>
        CMD_NONE = 0,
        CMD_Get_Card_Info = 1,
        CMD_Open_Card = 2,
        CMD_Read_IO = 3,
        CMD_Set_IO = 4,
        CMD_Jog = 5,
        CMD_Set_Para = 6,
        CMD_Get_Pos = 7,
        CMD_Clear_Pos = 8,
        CMD_PT = 9,
        CMD_Home = 10,
        CMD_Clear_Alarm = 11,
        CMD_Read_Para = 12,
        CMD_Save_Para = 13,
        CMD_Set_Card_Info = 14,
        CMD_Set_Ligth_Value = 15,
        CMD_Set_IO_Pluse = 16,
        CMD_PCB_Board = 17,
        CMD_PAP = 18,
        CMD_TRIG = 19,
        CMD_MutiCardPT = 20,
        CMD_FastPT = 21,
        CMD_TemCrl_Set_Para = 22,
        CMD_TemCrl_ReadC = 23,
        /// <summary>
        /// Alarm, reset and broadcast codes start at 48, leaving 24–47 unassigned.
        /// </summary>
        CMD_Alarm_Info = 48,
        CMD_RST_Card = 49,
        CMD_Broadcast = 50,
        /// <summary>
        /// Same value as PAPCMD_Enum.PAP_CMD_HeartBeat.
        /// </summary>
        CMD_HeartBeat = 240,
    }

    /// <summary>
    /// 通讯命令辅助码
    /// </summary>
    public enum CMDAssi_Enum : byte
    {
        /// <summary>
        /// Each block restarts at 0 and its names repeat a CMD_Enum command name, so a value
        /// identifies a sub-code only once the command is known. Because several names share one
        /// number, Enum.ToString on such a value returns one of them with no documented choice. Two
        /// names with the same value also cannot both appear as case labels in one switch.
        /// </summary>
        CMD_Read_IO_1Point_InputIO = 0,
        CMD_Read_IO_1Point_OutputIO = 1,
        CMD_Read_IO_ALL_InputIO = 2,
        CMD_Read_IO_ALL_OutputIO = 3,
        CMD_Read_IO_Motor_IO = 4,
        CMD_Read_IO_ALL_IO = 5,

        CMD_Set_IO_1_Point = 0,
        CMD_Set_IO_ALL_OutputIO = 1,

        CMD_Set_IO_Pluse_Failing = 0,
        CMD_Set_IO_Pluse_Rising = 1,

        /// <summary>
        /// The parameter block runs 0–13; its last name holds 13 without gaps.
        /// </summary>
        CMD_Para_PT1_Motion = 0,
        CMD_Para_PT2_Motion = 1,
        CMD_Para_PT3_Motion = 2,
        CMD_Para_Jog = 3,
        CMD_Para_Home = 4,
        CMD_Para_Default = 5,
        CMD_Para_ALL_PT_Speed_Rate = 6,
        CMD_Para_1_PT_Speed_Rate = 7,
        CMD_Para_Global_Para = 8,
        CMD_Para_Limit_Pos = 9,
        CMD_Para_ADJ_Light_Para = 10,
        CMD_Para_PT_Mode = 11,
        CMD_Para_CheckSaveSignFlag = 12,
        CMD_Para_Overall_Speed_Rate = 13,

        /// <summary>
        /// The three widths 16, 24 and 32 match the integer sizes DataHandleCls has read and write
        /// helpers for.
        /// </summary>
        CMD_PT_Int16 = 0,
        CMD_PT_Int24 = 1,
        CMD_PT_Int32 = 2,

        /// <summary>
        /// Pulse positions take 0–2 and encoder positions 3–5, each in the widths 16, 24 and 32. So
        /// the encoder form of a width is its pulse form plus 3.
        /// </summary>
        CMD_Get_Pluse_Pos_Int16 = 0,
        CMD_Get_Pluse_Pos_Int24 = 1,
        CMD_Get_Pluse_Pos_Int32 = 2,
        CMD_Get_Encode_Pos_Int16 = 3,
        CMD_Get_Encode_Pos_Int24 = 4,
        CMD_Get_Encode_Pos_Int32 = 5,

        /// <summary>
        /// Value 2 requests both clears at once, alongside the single clears 0 and 1.
        /// </summary>
        CMD_Clear_Pluse_Pos = 0,
        CMD_Clear_Encode_Pos = 1,
        CMD_Clear_Pluse_And_Encode_Pos = 2,

        CMD_PCB_Board_SetConfig = 0,
        CMD_PCB_Board_ReadConfig = 1,
        CMD_PCB_Board_Operation = 2,
        CMD_PCB_Board_ReadState = 3,

        CMD_TRIG_SetPara = 0,
        CMD_TRIG_Enable = 1,
        CMD_TRIG_ReadPara = 2,
    }

    /// <summary>
    /// PAP命令
    /// </summary>
    public enum PAPCMD_Enum : byte
    {
        /// <summary>
        /// Contiguous from 0 to 38, plus the heartbeat at 240.
        /// </summary>
        PAP_CMD_Idle = 0,
        PAP_CMD_Finish = 1,
        PAP_CMD_ARM = 2,
        PAP_CMD_PT = 3,
        PAP_CMD_InitCardList = 4,
        PAP_CMD_GetCardListInfo = 5,
        PAP_CMD_SetSYSPara = 6,
        PAP_CMD_GetSYSPara = 7,
        PAP_CMD_Home = 8,
        PAP_CMD_GetPos = 9,
        PAP_CMD_Jog = 10,
        PAP_CMD_ClearAlarm = 11,
        PAP_CMD_ReadIO = 12,
        PAP_CMD_SetIO = 13,
        PAP_CMD_SetLight = 14,
        PAP_CMD_PCBBoard = 15,
        PAP_CMD_Result = 16,
        PAP_CMD_SoftTrigProcess = 17,
        PAP_CMD_Request = 18,
        PAP_CMD_ForceQuit = 19,
        PAP_CMD_SetLibPara = 20,
        PAP_CMD_GetLibPara = 21,
        PAP_CMD_SetSoftTrigPosList = 22,
        PAP_CMD_GetSoftTrigPosList = 23,
        PAP_CMD_SetPAPDataLib = 24,
        PAP_CMD_GetPAPDataLib = 25,
        PAP_CMD_SetDeviceState = 26,
        PAP_CMD_GetDeviceState = 27,
        PAP_CMD_SetSoftButton = 28,
        PAP_CMD_GetSoftButton = 29,
        PAP_CMD_PickTest = 30,
        PAP_CMD_PlaceTest = 31,
        PAP_CMD_DemoTest = 32,
        PAP_CMD_PAPProcess = 33,
        PAP_CMD_NozzleCenterCal = 34,
        PAP_CMD_FDTest = 35,
        PAP_CMD_GetData = 36,
        PAP_CMD_SetData = 37,
        PAP_CMD_DMTest = 38,
        PAP_CMD_HeartBeat = 240,
    }

    /// <summary>
    /// PAP命令辅助码
    /// </summary>
    public enum PAPCMDAssi_Enum
    {
        /// <summary>
        /// No base type is given, so this enum is int-sized, unlike the byte-based command enums.
        /// Its four blocks (PT, Data, Event, PCBBoard) each restart at 0.
        /// </summary>
        PAP_CMD_PT_XY = 0,
        PAP_CMD_PT_XYDX = 1,
        PAP_CMD_PT_XYDX1 = 2,
        PAP_CMD_PT_XYDXnR = 3,
        PAP_CMD_PT_XYDX1nR = 4,
        PAP_CMD_PT_XYDXDX1nR = 5,
        PAP_CMD_PT_nR = 6,
        PAP_CMD_PT_1R = 7,
        PAP_CMD_PT_nZ = 8,
        PAP_CMD_PT_1Z = 9,
        PAP_CMD_PT_PCBBoardWidth = 10,
        PAP_CMD_PT_PCBBoardSplint = 11,
        PAP_CMD_PT_PCBBoardConvertBelt = 12,

        /// <summary>
        /// This block (0–19) matches ConvertDataTypeEnum entry for entry, so a numeric cast between
        /// the two lands on the same-named kind. For example, PAP_CMD_Data_PartLib (11) casts to
        /// PartLib (11).
        /// </summary>
        PAP_CMD_Data_CardListInfo = 0,
        PAP_CMD_Data_DeviceState = 1,
        PAP_CMD_Data_SoftButton = 2,
        PAP_CMD_Data_Coordinate = 3,
        PAP_CMD_Data_IOState = 4,
        PAP_CMD_Data_SYSPara = 5,
        PAP_CMD_Data_FrontFDLib = 6,
        PAP_CMD_Data_BackFDLib = 7,
        PAP_CMD_Data_FrontTrayLib = 8,
        PAP_CMD_Data_BackTrayLib = 9,
        PAP_CMD_Data_NozzleLib = 10,
        PAP_CMD_Data_PartLib = 11,
        PAP_CMD_Data_SoftTrigPosList = 12,
        PAP_CMD_Data_ArrayData = 13,
        PAP_CMD_Data_ArrayDataPlaced = 14,
        PAP_CMD_Data_PAPData = 15,
        PAP_CMD_Data_PAPDataPlaced = 16,
        PAP_CMD_Data_SectionPara = 17,
        PAP_CMD_Data_DMSYSPara = 18,
        PAP_CMD_Data_DMCurTemp = 19,

        /// <summary>
        /// The event block restarts at 0 and runs to 8, so event values overlap the PT and Data
        /// values.
        /// </summary>
        PAP_CMD_Event_ConfigSoftTrig = 0,
        PAP_CMD_Event_GrabSoftTrigImage = 1,
        PAP_CMD_Event_ForceQuit = 2,
        PAP_CMD_Event_ConfigMvHandleCCD = 3,
        PAP_CMD_Event_GetResultData = 4,
        PAP_CMD_Event_RequestEnable = 5,
        PAP_CMD_Event_ProductionReport = 6,
        PAP_CMD_Event_UpdateSectionId = 7,
        PAP_CMD_Event_UpdateCurTmp = 8,

        /// <summary>
        /// Only two one-step board actions are defined: 0 for in-board and 1 for out-board.
        /// </summary>
        PAP_CMD_PCBBoard_InBoard_1Step = 0,
        PAP_CMD_PCBBoard_OutBoard_1Step = 1,
    }

    /// <summary>
    /// 数据转换类型
    /// </summary>
    public enum ConvertDataTypeEnum
    {
        /// <summary>
        /// Only the first value is explicit; the rest follow in order up to DMCurTem = 19. This
        /// order must stay in step with the Data block of PAPCMDAssi_Enum for numeric casts to keep
        /// their meaning.
        /// </summary>
        CardListInfo = 0,
        DeviceState,
        SoftButton,
        Coordinate,
        IOState,
        SYSPara,
        FrontFDLib,
        BackFDLib,
        FrontTrayLib,
        BackTrayLib,
        NozzleLib,
        PartLib,
        SoftTrigPosList,
        ArrayData,
        ArrayDataPlaced,
        PAPData,
        PAPDataPlaced,
        SectionPara,
        DMSYSPara,
        DMCurTem,
    }

    /// <summary>
    /// 点胶测试模式
    /// </summary>
    public enum DMTestModeEnum
    {
        /// <summary>
        /// Implicit values 0–3 in declaration order; Spray is the default.
        /// </summary>
        Spray = 0,
        AutoSpray,
        AutoClean,
        MoveToChangeGluePos,
    }

    /// <summary>
    /// 贴装顺序模式
    /// </summary>
    public enum PAPOrderModeEnum
    {
        /// <summary>
        /// Implicit values 0–2; LeftFirst is the default.
        /// </summary>
        LeftFirst = 0,
        RightFirst,
        OrderID,
    }

    /// <summary>
    /// 轴/控制器编号
    /// </summary>
    public enum AxisNameEnum
    {
        /// <summary>
        /// All values are implicit. Z1–Z12 are 0–11 and R1–R12 are 12–23. Then X is 24, Y 25, DX1
        /// 26, DX2 27, DX 28, DY 29, Splint 30, CB1–CB3 31–33, CX 34, Z_ALL 35, R_ALL 36 and
        /// Machine 37. So R axis n is 11 + n; for example, R3 = 14.
        /// </summary>
        [Description("Z1轴")]
        Z1 = 0,
        [Description("Z2轴")]
        Z2,
        [Description("Z3轴")]
        Z3,
        [Description("Z4轴")]
        Z4,
        [Description("Z5轴")]
        Z5,
        [Description("Z6轴")]
        Z6,
        [Description("Z7轴")]
        Z7,
        [Description("Z8轴")]
        Z8,
        [Description("Z9轴")]
        Z9,
        [Description("Z10轴")]
        Z10,
        [Description("Z11轴")]
        Z11,
        [Description("Z12轴")]
        Z12,
        [Description("R1轴")]
        R1,
        [Description("R2轴")]
        R2,
        [Description("R3轴")]
        R3,
        [Description("R4轴")]
        R4,
        [Description("R5轴")]
        R5,
        [Description("R6轴")]
        R6,
        [Description("R7轴")]
        R7,
        [Description("R8轴")]
        R8,
        [Description("R9轴")]
        R9,
        [Description("R10轴")]
        R10,
        [Description("R11轴")]
        R11,
        [Description("R12轴")]
        R12,
        [Description("X轴")]
        X,
        [Description("Y轴")]
        Y,
        [Description("Dx1轴")]
        DX1,
        [Description("Dx2轴")]
        DX2,
        [Description("Dx轴")]
        DX,
        [Description("Dy轴")]
        DY,
        [Description("Splint轴")]
        Splint,
        [Description("CBX轴")]
        CB1,
        [Description("CBX轴")]
        CB2,
        [Description("CBX轴")]
        CB3,
        [Description("CBx轴")]
        CX,
        /// <summary>
        /// The group entries Z_ALL and R_ALL and the whole-machine entry follow every single axis,
        /// so single axes occupy 0–34.
        /// </summary>
        [Description("ZZ轴")]
        Z_ALL,
        [Description("RR轴")]
        R_ALL,
        [Description("整机")]
        Machine
    }

    /// <summary>
    /// 卡类型
    /// </summary>
    public enum CardTypeEnum
    {
        /// <summary>
        /// Implicit values 0–4 in declaration order.
        /// </summary>
        [Description("扩展板卡类型1")]
        PlatformCard = 0,
        [Description("主机板卡类型")]
        PCBBoardCard,
        [Description("Z轴类型")]
        ZCard,
        [Description("R轴类型")]
        RCard,
        [Description("飞拍CCD")]
        FlyingCCDCard,
    }

    /// <summary>
    /// 单双轨道定义
    /// </summary>
    public enum PCBBoardWorkModeEnum
    {
        /// <summary>
        /// Idle is 0 and the default. Inboard and Outboard are 1 and 2, the two-track stages are
        /// 3–6, and ForceQuit is 7.
        /// </summary>
        [Description("进出框模式")]
        PCBBoardWorkModeEnum_Idle = 0,

        /// <summary>
        /// 进板模式
        /// </summary>
        [Description("进板模式")]
        PCBBoardWorkModeEnum_Inboard,

        /// <summary>
        /// 出板模式
        /// </summary>
        [Description("出板模式")]
        PCBBoardWorkModeEnum_Outboard,

        /// <summary>
        /// 二轨情况下，进板模式-第一次流程
        /// </summary>
        [Description("二轨情况下，进板模式-第一次流程")]
        PCBBoardWorkModeEnum_FirstStageInboard,

        /// <summary>
        /// 二轨情况下，进板模式-第二次流程
        /// </summary>
        [Description("二轨情况下，进板模式-第二次流程")]
        PCBBoardWorkModeEnum_SecondStageInboard,

        /// <summary>
        /// 二轨情况下，抛料模式-第一次流程
        /// </summary>
        [Description("二轨情况下，抛料模式-第一次流程")]
        PCBBoardWorkModeEnum_FirstStageOutboard,

        /// <summary>
        /// 二轨情况下，抛料模式-第二次流程
        /// </summary>
        [Description("二轨情况下，抛料模式-第二次流程")]
        PCBBoardWorkModeEnum_SecondStageOutboard,

        /// <summary>
        /// 执行强制退出动作需求
        /// </summary>
        [Description("执行强制退出动作需求")]
        PCBBoardWorkModeEnum_ForceQuit,
    }

    /// <summary>
    /// 机械编码枚举
    /// </summary>
    [Serializable]
    public enum MachineCodeEnum
    {
        /// <summary>
        /// Numbers are explicit and leave gaps (0–3, 30, 31, 50). Casting an integer such as 4
        /// therefore yields a value that names no member; Enum.IsDefined tells the two apart.
        /// </summary>
        [Description("十边标注机")]
        MC_10H1M13F01 = 0,

        [Description("8头贴片机")]
        MC_8H1M20F01 = 1,

        [Description("4头贴片机")]
        MC_4H1M39G01 = 2,

        [Description("3头贴片机")]
        MC_1H1M00D01 = 3,

        [Description("十边PCB功能贴片机")]
        MC_10H2M13F01 = 30,

        [Description("8头PCB功能贴片机")]
        MC_8H2M20G01 = 31,

        [Description("8头PCB功能分板机")]
        MC_8H4M105G01 = 50,
    }


    /// <summary>
    /// 厂区定义
    /// </summary>
    [Serializable]
    public enum FDLocationEnum
    {
        /// <summary>
        /// 前厂区
        /// </summary>
        [Description("前站")]
        Front = 0,

        /// <summary>
        /// 后厂区
        /// </summary>
        [Description("后站")]
        Back,
    }

    /// <summary>
    /// 供料类型定义
    /// </summary>
    [Serializable]
    public enum FDTypeEnum
    {
        /// <summary>
        /// 料车
        /// </summary>
        [Description("料车")]
        Feeder = 0,

        /// <summary>
        /// 料盘
        /// </summary>
        [Description("料盘")]
        Tray,
    }



    /// <summary>
    /// 电机方向
    /// </summary>
    [Serializable]
    public enum DirEnum
    {
        /// <summary>
        /// 减方向
        /// </summary>
        [Description("-")]
        N = 0,

        /// <summary>
        /// 加方向
        /// </summary>
        [Description("+")]
        P = 1,
    }


    /// <summary>
    /// 输入IO定义
    /// </summary>
    [Serializable]
    public enum InputIOEnum
    {
        /// <summary>
        /// Numbers 0–56 are explicit. BT_Pause through SafetySign2_2M continue implicitly as 57–61,
        /// and SendBoardOut_4M is pinned at 62. Inserting a member before it would give a second
        /// member the value 62.
        /// </summary>
        [Description("X-高速IO")]
        XHS = 0,

        [Description("X-正限位")]
        XPS = 1,

        [Description("X-负限位")]
        XNS = 2,

        [Description("X-服保报警")]
        X_ServoAlarm = 3,

        /// <summary>
        /// X, Y, DX1, DX2 and DX each take four consecutive points in the same order (high-speed,
        /// positive limit, negative limit, servo alarm). So an axis starting at b uses b to b + 3;
        /// Y uses 4–7.
        /// </summary>
        [Description("Y-高速IO")]
        YHS = 4,

        [Description("Y-正限位")]
        YPS = 5,

        [Description("Y-负限位")]
        YNS = 6,

        [Description("Y-服保报警")]
        Y_ServoAlarm = 7,


        [Description("DX1-高速IO")]
        DX1HS = 8,

        [Description("DX1-正限位")]
        DX1PS = 9,

        [Description("DX1-负限位")]
        DX1NS = 10,

        [Description("DX1-服保报警")]
        DX1_ServoAlarm = 11,


        [Description("DX2-高速IO")]
        DX2HS = 12,

        [Description("DX2-正限位")]
        DX2PS = 13,

        [Description("DX2-负限位")]
        DX2NS = 14,

        [Description("DX2-服保报警")]
        DX2_ServoAlarm = 15,


        [Description("DX-高速IO")]
        DXHS = 16,

        [Description("DX-正限位")]
        DXPS = 17,

        [Description("DX-负限位")]
        DXNS = 18,

        [Description("DX-服保报警")]
        DX_ServoAlarm = 19,

        /// <summary>
        /// DY and Splint get only one point each (20 and 21), which breaks the four-point pattern
        /// above.
        /// </summary>
        [Description("DY-高速IO")]
        DYHS = 20,

        [Description("Splint-正限位")]
        SplintHS = 21,


        /// <summary>
        /// Z1HS–Z12HS are 22–33 and R1HS–R12HS are 34–45, so ZnHS = 21 + n and RnHS = 33 + n.
        /// </summary>
        [Description("Z1-正限位")]
        Z1HS = 22,

        [Description("Z2-正限位")]
        Z2HS = 23,

        [Description("Z3-正限位")]
        Z3HS = 24,

        [Description("Z4-正限位")]
        Z4HS = 25,

        [Description("Z5-正限位")]
        Z5HS = 26,

        [Description("Z6-正限位")]
        Z6HS = 27,

        [Description("Z7-正限位")]
        Z7HS = 28,

        [Description("Z8-正限位")]
        Z8HS = 29,

        [Description("Z9-正限位")]
        Z9HS = 30,

        [Description("Z10-正限位")]
        Z10HS = 31,

        [Description("Z11-正限位")]
        Z11HS = 32,

        [Description("Z12-正限位")]
        Z12HS = 33,


        [Description("R1-正限位")]
        R1HS = 34,

        [Description("R2-正限位")]
        R2HS = 35,

        [Description("R3-正限位")]
        R3HS = 36,

        [Description("R4-正限位")]
        R4HS = 37,

        [Description("R5-正限位")]
        R5HS = 38,

        [Description("R6-正限位")]
        R6HS = 39,

        [Description("R7-正限位")]
        R7HS = 40,

        [Description("R8-正限位")]
        R8HS = 41,

        [Description("R9-正限位")]
        R9HS = 42,

        [Description("R10-正限位")]
        R10HS = 43,

        [Description("R11-正限位")]
        R11HS = 44,

        [Description("R12-正限位")]
        R12HS = 45,


        /// <summary>
        /// Board and track sensors and signals occupy 46–53, and the two door states follow at 54
        /// and 55.
        /// </summary>
        [Description("板卡-左限位感应")]
        DXLeftS = 46,

        [Description("板卡-右限位感应")]
        DXRightS = 47,

        [Description("通过感应器")]
        InboardS = 48,

        [Description("停留感应器")]
        StayboardS = 49,

        [Description("定位感应器")]
        ReadyboardS = 50,

        [Description("出板感应器")]
        OutBoardS = 51,

        [Description("通知出板板卡板请求信号")]
        SendBoardOut = 52,

        [Description("PCB已定位Ready")]
        PCBReady = 53,

        [Description("前安全门状态")]
        DoorS1 = 54,

        [Description("后安全门状态")]
        DoorS2 = 55,

        [Description("外置启动按钮")]
        BT_Start = 56,

        [Description("外置暂停按钮")]
        BT_Pause,

        [Description("外置停止按钮")]
        BT_Stop,

        [Description("安全门串联信号")]
        SafetySignal,

        [Description("安全门前光幕信号")]
        SafetySign1_2M,

        [Description("安全门后光幕信号")]
        SafetySign2_2M,

        [Description("通知进板板卡板请求信号")]
        SendBoardOut_4M = 62,
    }

    public enum JogSpeedLeverEnum
    {
        /// <summary>
        /// Implicit values 0–3 in declaration order; Fast is the default.
        /// </summary>
        [Description("快速运动速度")]
        Fast = 0,
        [Description("正常运动速度")]
        Normal,
        [Description("慢速运动速度")]
        Slow,
        [Description("极慢速运动速度")]
        Slowest,
    }

    public enum JogStateEnum
    {
        /// <summary>
        /// Stop is 0, so a default JogStateEnum is Stop.
        /// </summary>
        [Description("JOG停止命令")]
        Stop = 0,
        [Description("JOG启动命令")]
        Start,
    }

    /// <summary>
    /// 进出框板定义
    /// </summary>
    public enum PCBBoardLocationModeEnum
    {
        /// <summary>
        /// Implicit values 0–3; ReadySensor is the default.
        /// </summary>
        [Description("定位传感器定位方式")]
        ReadySensor = 0,
        [Description("气阀定位方式")]
        Clyinder,
        [Description("吸嘴定位方式")]
        HeadNozzle,
        [Description("贴片机头定位方式")]
        Head,
    }

    /// <summary>
    /// 机器类型
    /// </summary>
    [Serializable]
    public enum DeviceEnum
    {
        /// <summary>
        /// Both values are explicit, 0 and 1.
        /// </summary>
        [Description("贴片机")]
        Placement = 0,
        [Description("点胶机")]
        Dispenser = 1,
    }

    /// <summary>
    /// Jog模式
    /// </summary>
    [Serializable]
    public enum OperationDirEnum
    {
        /// <summary>
        /// Z轴正方向移动
        /// </summary>
        [Description("Z轴正方向移动")]
        Up = 0,

        /// <summary>
        /// Z轴负方向移动
        /// </summary>
        [Description("Z轴正方向移动")]
        Down,

        /// <summary>
        /// 向左移动
        /// </summary>
        [Description("向左移动")]
        Left,

        /// <summary>
        /// 向右移动
        /// </summary>
        [Description("向右移动")]
        Right,

        /// <summary>
        /// 向左上移动
        /// </summary>
        [Description("向左上移动")]
        LeftUp,

        /// <summary>
        /// 向右上移动
        /// </summary>
        [Description("向右上移动")]
        RightUp,

        /// <summary>
        /// 向左下移动
        /// </summary>
        [Description("向左下移动")]
        LeftDown,

        /// <summary>
        /// 向右下移动
        /// </summary>
        [Description("向右下移动")]
        RightDown,
    }


    /// <summary>
    /// 输出IO定义
    /// </summary>
    [Serializable]
    public enum OutputIOEnum
    {
        /// <summary>
        /// Starts at 63, one past InputIOEnum's last value 62, so no input and output point share a
        /// number. The rest are implicit. Blow n = 65 + n (66–77) and Vacuum n = 77 + n (78–89).
        /// The cylinders are 90–93, PCB_Request 94, PCB_Existed 95, button lights 96–98, tower
        /// lights 99–101, Vacuum_Pump 102, SafetySign1_2M 103, SafetySign2_2M 104 and
        /// SendBoardIn_4M 105.
        /// </summary>
        [Description("Mark点光源输出")]
        MarkPointLight = 63,

        [Description("AOI光源输出")]
        AOILight,

        [Description("MvHandle光源输出")]
        MvHandleLight,

        [Description("1#吸嘴吹气")]
        Blow1,

        [Description("2#吸嘴吹气")]
        Blow2,

        [Description("3#吸嘴吹气")]
        Blow3,

        [Description("4#吸嘴吹气")]
        Blow4,

        [Description("5#吸嘴吹气")]
        Blow5,

        [Description("6#吸嘴吹气")]
        Blow6,

        [Description("7#吸嘴吹气")]
        Blow7,

        [Description("8#吸嘴吹气")]
        Blow8,

        [Description("9#吸嘴吹气")]
        Blow9,

        [Description("10#吸嘴吹气")]
        Blow10,

        [Description("11#吸嘴吹气")]
        Blow11,

        [Description("12#吸嘴吹气")]
        Blow12,


        [Description("1#吸嘴真空")]
        Vacuum1,

        [Description("2#吸嘴真空")]
        Vacuum2,

        [Description("3#吸嘴真空")]
        Vacuum3,

        [Description("4#吸嘴真空")]
        Vacuum4,

        [Description("5#吸嘴真空")]
        Vacuum5,

        [Description("6#吸嘴真空")]
        Vacuum6,

        [Description("7#吸嘴真空")]
        Vacuum7,

        [Description("8#吸嘴真空")]
        Vacuum8,

        [Description("9#吸嘴真空")]
        Vacuum9,

        [Description("10#吸嘴真空")]
        Vacuum10,

        [Description("11#吸嘴真空")]
        Vacuum11,

        [Description("12#吸嘴真空")]
        Vacuum12,


        [Description("定位气缸")]
        StayClyinder,

        [Description("阻挡气缸")]
        ReadyClyinder,

        [Description("Splint气缸")]
        SplintClyinder,

        [Description("出板机气缸")]
        OutBoardClyinder,

        [Description("PCB板请求信号")]
        PCB_Request,

        [Description("PCB板已定位信号")]
        PCB_Existed,


        [Description("启动按钮指示灯")]
        BT_Start_Light,

        [Description("暂停按钮指示灯")]
        BT_Pause_Light,

        [Description("停止按钮指示灯")]
        BT_Stop_Light,

        [Description("红色警示灯")]
        Alarm_Red_Light,

        [Description("Yellow-warning")]
        Alarm_Yellow_Light,

        [Description("Green-normal")]
        Alarm_Green_Light,

        [Description("NFV OUT-CHZ")]
        Vacuum_Pump,

        /// <summary>
        /// SafetySign1_2M and SafetySign2_2M also exist in InputIOEnum as 60 and 61. As members of
        /// different enums the names do not clash and keep separate values.
        /// </summary>
        [Description("安全门1光幕马达打开信号")]
        SafetySign1_2M,

        [Description("安全门2光幕马达打开信号")]
        SafetySign2_2M,

        [Description("通知板卡板请求信号")]
        SendBoardIn_4M,
    }

    /// <summary>
    /// 图像处理库
    /// </summary>
    public enum ImageRecognitionLibEnum
    {
        /// <summary>
        /// halcon is pinned at 0, so it is the default library value; opencv is 1.
        /// </summary>
        [Description("Halcon")]
        halcon=0,
        [Description("OpenCv")]
        opencv
    }

    /// <summary>
    /// 图像识别方法
    /// </summary>
    public enum ImageRecognitionMethodEnum
    {
        /// <summary>
        /// Implicit values 0–3; SingleFeature is the default.
        /// </summary>
        [Description("1个特征点，图心相对位置")]
        SingleFeature = 0,

        [Description("1个特征点，形心角度，形心方向，图心相对位置")]
        Core_Direction_Lens,

        [Description("2个特征点，角度，图心位置，2R尺寸")]
        TwoFeature_0,

        [Description("标准库匹配")]
        StandarLib
    }

    /// <summary>
    /// 图像处理格式
    /// </summary>
    public enum ImageFormatEnum
    {
        [Description("Bitmap格式，供halcon处理使用")]
        Bitmap = 0,

        [Description("Hobject格式，供opencv处理使用")]
        Hobject
    }

    /// <summary>
    /// 重量型贴片机PAP系统和非重量型贴片机PAP系统模式
    /// </summary>
    public enum PAPModeEnum
    {
        /// <summary>
        /// Normal is 0 and so the default; the two weight modes follow as 1 and 2.
        /// </summary>
        [Description("非重量PAP正常模式")]
        Normal = 0,

        [Description("重量PAP-2轴独立运动模式")]
        IndependentBy2M,

        [Description("重量PAP-2轴共用模式,单轨2Head可单轨生产，但受空间限制需阻挡器移动至Head侧取完料后，才允许Head进入，体验不佳，不推荐使用")]
        Common,
    }

    /// <summary>
    /// 双轨DMC模式
    /// </summary>
    [Serializable]
    public enum DebugModeEnum
    {
        /// <summary>
        /// Disable is 0, so an unset field means the mode is off.
        /// </summary>
        [Description("不启动")]
        Disable = 0,
        [Description("调试模式1，双轨运行，阻挡器与轨间运行在同一平面，速度慢，阻挡器放置位置较多的吸嘴若没办法取完再阻挡，机台会卡住，需人工移开阻挡器")]
        DebugMode1,
    }

    /// <summary>
    /// 算法类型
    /// </summary>
    public enum ComponentSubLibEnum
    {
        /// <summary>
        /// Implicit values 0–3 in declaration order.
        /// </summary>
        [Description("Part识别算法")]
        Part = 0,
        [Description("AOI识别算法")]
        AOI,
        [Description("点胶位置识别算法")]
        Dispenser,
        [Description("打字识别算法")]
        Program,
    }

    /// <summary>
    /// 文件格式
    /// </summary>
    public enum HJFileCvtEnum
    {
        /// <summary>
        /// Here the Description holds a wildcard file pattern rather than display text.
        /// </summary>
        [Description("*.txt")]
        TXT = 0,
        [Description("*.csv")]
        CSV,
    }

    /// <summary>
    /// 皮重取文字前后名
    /// </summary>
    public enum HJFileSplintStrEnum
    {
        [Description("第一字符串")]
        Str1 = 0,
        [Description("第二字符串")]
        Str2,
    }

    /// <summary>
    /// 飞拍方向------------------------------------------
    /// </summary>
    public enum FlyingDirEnum
    {
        /// <summary>
        /// No explicit values, so LeftToRight is 0 and the default.
        /// </summary>
        [Description("从左到右，面对机台，从正面而言，flying DX左视野从左至右飞拍")]
        LeftToRight,
        [Description("从右到左，面对机台，从正面而言，flying DX左视野从右至左飞拍")]
        RightToLeft
    }

    /// <summary>
    /// MvHandle通用软件属性类型
    /// </summary>
    public enum MvHandleFormPropertiesEnum
    {
        /// <summary>
        /// Implicit values 0–5; Developer is the default.
        /// </summary>
        [Description("通用开发者操作界面")]
        Developer = 0,

        [Description("定位相机")]
        Lens,

        [Description("通用模板匹配")]
        TemplateMatch,

        [Description("通用轮廓匹配")]
        ContourMatch,

        [Description("点胶机高度识别")]
        DispenserMatch,

        [Description("标准库匹配")]
        StandarLib,
    }

    /// <summary>
    /// MVHandle处理通用模式
    /// </summary>
    public enum MvHandleModeEnum
    {
        /// <summary>
        /// 飞拍方式
        /// </summary>
        [Description("DXMV")]
        DXFlying = 0,

        /// <summary>
        /// 飞拍方式
        /// </summary>
        [Description("飞拍MV")]
        FixCCDFlying,

        [Description("FixCCDx1方式")]
        FixCCDx1,

        [Description("FixCCDx4方式")]
        XnFixCCDx4,

        /// <summary>
        /// None comes last (4), not first. So default(MvHandleModeEnum) and an unset field are
        /// DXFlying rather than None.
        /// </summary>
        [Description("无")]
        None,
    }

    /// <summary>
    /// CCD列表
    /// </summary>
    [Serializable]
    public enum CCDTypeEnum
    {
        /// <summary>
        /// Implicit values in order. MarkPoint is 0, AOI 1, FlyingCCD 2, FixFlyingCCD 3 and
        /// FixHightPrecisionCCD 4. FixCCD1–FixCCD4 are 5–8 (FixCCDn = 4 + n), and FixCCDx4 is 9.
        /// </summary>
        [Description("MarkPointx4相机，绝对固定式相机，包含blob圆光学识别相机")]
        MarkPoint = 0,

        [Description("AOIx2，绝对固定式相机，AOI视觉处理演算")]
        AOI,

        [Description("FlyingCCDx4，相对固定式飞拍相机，X向Dx视野有附加相对机械身运动")]
        FlyingCCD,

        [Description("FixFlyingCCDx4，绝对固定式飞拍相机，相机视野相对不动")]
        FixFlyingCCD,

        [Description("FixHightPrecisionCCDx4，固定式高精度，Z轴高度已把视野bonding矫正，视野处于物料识别算法焦点上")]
        FixHightPrecisionCCD,

        [Description("FixCCD专用视野，变倍变焦1")]
        FixCCD1,

        [Description("FixCCD专用视野，变倍变焦2")]
        FixCCD2,

        [Description("FixCCD专用视野，变倍变焦3")]
        FixCCD3,

        [Description("FixCCD专用视野，变倍变焦4")]
        FixCCD4,

        [Description("FixCCD专用视野，全Head全视野FixCCD")]
        FixCCDx4,
    };


    /// <summary>
    /// 相机型号，品牌
    /// </summary>
    [Serializable]
    public enum CameraTypeEnum
    {
        /// <summary>
        /// Daheng is 0 and MindVision 1.
        /// </summary>
        [Description("大恒")]
        Daheng = 0,
        [Description("迈德威视")]
        MindVision,
    }

    /// <summary>
    /// Mark点相机选择模式
    /// </summary>
    [Serializable]
    public enum MarkPointCCDSelectedEnum
    {
        [Description("单色版本相机")]
        Monochrome = 0,
        [Description("彩色版本相机")]
        Color,

    }

    /// <summary>
    /// 相机触发模式
    /// </summary>
    [Serializable]
    public enum CCDTRIGModeEnum
    {
        /// <summary>
        /// SoftTrig is 0 and so the default trigger mode.
        /// </summary>
        [Description("软触发")]
        SoftTrig = 0,
        [Description("硬触发")]
        HardTrig
    }

    /// <summary>
    /// 吸嘴判定区类型
    /// </summary>
    [Serializable]
    public enum HeadCmpTypeEnum
    {
        /// <summary>
        /// BaseCmp takes 0, so each angle member sits at angle / 45 + 1. For example, Angle_90 is 3
        /// and Angle_315 is 8.
        /// </summary>
        [Description("基准相机")]
        BaseCmp = 0,

        [Description("0°朝向外侧相机")]
        Angle_0,

        [Description("45°朝向外侧相机")]
        Angle_45,

        [Description("90°朝向外侧相机")]
        Angle_90,

        [Description("135°朝向外侧相机")]
        Angle_135,

        [Description("180°朝向外侧相机")]
        Angle_180,

        [Description("225°朝向外侧相机")]
        Angle_225,

        [Description("270°朝向外侧相机")]
        Angle_270,

        [Description("315°朝向外侧相机")]
        Angle_315
    }

    /// <summary>
    /// 特征输出方式
    /// </summary>
    [Serializable]
    public enum FeatureOutputEnum
    {
        /// <summary>
        /// Implicit values 0–4; PositionAndAngle is the default.
        /// </summary>
        [Description("输出位置和角度")]
        PositionAndAngle = 0,

        [Description("输出位置")]
        Position,

        [Description("输出角度")]
        Angle,

        [Description("输出定位")]
        Location,

        [Description("输出形状")]
        Shape,
    }

    /// <summary>
    /// 轮廓/模版搜索模式
    /// </summary>
    [Serializable]
    public enum FeatureRecognitionEnum
    {
        /// <summary>
        /// Template is 0 and Contour 1.
        /// </summary>
        [Description("模板匹配")]
        Template = 0,

        [Description("轮廓匹配")]
        Contour,
    }

    /// <summary>
    /// 同轨定位识别方式
    /// </summary>
    [Serializable]
    public enum MvHandleOutputMethodEnum
    {
        /// <summary>
        /// Implicit values 0–2; SmallestRectangle is the default.
        /// </summary>
        [Description("最小方框")]
        SmallestRectangle = 0,

        [Description("最小矩形")]
        SmallestCircle,

        [Description("不规则形状")]
        Irregular,
    }

    /// <summary>
    /// 进出板机类型
    /// </summary>
    [Serializable]
    public enum BusBoardTypeEnum
    {
        /// <summary>
        /// Implicit values 0 and 1.
        /// </summary>
        [Description("抛料板，无吹气结构")]
        nVacuum_nBlow = 0,

        [Description("出板板，有吹气结构")]
        nVacuum_1Blow,
    }

    /// <summary>
    /// 抛料板卡板机工作模式
    /// </summary>
    [Serializable]
    public enum OutBoardModeEnum
    {
        /// <summary>
        /// Implicit values 0–3; Normal is the default.
        /// </summary>
        [Description("正常工作模式，适用Dispenser及")]
        Normal = 0,

        [Description("等待PCB请求，有请求不管已抛会流过来否，防吃料错别机台供请求，适用于Northwind产线贴片机")]
        WaitForPCBRequest,

        [Description("直接抛板，弃上板下区防PCB板吃料，适用检测AOI,检測AOI請抛板在AOI後端")]
        DirectOutBoard,

        [Description("人工取板，为了判修机台开发，适用于判修台AOI机台，AZ后设备App_OBoard.DownStreamState = Blocked;的分配给人工取板方式，否则机台会吃料就相当于一台直接抛板的机台")]
        ManuPick,
    }


    /// <summary>
    /// MCN主控密码等级
    /// </summary>
    [Serializable]
    public enum PasswordLevelEnum
    {
        /// <summary>
        /// Values rise in declaration order from 0 to 3, so numeric comparison follows list order,
        /// with AboveNormal highest.
        /// </summary>
        [Description("一般客户端用户等级")]
        NormalClient = 0,

        [Description("高级开发者用户等级，进行必要的拆装调试")]
        Developer,

        [Description("超级开发者用户等级，高等级密码需知")]
        SuperDeveloper,

        [Description("超高级权限用户等级，其他用户权限都覆盖了，因用户系统计算规定")]
        AboveNormal,
    }

    /// <summary>
    /// 推模式
    /// </summary>
    public enum PushModeEnum
    {
        /// <summary>
        /// RealTime is 0 by position and so the default; Finished is 1.
        /// </summary>
        [Description("DMC实时推数据")]
        RealTime,

        [Description("MCN命令处理完毕统一推DMC数据")]
        Finished
    }
}
