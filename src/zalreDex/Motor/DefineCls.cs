/*
 * Shared constants and enumerations for the motion card layer, plus three lookups that turn a raw
 * UInt16 code into a Chinese description. Each lookup switches on codes cast from its enum and
 * falls back to a fixed "undefined" string for any value without a case, so it accepts any UInt16
 * without a range check. Enum numbers come from declaration order, except for the explicit starts
 * at OpenCard = 1 and Parm_AxLimitAccExcessive = 500, so inserting a member in the middle shifts
 * every later value.
 */
using System;

namespace talmeNix.zalreDex.Motor
{
    /// <summary>
    /// Contains only constants, nested enums and static methods, so nothing here needs an instance.
    /// </summary>
    public class DefineCls
    {
        /// <summary>
        /// 最大数据长度
        /// </summary>
        public const int MaxDataLength = 1000;

        /// <summary>
        /// Card的一些数组的长度
        /// </summary>
        public const int CardParm_StrLen = 32;
        /// <summary>
        /// Being const, these values are compiled into any assembly that reads them, so changing
        /// one needs those assemblies rebuilt as well.
        /// </summary>
        public const int CardParm_ChipUniqueIDLen = 3;
        public const int CardParm_IPLen = 4;
        public const int CardParm_MachineCodeLen = 8;

        /// <summary>
        /// 轴参数Parm_Jog里的速度参数最大个数
        /// </summary>
        public const int AxParm_JogVelsLen = 4;

        /// <summary>
        /// 轨迹插补里VelsAndDiss最大个数
        /// </summary>
        public const int WaveForm_VelsAndDissLen = 5000;
        /// <summary>
        /// 轨迹插补里Ts最大个数
        /// </summary>
        public const int WaveForm_TsLen = 50000;

        /// <summary>
        /// 指定枚举类型参数
        /// </summary>
        public enum ParmTypeEnum
        {
            /// <summary>
            /// Numbered implicitly from 0 at AxBaseInfo to 13 at AxPPU, and the sequence continues
            /// through the groups below.
            /// </summary>
            AxBaseInfo,
            AxPluseOutMode,
            AxMoveVel,
            AxJogVel,
            AxVelDistance,
            AxVelTorque,
            AxHardLimit,
            AxSWLimit,
            AxLimitVel,
            AxHome,
            AxMotorIO,
            AxMotorDir,
            AxStepMotor,
            AxPPU,

            /// <summary>
            /// Blank lines only group members, and numbering continues across them, so
            /// IOONLevel_Input is 14 and PWMConfig is 17.
            /// </summary>
            IOONLevel_Input,
            IOONLevel_Output,
            IOInitState_Output,

            PWMConfig,
            PWMOut,

            DACConfig,
            DACOut,

            CompareConfig,
            CompareData,
            ClearCompareData,
            ResetComparedFlag,


            /// <summary>
            /// IP is 25 and WriteCardBaseInfo, the last member, is 33; adding a member before IP
            /// would renumber everything after it.
            /// </summary>
            IP,
            MachineCode,
            ChipUniqueID,

            ExtPWRState,

            ClrWaveForm,
            WaveFormParm,
            WaveFormVelsAndDiss,
            WaveFormTs,
            WriteCardBaseInfo
        }

        /// <summary>
        /// 指令枚举类型
        /// </summary>
        public enum CMDEnum
        {
            /// <summary>
            /// Alarm takes 0 implicitly. The explicit OpenCard = 1 is the value it would get
            /// anyway, and the rest count up from there.
            /// </summary>
            Alarm,

            OpenCard = 1,
            GetCardVersion,
            ResetCard,

            SetParm,
            GetParm,

            /// <summary>
            /// The I/O commands run from GetInIoBitState at 6 to SetAllOutIoPluses at 13.
            /// </summary>
            GetInIoBitState,
            GetAllInIoState,
            GetOutIoBitState,
            GetAllOutIoState,
            SetOutIoBitState,
            SetAllOutIoState,
            SetOutIoPlusesBit,
            SetAllOutIoPluses,

            GetMotorIoState,
            SetMotorIoServON,
            SetMotorIoClrARM,

            GetCommandPos,
            GetEncodePos,
            SetCommandPos,
            SetEncodePos,

            GetMotionSpeed,
            GetMotionStatus,
            GetMultipleMotionStatus,
            GetStatus,
            GetHomeDoneFlag,

            /// <summary>
            /// MotionStop is 26 and CardEmgStop 27, and the list ends with Home at 30.
            /// </summary>
            MotionStop,
            CardEmgStop,
            Jog,
            PT,
            Home
        }

        /// <summary>
        /// ARM枚举类型解析函数
        /// </summary>
        /// <param name="InfoId"></param>
        /// <returns></returns>
        public static string CvtARMEnumToStr(UInt16 InfoId)
        {
            // Starts with the fallback text, so any code without a case, such as 9 to 499 or
            // anything above 523, returns it unchanged.
            string ret = "ARMEnum 未定义";
            switch (InfoId)
            {
                // Cases 0 to 8 are the axis state alarms; each enum member has its own case, so a
                // new member needs a matching case or it gets the fallback text.
                case (UInt16)ARMEnum.None:
                    ret = "正常";
                    break;
                case (UInt16)ARMEnum.AxIdExcessive:
                    ret = "轴号溢出";
                    break;

                case (UInt16)ARMEnum.AxRuning:
                    ret = "当前轴处于运行状态";
                    break;

                case (UInt16)ARMEnum.AxServARM:
                    ret = "伺服报警";
                    break;

                case (UInt16)ARMEnum.AxEmgARM:
                    ret = "急停报警";
                    break;

                case (UInt16)ARMEnum.AxPLimitARM:
                    ret = "当前轴处于正限传感器位置";
                    break;

                case (UInt16)ARMEnum.AxMLimitARM:
                    ret = "当前轴处于负限传感器位置";
                    break;

                case (UInt16)ARMEnum.AxSWPLimitARM:
                    ret = "当前轴位置大于软限位最大位置";
                    break;

                case (UInt16)ARMEnum.AxSWMLimitARM:
                    ret = "当前轴位置小于软限位最小位置";
                    break;

                // The parameter-check codes start at 500 and run to 523. For example, 505 is
                // Parm_AxMoveVelVelGreaterThanLimitVel and maps to the MoveVel speed-above-limit
                // text.
                case (UInt16)ARMEnum.Parm_AxLimitAccExcessive:
                    ret = "轴极限加速度大于 4000000000 ";
                    break;

                case (UInt16)ARMEnum.Parm_AxLimitAccLessThanZero:
                    ret = "轴极限加速度小于零 ";
                    break;

                case (UInt16)ARMEnum.Parm_AxLimitVelExcessive:
                    ret = "轴极限速度大于 200000 ";
                    break;

                case (UInt16)ARMEnum.Parm_AxLimitVelLessThanZero:
                    ret = "轴极限速度小于零";
                    break;

                case (UInt16)ARMEnum.Parm_AxMoveVelAccGreaterThanLimitAcc:
                    ret = "轴MoveVel加速度大于极限加速度";
                    break;

                case (UInt16)ARMEnum.Parm_AxMoveVelVelGreaterThanLimitVel:
                    ret = "轴MoveVel速度大于极限速度";
                    break;

                case (UInt16)ARMEnum.Parm_AxMoveVelAccLessThanZero:
                    ret = "轴MoveVel加速度小于零";
                    break;

                case (UInt16)ARMEnum.Parm_AxMoveVelVelLessThanZero:
                    ret = "轴MoveVel速度小于零";
                    break;

                case (UInt16)ARMEnum.Parm_AxMoveVelViGreaterThanVm:
                    ret = "轴MoveVel初速度大于运行速度";
                    break;

                case (UInt16)ARMEnum.Parm_AxMoveVelVfGreaterThanVm:
                    ret = "轴MoveVel末速度大于运行速度";
                    break;

                case (UInt16)ARMEnum.Parm_AxJogVelAccGreaterThanLimitAcc:
                    ret = "轴JogVel加速度大于极限加速度";
                    break;

                case (UInt16)ARMEnum.Parm_AxJogVelVelGreaterThanLimitVel:
                    ret = "轴JogVel速度大于极限速度";
                    break;

                case (UInt16)ARMEnum.Parm_AxJogVelAccLessThanZero:
                    ret = "轴JogVel加速度小于零";
                    break;

                case (UInt16)ARMEnum.Parm_AxJogVelVelLessThanZero:
                    ret = "轴JogVel速度小于零";
                    break;

                case (UInt16)ARMEnum.Parm_AxJogVelViGreaterThanVm:
                    ret = "轴JogVel初速度大于运行速度";
                    break;

                case (UInt16)ARMEnum.Parm_AxJogVelVfGreaterThanVm:
                    ret = "轴JogVel末速度大于运行速度";
                    break;

                // Code 516, the one JogVel check that is not about speed or acceleration values.
                case (UInt16)ARMEnum.Parm_AxJogVelSpeedLevelWrongValue:
                    ret = "轴JogVels速度等级大于4";
                    break;

                case (UInt16)ARMEnum.Parm_AxHomeVelAccGreaterThanLimitAcc:
                    ret = "轴HomeVel加速度大于极限加速度";
                    break;

                case (UInt16)ARMEnum.Parm_AxHomeVelVelGreaterThanLimitVel:
                    ret = "轴HomeVel速度大于极限速度";
                    break;

                case (UInt16)ARMEnum.Parm_AxHomeVelAccLessThanZero:
                    ret = "轴HomeVel加速度小于零";
                    break;

                case (UInt16)ARMEnum.Parm_AxHomeVelVelLessThanZero:
                    ret = "轴HomeVel速度小于零";
                    break;

                case (UInt16)ARMEnum.Parm_AxHomeVelViGreaterThanVm:
                    ret = "轴HomeVel初速度大于运行速度";
                    break;

                case (UInt16)ARMEnum.Parm_AxPosGreaterThanMaxtPos:
                    ret = "轴目标位置大于软限位最大位置";
                    break;

                case (UInt16)ARMEnum.Parm_AxPosLessThanMinPos:
                    ret = "轴目标位置小于软限位最小位置";
                    break;
            }
            return ret;
        }

        /// <summary>
        /// ARM类型枚举类型
        /// </summary>
        public enum ARMEnum
        {
            /// <summary>
            /// Members 0 to 8 are numbered implicitly. The jump to 500 leaves 9 to 499 free, so
            /// state alarms can be appended after AxSWMLimitARM without moving the parameter codes.
            /// </summary>
            None,
            AxIdExcessive,//轴号溢出
            AxRuning,//当前轴处于运行状态

            AxServARM,//伺服报警
            AxEmgARM,//紧急停止报警
            AxPLimitARM,//正限位触及
            AxMLimitARM,//负限位触及
            AxSWPLimitARM,//软正限位触及
            AxSWMLimitARM,//软负限位触及

            /// <summary>
            /// The explicit 500 anchors this block, which ends at Parm_AxPosLessThanMinPos = 523.
            /// HomeVel has no end-speed member, so its group has five entries where MoveVel has
            /// six.
            /// </summary>
            Parm_AxLimitAccExcessive = 500,//轴:极限加速度过大
            Parm_AxLimitAccLessThanZero,//轴:极限加速度小于0
            Parm_AxLimitVelExcessive,//轴:极限速度过大
            Parm_AxLimitVelLessThanZero,//轴:极限速度小于0
            Parm_AxMoveVelAccGreaterThanLimitAcc,//轴MoveVel参数:定位速度加速度大于极限加速度
            Parm_AxMoveVelVelGreaterThanLimitVel,//轴MoveVel参数:定位速度大于极限速度
            Parm_AxMoveVelAccLessThanZero,//轴MoveVel参数:定位速度加速度小于0
            Parm_AxMoveVelVelLessThanZero,//轴MoveVel参数:定位速度小于0
            Parm_AxMoveVelViGreaterThanVm,//轴MoveVel参数:定位速度初速度大于运行速度
            Parm_AxMoveVelVfGreaterThanVm,//轴MoveVel参数:定位速度末速度大于运行速度
            /// <summary>
            /// The JogVel group covers 510 to 516, one more than MoveVel because of the speed-level
            /// check.
            /// </summary>
            Parm_AxJogVelAccGreaterThanLimitAcc,
            Parm_AxJogVelVelGreaterThanLimitVel,
            Parm_AxJogVelAccLessThanZero,
            Parm_AxJogVelVelLessThanZero,
            Parm_AxJogVelViGreaterThanVm,
            Parm_AxJogVelVfGreaterThanVm,
            Parm_AxJogVelSpeedLevelWrongValue,//轴JogVels参数:速度等级 0 - 4
            Parm_AxHomeVelAccGreaterThanLimitAcc,//轴HomeVel参数:定位速度加速度大于极限加速度
            Parm_AxHomeVelVelGreaterThanLimitVel,//轴HomeVel参数:定位速度大于极限速度
            Parm_AxHomeVelAccLessThanZero,//轴HomeVel参数:定位速度加速度小于0
            Parm_AxHomeVelVelLessThanZero,//轴HomeVel参数:定位速度小于0
            Parm_AxHomeVelViGreaterThanVm,//轴HomeVel参数:定位速度初速度大于运行速度
            Parm_AxPosGreaterThanMaxtPos,//轴目标位置大于软限位最大位置
            Parm_AxPosLessThanMinPos//轴目标位置小于软限位最小位置

        }

        /// <summary>
        /// 停止原因枚举类型
        /// </summary>
        public enum StopReasonEnum
        {
            /// <summary>
            /// Numbered 0 to 15 in order. A new reason also needs a case in CvtStopReasonEnumToStr,
            /// or it will be shown as undefined.
            /// </summary>
            MCStopReasonEnum_Normal,
            MCStopReasonEnum_INPStopIM,//定位超时

            MCStopReasonEnum_HomeARMStopIM,//回零报警

            MCStopReasonEnum_ServARMStopIM,//伺服报警
            MCStopReasonEnum_EmgStopIM,//急停信号报警

            MCStopReasonEnum_CMDStopSD,//命令减速停止
            MCStopReasonEnum_CMDStopIM,//命令立即停止

            /// <summary>
            /// The IM and SD variants are separate codes; for example, PLimitStopIM is 7 and
            /// PLimitStopSD is 9.
            /// </summary>
            MCStopReasonEnum_PLimitStopIM,
            MCStopReasonEnum_MLimitStopIM,
            MCStopReasonEnum_PLimitStopSD,
            MCStopReasonEnum_MLimitStopSD,

            MCStopReasonEnum_LtcStopIM,
            MCStopReasonEnum_SWPLimitStopIM,
            MCStopReasonEnum_SWMLimitStopIM,
            MCStopReasonEnum_SWPLimitStopSD,
            MCStopReasonEnum_SWMLimitStopSD,
            //在这后面进行扩充
        }

        /// <summary>
        /// 停止原因枚举转换函数
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static string CvtStopReasonEnumToStr(UInt16 Id)
        {
            // Returns directly from each case. Codes 0 to 15 all have text, and 16 or higher falls
            // to the default.
            switch (Id)
            {
                case (UInt16)StopReasonEnum.MCStopReasonEnum_Normal: return "正常停止";
                case (UInt16)StopReasonEnum.MCStopReasonEnum_INPStopIM: return "定位超时";
                case (UInt16)StopReasonEnum.MCStopReasonEnum_HomeARMStopIM: return "回零报警";
                case (UInt16)StopReasonEnum.MCStopReasonEnum_ServARMStopIM: return "伺服报警";
                case (UInt16)StopReasonEnum.MCStopReasonEnum_EmgStopIM: return "急停信号报警";
                case (UInt16)StopReasonEnum.MCStopReasonEnum_CMDStopSD: return "命令减速停止";
                case (UInt16)StopReasonEnum.MCStopReasonEnum_CMDStopIM: return "命令立即停止";

                case (UInt16)StopReasonEnum.MCStopReasonEnum_PLimitStopIM: return "正限位立即停止";
                case (UInt16)StopReasonEnum.MCStopReasonEnum_MLimitStopIM: return "负限位立即停止";
                case (UInt16)StopReasonEnum.MCStopReasonEnum_PLimitStopSD: return "正限位减速停止";
                case (UInt16)StopReasonEnum.MCStopReasonEnum_MLimitStopSD: return "负限位减速停止";

                case (UInt16)StopReasonEnum.MCStopReasonEnum_LtcStopIM: return "锁存立即停止";
                case (UInt16)StopReasonEnum.MCStopReasonEnum_SWPLimitStopIM: return "正软限位立即停止";
                case (UInt16)StopReasonEnum.MCStopReasonEnum_SWMLimitStopIM: return "负软限位立即停止";
                case (UInt16)StopReasonEnum.MCStopReasonEnum_SWPLimitStopSD: return "正软限位减速停止";
                case (UInt16)StopReasonEnum.MCStopReasonEnum_SWMLimitStopSD: return "负软限位减速停止";
                default: return "StopReasonEnum 未定义";
            }
        }

        /// <summary>
        /// 是否等待回零完成枚举类型
        /// </summary>
        public enum HomeDoneEnum
        {
            /// <summary>
            /// Values 0 to 6: 0 means the search has not finished, 1 means it completed, and 2 to 6
            /// are the distinct ways it can quit.
            /// </summary>
            HomeDoneEnum_UnFinish,//未完成原点搜索
            HomeDoneEnum_Finish,//完成原点搜索

            HomeDoneEnum_Quit_CannotFindOrg,//回零失败：原点信号找不到
            HomeDoneEnum_Quit_WrongDir,//回零失败：寻找方向错误
            HomeDoneEnum_Quit_PLimitAndMLimitTrigSameTime,//回零失败：同时触发正负限位
            HomeDoneEnum_Quit_CannotFindEz,//回零失败：找不到Ez分离信号
            HomeDoneEnum_Quit_CMDStop,//命令减速中断回零动作
        }

        /// <summary>
        /// 回零完成状态枚举转换函数
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static string CvtHomeDoneEnumToStr(UInt16 Id)
        {
            // Every HomeDoneEnum member has a case, so only values 7 and above give the undefined
            // text; for example, 4 maps to the text for both limits triggering at once.
            switch (Id)
            {
                case (UInt16)HomeDoneEnum.HomeDoneEnum_UnFinish: return "回零未完成";
                case (UInt16)HomeDoneEnum.HomeDoneEnum_Finish: return "回零完成";

                case (UInt16)HomeDoneEnum.HomeDoneEnum_Quit_CannotFindOrg: return "找不到原点信号";
                case (UInt16)HomeDoneEnum.HomeDoneEnum_Quit_WrongDir: return "回零方向错误";
                case (UInt16)HomeDoneEnum.HomeDoneEnum_Quit_PLimitAndMLimitTrigSameTime: return "正负限位同时触发";
                case (UInt16)HomeDoneEnum.HomeDoneEnum_Quit_CannotFindEz: return "找不到Ez信号";
                case (UInt16)HomeDoneEnum.HomeDoneEnum_Quit_CMDStop: return "命令停止";
                default: return "HomeDoneEnum 未定义";
            }

        }
    }
}
