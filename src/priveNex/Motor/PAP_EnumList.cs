/*
 * Builds a set of static lookup tables, each a list of PAP_Enum_Def entries that pair a display
 * Name, an integer code (ID) and a Note, and offers linear-scan lookups across them. Init fills
 * every table from literals. The constructor only calls Init, so creating an instance rebuilds the
 * shared static state that all callers read. The four lookup methods walk a table in insertion
 * order, return the first match, and throw a plain Exception when nothing matches. Init must
 * therefore have run before any lookup, or every call throws. Codes are fixed per entry and are
 * not list positions.
 */
using System;
using System.Collections.Generic;

namespace talmeNix.priveNex.Motor
{
    /// <summary>
    /// Every member is static. An instance carries no state of its own, and constructing one serves
    /// only to run Init.
    /// </summary>
    public class PAP_EnumList
    {
        /// <summary>
        /// Each construction repopulates every static table. Because Init clears each list first,
        /// building several instances leaves one copy of each entry rather than multiplying them.
        /// </summary>
        public PAP_EnumList()
        {
            // Without this call, or a direct call to Init elsewhere, the static lists stay empty,
            // because their field initializers only create empty lists. GetName, GetNote, GetID
            // and GetAxisID would then all throw.
            Init();

        }
        /// <summary>
        /// Machine codes are sparse: 0 to 3, then 30 and 31, then 50. A caller holding a code must
        /// resolve it through GetName or GetNote. Indexing the list by code, as in
        /// MachineCodeEnumList[30], would run past its seven entries.
        /// </summary>
        public static List<PAP_Enum_Def> MachineCodeEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> DeviceEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> FeederModeEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> MvHandleModeEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> DebugModeEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> BusBoardTypeEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> MarkPointCCDSelectedEnumList = new List<PAP_Enum_Def>();
        /// <summary>
        /// Holds 38 entries coded 0 to 37 in this order: Z1–Z12, R1–R12, the eleven named single
        /// axes, then the grouped Z_ALL, R_ALL and Machine codes. GetAxisID is the one lookup bound
        /// to this list.
        /// </summary>
        public static List<PAP_Enum_Def> AxisNameEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> CardTypeEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> CCDTypeEnumList = new List<PAP_Enum_Def>();
        /// <summary>
        /// Input and output signals share one numbering. This list uses codes 0 to 62, and
        /// OutputIOEnumList continues from 63 to 105, so no code appears in both. A lookup must
        /// still be handed the list that actually holds the code.
        /// </summary>
        public static List<PAP_Enum_Def> InputIOEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> OutputIOEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> JogSpeedLeverEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> JogStateEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> DirEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> OperationDirEnumList = new List<PAP_Enum_Def>();
        /// <summary>
        /// The first code here is 1, not 0. A default int of 0 finds no entry, and GetName or
        /// GetNote throws for it.
        /// </summary>
        public static List<PAP_Enum_Def> PCBBoardWorkModeEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> PCBBoardLocationModeEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> FDTypeEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> FDLocationEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> CCDTRIGModeEnumList = new List<PAP_Enum_Def>();
        /// <summary>
        /// Entries run 0, 1, 2, 5, 6, 7, 8, so list position and code part ways from the fourth
        /// entry on; for example, position 3 holds code 5.
        /// </summary>
        public static List<PAP_Enum_Def> SoftTrigFunctionEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> ResultDataEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> PAPOrderModeEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> FlyingDirEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> RequestEnableEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> PushModeEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> ComponentSubLibEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> MvHandleOutputMethodEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> ImageRecognitionLibEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> ImageRecognitionMethodEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> MvHandleFormPropertiesEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> FeatureOutputEnumEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> StandarPartLibTypedEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> FeatureRecognitionEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> ImageFormatEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> RoiColorEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> RoiOperationTypeEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> RoiShapeEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> PasswordLevelEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> PAPModeEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> HeadCmpTypeEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> OutBoardModeEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> CameraTypeEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> HJFileCvtEnumList = new List<PAP_Enum_Def>();
        /// <summary>
        /// Unlike the other tables, the Names here are literal character strings rather than
        /// display labels; see how they are written in Init.
        /// </summary>
        public static List<PAP_Enum_Def> HJFileSplintStrEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> QuitMoveAllZPosTypeEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> DMTestModeEnumList = new List<PAP_Enum_Def>();
        public static List<PAP_Enum_Def> SoftWinFormTypeEnumList = new List<PAP_Enum_Def>();
        /// <summary>
        /// Fills all 49 tables in a fixed sequence. Each block clears its list and then adds
        /// entries in a fixed order. That order is the order every lookup scans, so reordering
        /// entries changes which one wins if a Name or ID is ever repeated within a list. The
        /// method is static and can be called directly without creating an instance.
        /// </summary>
        public static  void  Init()
        {
            // Clearing first is what stops a repeated Init from appending a second copy of every
            // entry. Each table below follows the same clear-then-add pattern.
            MachineCodeEnumList.Clear();
            MachineCodeEnumList.Add(new PAP_Enum_Def("MC_10H1M13F01", 0 ,"10头-单模组-13间距-F01"));
            MachineCodeEnumList.Add(new PAP_Enum_Def("MC_8H1M20F01" , 1 ,"8头-单模组-20间距-F01"));
            MachineCodeEnumList.Add(new PAP_Enum_Def("MC_4H1M39G01" , 2 ,"4头-单模组-39间距-G01"));
            MachineCodeEnumList.Add(new PAP_Enum_Def("MC_1H1M00D01" , 3 ,"1头-单模组-00间距-D01"));
            // The code jumps from 3 to 30 here and to 50 on the next entry. IDs are fixed values,
            // not counters, so a new entry must be given an unused code explicitly.
            MachineCodeEnumList.Add(new PAP_Enum_Def("MC_10H2M13F01", 30,"10头-双模组-13间距-F01(旧双模组)"));
            MachineCodeEnumList.Add(new PAP_Enum_Def("MC_8H2M20G01" , 31 ,"8头-双模组-20间距-F01(新模组)"));
            MachineCodeEnumList.Add(new PAP_Enum_Def("MC_8H4M105G01",  50,"8头-4模组-10.5间距-G01"));
            DeviceEnumList.Clear();
            DeviceEnumList.Add(new PAP_Enum_Def("贴片机",0 ,"贴片机类型"));
            DeviceEnumList.Add(new PAP_Enum_Def("点胶机",1,"点胶机类型"));
           
            FeederModeEnumList.Clear();
            FeederModeEnumList.Add(new PAP_Enum_Def("脉冲触发(下降沿)", 0, "脉冲触发(下降沿)"));
            FeederModeEnumList.Add(new PAP_Enum_Def("脉冲触发(上升沿)", 1, "脉冲触发(上升沿)"));
            FeederModeEnumList.Add(new PAP_Enum_Def("关闭飞达功能", 2, "关闭飞达功能"));

            MvHandleModeEnumList.Clear();
            MvHandleModeEnumList.Add(new PAP_Enum_Def("运动飞行拍照", 0, "相机随头部运动"));
            MvHandleModeEnumList.Add(new PAP_Enum_Def("固定飞行拍照", 1, "固定相机飞行拍照"));
            MvHandleModeEnumList.Add(new PAP_Enum_Def("高速固定相机X1", 2, "高速固定相机X1"));
            MvHandleModeEnumList.Add(new PAP_Enum_Def("4个固定拍照", 3, "4个固定拍照"));
            MvHandleModeEnumList.Add(new PAP_Enum_Def("无元件识别", 4, "无元件识别"));

            DebugModeEnumList.Clear();
            DebugModeEnumList.Add(new PAP_Enum_Def("关闭调试模式", 0, "关闭调试模式"));
            DebugModeEnumList.Add(new PAP_Enum_Def("调试模式1", 1, "不出板连续贴装模式"));

            BusBoardTypeEnumList.Clear();
            BusBoardTypeEnumList.Add(new PAP_Enum_Def("n个真空+n个吹气", 0, "n个真空+n个吹气"));
            BusBoardTypeEnumList.Add(new PAP_Enum_Def("n个真空+1个吹气", 1, "n个真空+1个吹气"));

            MarkPointCCDSelectedEnumList.Clear();
            // Code 0 is the entry whose Note marks it as the default choice; code 1 is the
            // alternative.
            MarkPointCCDSelectedEnumList.Add(new PAP_Enum_Def("黑白相机", 0, "默认选项"));
            MarkPointCCDSelectedEnumList.Add(new PAP_Enum_Def("彩色相机", 1, "调用AOI相机"));

            // Z axes map as code = n - 1, so Z1 is 0 and Z12 is 11.
            AxisNameEnumList.Clear();
            AxisNameEnumList.Add(new PAP_Enum_Def("Z1", 0, "Z1轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("Z2", 1, "Z2轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("Z3", 2, "Z3轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("Z4", 3, "Z4轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("Z5", 4, "Z5轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("Z6", 5, "Z6轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("Z7", 6, "Z7轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("Z8", 7, "Z8轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("Z9", 8, "Z9轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("Z10", 9, "Z10轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("Z11", 10, "Z11轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("Z12", 11, "Z12轴"));

            // R axes follow the twelve Z axes with code = n + 11, so R1 is 12 and R5 is 16.
            AxisNameEnumList.Add(new PAP_Enum_Def("R1", 12, "R1轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("R2", 13, "R2轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("R3", 14, "R3轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("R4", 15, "R4轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("R5", 16, "R5轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("R6", 17, "R6轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("R7", 18, "R7轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("R8", 19, "R8轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("R9", 20, "R9轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("R10", 21, "R10轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("R11", 22, "R11轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("R12", 23, "R12轴"));

            // The single axes take 24 to 34 in the order listed. DX1 and DX2 carry the same Note,
            // so GetNote cannot tell them apart, while GetName and GetAxisID can.
            AxisNameEnumList.Add(new PAP_Enum_Def("X", 24, "X轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("Y", 25, "Y轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("DX1", 26, "进出板轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("DX2", 27, "进出板轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("DX", 28, "飞行相机轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("DY", 29, "调宽轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("Splint", 30, "顶板轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("CB1", 31, "传送带1"));
            AxisNameEnumList.Add(new PAP_Enum_Def("CB2", 32, "传送带2"));
            AxisNameEnumList.Add(new PAP_Enum_Def("CB3", 33, "传送带3"));
            AxisNameEnumList.Add(new PAP_Enum_Def("CX", 34, "栅尺轴"));

            // These three codes name groups rather than one axis: all Z axes, all R axes, and the
            // whole machine. GetAxisID resolves them like any other name, so "Z_ALL" gives 35.
            AxisNameEnumList.Add(new PAP_Enum_Def("Z_ALL", 35, "所有Z轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("R_ALL", 36, "所有R轴"));
            AxisNameEnumList.Add(new PAP_Enum_Def("Machine", 37, "整机操作"));

            CardTypeEnumList.Clear();
            CardTypeEnumList.Add(new PAP_Enum_Def("XY运动控制卡", 0, "XY运动控制卡"));
            CardTypeEnumList.Add(new PAP_Enum_Def("进出板控制卡", 1, "进出板控制卡"));
            CardTypeEnumList.Add(new PAP_Enum_Def("Z轴卡", 2, "Z轴卡"));
            CardTypeEnumList.Add(new PAP_Enum_Def("R轴卡", 3, "R轴卡"));
            CardTypeEnumList.Add(new PAP_Enum_Def("相机触发控制卡", 4, "相机触发控制卡"));

            CCDTypeEnumList.Clear();
            CCDTypeEnumList.Add(new PAP_Enum_Def("Mark点相机", 0, "Mark点相机"));
            CCDTypeEnumList.Add(new PAP_Enum_Def("AOI相机", 1, "AOI相机"));
            CCDTypeEnumList.Add(new PAP_Enum_Def("运动飞行相机", 2, "运动飞行相机"));
            CCDTypeEnumList.Add(new PAP_Enum_Def("固定飞行拍照相机", 3, "固定飞行拍照相机"));
            CCDTypeEnumList.Add(new PAP_Enum_Def("固定相机x1", 4, "固定相机x1"));
            CCDTypeEnumList.Add(new PAP_Enum_Def("固定相机1", 5, "固定相机1"));
            CCDTypeEnumList.Add(new PAP_Enum_Def("固定相机2", 6, "固定相机2"));
            CCDTypeEnumList.Add(new PAP_Enum_Def("固定相机3", 7, "固定相机3"));
            CCDTypeEnumList.Add(new PAP_Enum_Def("固定相机4", 8, "固定相机4"));
            CCDTypeEnumList.Add(new PAP_Enum_Def("固定相机x4", 9, "固定相机x4"));

            InputIOEnumList.Clear();
            // Each of the five axes X, Y, DX1, DX2 and DX gets a block of four codes, always in
            // the order homing, positive limit, negative limit, servo alarm. The block starts are
            // 0, 4, 8, 12 and 16. Because the alarm input is start + 3, the DX2 alarm is 12 + 3 =
            // 15.
            InputIOEnumList.Add(new PAP_Enum_Def("X轴回零(IN)", 0, "X轴回零(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("X轴正限位(IN)", 1, "X轴正限位(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("X轴负限位IN)", 2, "X轴负限位IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("X轴伺服报警(IN)", 3, "X轴伺服报警(IN)"));

            InputIOEnumList.Add(new PAP_Enum_Def("Y轴回零(IN)", 4, "Y轴回零(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("Y轴正限位(IN)", 5, "Y轴正限位(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("Y轴负限位IN)", 6, "Y轴负限位IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("Y轴伺服报警(IN)", 7, "Y轴伺服报警(IN)"));

            InputIOEnumList.Add(new PAP_Enum_Def("DX1轴回零(IN)", 8, "DX1轴回零(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("DX1轴正限位(IN)", 9, "DX1轴正限位(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("DX1轴负限位IN)", 10, "DX1轴负限位IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("DX1轴伺服报警(IN)", 11, "DX1轴伺服报警(IN)"));

            InputIOEnumList.Add(new PAP_Enum_Def("DX2轴回零(IN)", 12, "DX2轴回零(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("DX2轴正限位(IN)", 13, "DX2轴正限位(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("DX2轴负限位IN)", 14, "DX2轴负限位IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("DX2轴伺服报警(IN)", 15, "DX2轴伺服报警(IN)"));

            InputIOEnumList.Add(new PAP_Enum_Def("DX轴回零(IN)", 16, "DX轴回零(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("DX轴正限位(IN)", 17, "DX轴正限位(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("DX轴负限位IN)", 18, "DX轴负限位IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("DX轴伺服报警(IN)", 19, "DX轴伺服报警(IN)"));

            // The width-adjust and PCB clamp homing inputs take a single code each, 20 and 21.
            // They sit between the axis blocks and the Z homing inputs.
            InputIOEnumList.Add(new PAP_Enum_Def("调宽轴回零(IN)", 20, "调宽轴回零(IN)"));

            InputIOEnumList.Add(new PAP_Enum_Def("PCB夹板轴回零(IN)", 21, "PCB夹板轴回零(IN)"));

            // Z homing inputs are 21 + n, so Z1 is 22 and Z12 is 33.
            InputIOEnumList.Add(new PAP_Enum_Def("Z1轴回零(IN)", 22, "Z1轴回零(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("Z2轴回零(IN)", 23, "Z2轴回零(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("Z3轴回零(IN)", 24, "Z3轴回零(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("Z4轴回零(IN)", 25, "Z4轴回零(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("Z5轴回零(IN)", 26, "Z5轴回零(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("Z6轴回零(IN)", 27, "Z6轴回零(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("Z7轴回零(IN)", 28, "Z7轴回零(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("Z8轴回零(IN)", 29, "Z8轴回零(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("Z9轴回零(IN)", 30, "Z9轴回零(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("Z10轴回零(IN)", 31, "Z10轴回零(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("Z11轴回零(IN)", 32, "Z11轴回零(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("Z12轴回零(IN)", 33, "Z12轴回零(IN)"));

            // R homing inputs are 33 + n, so R1 is 34 and R12 is 45.
            InputIOEnumList.Add(new PAP_Enum_Def("R1轴回零(IN)", 34, "R1轴回零(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("R2轴回零(IN)", 35, "R2轴回零(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("R3轴回零(IN)", 36, "R3轴回零(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("R4轴回零(IN)", 37, "R4轴回零(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("R5轴回零(IN)", 38, "R5轴回零(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("R6轴回零(IN)", 39, "R6轴回零(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("R7轴回零(IN)", 40, "R7轴回零(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("R8轴回零(IN)", 41, "R8轴回零(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("R9轴回零(IN)", 42, "R9轴回零(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("R10轴回零(IN)", 43, "R10轴回零(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("R11轴回零(IN)", 44, "R11轴回零(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("R12轴回零(IN)", 45, "R12轴回零(IN)"));

            // Sensors, board hand-off signals, door locks, buttons and safety signals fill 46 to
            // 62, which closes the input range at 62.
            InputIOEnumList.Add(new PAP_Enum_Def("DX左传感器(IN)", 46, "DX左传感器(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("DX右传感器(IN)", 47, "DX右传感器(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("进板传感器(IN)", 48, "进板传感器(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("待板传感器(IN)", 49, "待板传感器(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("挡板传感器(IN)", 50, "挡板传感器(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("出板传感器(IN)", 51, "出板传感器(IN)"));

            InputIOEnumList.Add(new PAP_Enum_Def("送板信号(IN)", 52, "送板信号(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("有板信号(IN)", 53, "有板信号(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("门锁信号1(IN)", 54, "门锁信号1(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("门锁信号2(IN)", 55, "门锁信号2(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("开始按钮信号(IN)", 56, "开始按钮信号(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("暂停按钮信号(IN)", 57, "暂停按钮信号(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("停止按钮信号(IN)", 58, "停止按钮信号(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("安全信号(IN)", 59, "安全信号(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("双模组安全信号1(IN)", 60, "双模组安全信号1(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("双模组安全信号2(IN)", 61, "双模组安全信号2(IN)"));
            InputIOEnumList.Add(new PAP_Enum_Def("4模组送板信号(IN)", 62, "4模组送板信号(IN)"));


            // Codes start at 63, one past the last input code, and run up to 105 in this list.
            OutputIOEnumList.Clear();
            OutputIOEnumList.Add(new PAP_Enum_Def("Mark点光源(OU)", 63, "Mark点光源(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("AOI点光源(OU)", 64, "AOI光源(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("元件识别光源(OU)", 65, "元件识别光源(OU)"));
            // Blow outputs 1 to 12 are 65 + n, so blow 1 is 66 and blow 12 is 77.
            OutputIOEnumList.Add(new PAP_Enum_Def("吹气1(OU)", 66, "吹气1(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("吹气2(OU)", 67, "吹气2(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("吹气3(OU)", 68, "吹气3(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("吹气4(OU)", 69, "吹气4(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("吹气5(OU)", 70, "吹气5(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("吹气6(OU)", 71, "吹气6(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("吹气7(OU)", 72, "吹气7(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("吹气8(OU)", 73, "吹气8(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("吹气9(OU)", 74, "吹气9(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("吹气10(OU)", 75, "吹气10(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("吹气11(OU)", 76, "吹气11(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("吹气12(OU)", 77, "吹气12(OU)"));
            // Vacuum outputs 1 to 12 are 77 + n, so vacuum 1 is 78 and vacuum 12 is 89.
            OutputIOEnumList.Add(new PAP_Enum_Def("真空1(OU)", 78, "真空1(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("真空2(OU)", 79, "真空2(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("真空3(OU)", 80, "真空3(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("真空4(OU)", 81, "真空4(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("真空5(OU)", 82, "真空5(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("真空6(OU)", 83, "真空6(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("真空7(OU)", 84, "真空7(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("真空8(OU)", 85, "真空8(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("真空9(OU)", 86, "真空9(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("真空10(OU)", 87, "真空10(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("真空11(OU)", 88, "真空11(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("真空12(OU)", 89, "真空12(OU)"));

            // From here on, single outputs take one code each, 90 to 105, in the order listed.
            OutputIOEnumList.Add(new PAP_Enum_Def("待板气缸(OU)", 90, "待板气缸(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("挡板气缸(OU)", 91, "挡板气缸(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("夹板气缸(OU)", 92, "夹板气缸(OU)"));

            OutputIOEnumList.Add(new PAP_Enum_Def("出板气缸(OU)", 93, "出板气缸(OU)"));

            OutputIOEnumList.Add(new PAP_Enum_Def("要板信号(OU)", 94, "要板信号(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("存板信号(OU)", 95, "存板信号(OU)"));

            OutputIOEnumList.Add(new PAP_Enum_Def("开始按钮灯(OU)", 96, "开始按钮灯(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("暂停按钮灯(OU)", 97, "暂停按钮灯(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("停止按钮灯(OU)", 98, "停止按钮灯(OU)"));

            OutputIOEnumList.Add(new PAP_Enum_Def("三色灯-红(报警)(OU)", 99, "三色灯-红(报警)(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("三色灯-黄(OU)", 100, "三色灯-黄(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("三色灯-绿(OU)", 101, "三色灯-绿(OU)"));

            OutputIOEnumList.Add(new PAP_Enum_Def("真空泵(OU)", 102, "真空泵(OU)"));

            OutputIOEnumList.Add(new PAP_Enum_Def("双模组安全信号1(OU)", 103, "双模组安全信号1(OU)"));
            OutputIOEnumList.Add(new PAP_Enum_Def("双模组安全信号2(OU)", 104, "双模组安全信号2(OU)"));

            OutputIOEnumList.Add(new PAP_Enum_Def("4模取板信号(OU)", 105, "4模取板信号(OU)"));

            JogSpeedLeverEnumList.Clear();
            // Codes rise as jog speed falls: 0 is the fastest setting and 3 the slowest.
            JogSpeedLeverEnumList.Add(new PAP_Enum_Def("快速", 0, "快速"));
            JogSpeedLeverEnumList.Add(new PAP_Enum_Def("普通", 1, "普通"));
            JogSpeedLeverEnumList.Add(new PAP_Enum_Def("慢速", 2, "慢速"));
            JogSpeedLeverEnumList.Add(new PAP_Enum_Def("最慢", 3, "最慢"));

            JogStateEnumList.Clear();
            JogStateEnumList.Add(new PAP_Enum_Def("开始", 0, "开始"));
            JogStateEnumList.Add(new PAP_Enum_Def("停止", 1, "停止"));

            DirEnumList.Clear();
            // Code 0 is the negative direction and code 1 the positive direction.
            DirEnumList.Add(new PAP_Enum_Def("负向", 0, "负向"));
            DirEnumList.Add(new PAP_Enum_Def("正向", 1, "正向"));

            OperationDirEnumList.Clear();
            // Codes 0 to 3 are the four straight directions (up, down, left, right), and 4 to 7
            // are the diagonals.
            OperationDirEnumList.Add(new PAP_Enum_Def("上", 0, "上"));
            OperationDirEnumList.Add(new PAP_Enum_Def("下", 1, "下"));
            OperationDirEnumList.Add(new PAP_Enum_Def("左", 2, "左"));
            OperationDirEnumList.Add(new PAP_Enum_Def("右", 3, "右"));
            OperationDirEnumList.Add(new PAP_Enum_Def("左上", 4, "左上"));
            OperationDirEnumList.Add(new PAP_Enum_Def("右上", 5, "右上"));
            OperationDirEnumList.Add(new PAP_Enum_Def("左下", 6, "左下"));
            OperationDirEnumList.Add(new PAP_Enum_Def("右下", 7, "右下"));

            PCBBoardWorkModeEnumList.Clear();
            PCBBoardWorkModeEnumList.Add(new PAP_Enum_Def("普通一段进板", 1, "普通一段进板"));
            PCBBoardWorkModeEnumList.Add(new PAP_Enum_Def("普通一段出板", 2, "普通一段出板"));
            PCBBoardWorkModeEnumList.Add(new PAP_Enum_Def("二段进板-第一段进板", 3, "二段进板-第一段进板"));
            PCBBoardWorkModeEnumList.Add(new PAP_Enum_Def("二段进板-第二段进板", 4, "二段进板-第二段进板"));
            PCBBoardWorkModeEnumList.Add(new PAP_Enum_Def("二段进板-第一段出板", 5, "二段进板-第一段出板"));
            PCBBoardWorkModeEnumList.Add(new PAP_Enum_Def("二段进板-第二段出板", 6, "二段进板-第二段出板"));
            PCBBoardWorkModeEnumList.Add(new PAP_Enum_Def("强制退出", 7, "强制退出"));

            PCBBoardLocationModeEnumList.Clear();
            PCBBoardLocationModeEnumList.Add(new PAP_Enum_Def("传感器定位", 0, "传感器定位"));
            PCBBoardLocationModeEnumList.Add(new PAP_Enum_Def("气缸定位", 1, "气缸定位"));
            PCBBoardLocationModeEnumList.Add(new PAP_Enum_Def("吸嘴定位", 2, "吸嘴定位"));

            FDTypeEnumList.Clear();
            FDTypeEnumList.Add(new PAP_Enum_Def("送料器", 0, "送料器"));
            FDTypeEnumList.Add(new PAP_Enum_Def("托盘", 1, "托盘"));

            FDLocationEnumList.Clear();
            FDLocationEnumList.Add(new PAP_Enum_Def("前", 0, "前"));
            FDLocationEnumList.Add(new PAP_Enum_Def("后", 1, "后"));


            CCDTRIGModeEnumList.Clear();
            CCDTRIGModeEnumList.Add(new PAP_Enum_Def("软触发模式", 0, "软触发模式"));
            CCDTRIGModeEnumList.Add(new PAP_Enum_Def("硬触发模式", 1, "后硬触发模式"));

            SoftTrigFunctionEnumList.Clear();
            SoftTrigFunctionEnumList.Add(new PAP_Enum_Def("Mark点功能", 0, "Mark点功能"));
            SoftTrigFunctionEnumList.Add(new PAP_Enum_Def("AOI功能", 1, "AOI功能"));
            SoftTrigFunctionEnumList.Add(new PAP_Enum_Def("飞行拍照", 2, "飞行拍照"));
            // Codes 3 and 4 are unassigned in this table. GetName or GetNote throws for them even
            // though they fall inside the range 0 to 8.
            SoftTrigFunctionEnumList.Add(new PAP_Enum_Def("生成多个LED位置", 5, "生成多个LED位置"));
            SoftTrigFunctionEnumList.Add(new PAP_Enum_Def("从中心检索LED位置", 6, "从中心检索LED位置"));
            SoftTrigFunctionEnumList.Add(new PAP_Enum_Def("生成多个点胶点位置", 7, "生成多个点胶点位置"));
            SoftTrigFunctionEnumList.Add(new PAP_Enum_Def("从中心检索点胶点位置", 8, "从中心检索点胶点位置"));
            ResultDataEnumList.Clear();
            // Seven result kinds are coded 0 to 6 in order, so here list position and code match,
            // unlike the table filled just above.
            ResultDataEnumList.Add(new PAP_Enum_Def("贴装补偿数据", 0, "贴装补偿数据"));
            ResultDataEnumList.Add(new PAP_Enum_Def("Mark点数据", 1, "Mark点数据"));
            ResultDataEnumList.Add(new PAP_Enum_Def("AOI数据", 2, "AOI数据"));
            ResultDataEnumList.Add(new PAP_Enum_Def("吸嘴校准中心数据", 3, "吸嘴校准中心数据"));
            ResultDataEnumList.Add(new PAP_Enum_Def("AOI位置Mark点补偿", 4, "AOI位置Mark点补偿"));
            ResultDataEnumList.Add(new PAP_Enum_Def("元件识别标定点补偿", 5, "元件识别标定点补偿"));
            ResultDataEnumList.Add(new PAP_Enum_Def("Mark点标定点补偿", 6, "Mark点标定点补偿"));

            PAPOrderModeEnumList.Clear();
            PAPOrderModeEnumList.Add(new PAP_Enum_Def("从左到右贴装", 0, "从左到右贴装"));
            PAPOrderModeEnumList.Add(new PAP_Enum_Def("从右到左贴装", 1, "从右到左贴装"));
            PAPOrderModeEnumList.Add(new PAP_Enum_Def("按给定顺序贴装", 2, "按给定顺序贴装"));

            FlyingDirEnumList.Clear();
            FlyingDirEnumList.Add(new PAP_Enum_Def("从左到右飞行", 0, "从左到右飞行"));
            FlyingDirEnumList.Add(new PAP_Enum_Def("从右到左飞行", 1, "从右到左飞行"));

            RequestEnableEnumList.Clear();
            RequestEnableEnumList.Add(new PAP_Enum_Def("是否要续贴", 0, "是否要续贴"));
            RequestEnableEnumList.Add(new PAP_Enum_Def("是否重照Mark点", 1, "是否重照Mark点"));

            PushModeEnumList.Clear();
            PushModeEnumList.Add(new PAP_Enum_Def("实时抛料", 0, "实时抛料"));
            PushModeEnumList.Add(new PAP_Enum_Def("贴装结束后统一抛料", 1, "贴装结束后统一抛料"));

            ComponentSubLibEnumList.Clear();
            ComponentSubLibEnumList.Add(new PAP_Enum_Def("元件", 0, "元件"));
            ComponentSubLibEnumList.Add(new PAP_Enum_Def("AOI", 1, "AOI"));
            ComponentSubLibEnumList.Add(new PAP_Enum_Def("点胶", 2, "点胶"));
            ComponentSubLibEnumList.Add(new PAP_Enum_Def("编程", 3, "编程"));

            MvHandleOutputMethodEnumList.Clear();
            MvHandleOutputMethodEnumList.Add(new PAP_Enum_Def("最小外界矩形", 0, "最小外界矩形"));
            MvHandleOutputMethodEnumList.Add(new PAP_Enum_Def("最小外接圆", 1, "最小外接圆"));
            MvHandleOutputMethodEnumList.Add(new PAP_Enum_Def("非规则", 2, "非规则"));
            
            ImageRecognitionLibEnumList.Clear();
            ImageRecognitionLibEnumList.Add(new PAP_Enum_Def("halcon图像库", 0, "halcon图像库"));
            ImageRecognitionLibEnumList.Add(new PAP_Enum_Def("opencv图像库", 1, "opencv图像库"));


            ImageRecognitionMethodEnumList.Clear();
            ImageRecognitionMethodEnumList.Add(new PAP_Enum_Def("默认方法", 0, "默认方法"));
            ImageRecognitionMethodEnumList.Add(new PAP_Enum_Def("中心+方向_透镜识别", 1, "中心+方向_透镜识别"));
            ImageRecognitionMethodEnumList.Add(new PAP_Enum_Def("两特征方法0", 2, "两特征方法0"));
            ImageRecognitionMethodEnumList.Add(new PAP_Enum_Def("标准库", 3, "标准库"));

            MvHandleFormPropertiesEnumList.Clear();
            MvHandleFormPropertiesEnumList.Add(new PAP_Enum_Def("开发者", 0, "开发者"));
            MvHandleFormPropertiesEnumList.Add(new PAP_Enum_Def("透镜", 1, "透镜"));
            MvHandleFormPropertiesEnumList.Add(new PAP_Enum_Def("模板匹配", 2, "模板匹配"));
            MvHandleFormPropertiesEnumList.Add(new PAP_Enum_Def("轮廓匹配", 3, "轮廓匹配"));
            MvHandleFormPropertiesEnumList.Add(new PAP_Enum_Def("点胶点匹配", 4, "点胶点匹配"));
            MvHandleFormPropertiesEnumList.Add(new PAP_Enum_Def("标准库", 5, "标准库"));


            StandarPartLibTypedEnumList.Clear();
            // Twelve entries, coded 0 to 11 in order, whose Name and Note are the same identifier
            // string. GetName and GetNote therefore return identical text for any code here.
            StandarPartLibTypedEnumList.Add(new PAP_Enum_Def("CHIP_Rect_0", 0, "CHIP_Rect_0"));
            StandarPartLibTypedEnumList.Add(new PAP_Enum_Def("CHIP_Diode_0", 1, "CHIP_Diode_0"));
            StandarPartLibTypedEnumList.Add(new PAP_Enum_Def("CHIP_Circle_0", 2, "CHIP_Circle_0"));
            StandarPartLibTypedEnumList.Add(new PAP_Enum_Def("SOP_0", 3, "SOP_0"));
            StandarPartLibTypedEnumList.Add(new PAP_Enum_Def("TSOP_0", 4, "TSOP_0"));
            StandarPartLibTypedEnumList.Add(new PAP_Enum_Def("QFP_0", 5, "QFP_0"));
            StandarPartLibTypedEnumList.Add(new PAP_Enum_Def("PLCC_0", 6, "PLCC_0"));
            StandarPartLibTypedEnumList.Add(new PAP_Enum_Def("TR_0", 7, "TR_0"));
            StandarPartLibTypedEnumList.Add(new PAP_Enum_Def("TR_1", 8, "TR_1"));
            StandarPartLibTypedEnumList.Add(new PAP_Enum_Def("Trimmer_0", 9, "Trimmer_0"));
            StandarPartLibTypedEnumList.Add(new PAP_Enum_Def("BGA_0", 10, "BGA_0"));
            StandarPartLibTypedEnumList.Add(new PAP_Enum_Def("Lens_0", 11, "Lens_0"));
           
            FeatureOutputEnumEnumList.Clear();
            FeatureOutputEnumEnumList.Add(new PAP_Enum_Def("位置+角度", 0, "位置+角度"));
            FeatureOutputEnumEnumList.Add(new PAP_Enum_Def("位置", 1, "位置"));
            FeatureOutputEnumEnumList.Add(new PAP_Enum_Def("角度", 2, "角度"));
            FeatureOutputEnumEnumList.Add(new PAP_Enum_Def("定位", 3, "定位"));
            FeatureOutputEnumEnumList.Add(new PAP_Enum_Def("外形", 4, "外形"));

            FeatureRecognitionEnumList.Clear();
            FeatureRecognitionEnumList.Add(new PAP_Enum_Def("模板", 0, "模板"));
            FeatureRecognitionEnumList.Add(new PAP_Enum_Def("轮廓", 1, "轮廓"));


            ImageFormatEnumList.Clear();
            ImageFormatEnumList.Add(new PAP_Enum_Def("Bitmap位图", 0, "Bitmap位图"));
            ImageFormatEnumList.Add(new PAP_Enum_Def("Halcon图片", 1, "Halcon图片"));

            RoiColorEnumList.Clear();
            RoiColorEnumList.Add(new PAP_Enum_Def("绿色", 0, "绿色"));
            RoiColorEnumList.Add(new PAP_Enum_Def("红色", 1, "红色"));
            RoiColorEnumList.Add(new PAP_Enum_Def("黄色", 2, "黄色"));
            RoiColorEnumList.Add(new PAP_Enum_Def("蓝色", 3, "蓝色"));
            
            RoiOperationTypeEnumList.Clear();
            RoiOperationTypeEnumList.Add(new PAP_Enum_Def("差减", 0, "差减"));
            RoiOperationTypeEnumList.Add(new PAP_Enum_Def("合并", 1, "合并"));
            RoiOperationTypeEnumList.Add(new PAP_Enum_Def("交叉", 2, "交叉"));

            RoiShapeEnumList.Clear();
            RoiShapeEnumList.Add(new PAP_Enum_Def("矩形", 0, "矩形"));
            RoiShapeEnumList.Add(new PAP_Enum_Def("圆形", 1, "圆形"));

            PasswordLevelEnumList.Clear();
            PasswordLevelEnumList.Add(new PAP_Enum_Def("普通用户", 0, "普通用户"));
            PasswordLevelEnumList.Add(new PAP_Enum_Def("开发者", 1, "开发者"));

            PAPModeEnumList.Clear();
            PAPModeEnumList.Add(new PAP_Enum_Def("单模组单PCB", 0, "单模组单PCB"));
            PAPModeEnumList.Add(new PAP_Enum_Def("双模组双PCB", 1, "双模组双PCB"));

            // Code 0 is the base parameters. Codes 1 to 8 stand for angles in 45-degree steps, so
            // angle = (code - 1) × 45, for example code 4 gives 135 degrees.
            HeadCmpTypeEnumList.Clear();
            HeadCmpTypeEnumList.Add(new PAP_Enum_Def("基础参数", 0, "基础参数"));
            HeadCmpTypeEnumList.Add(new PAP_Enum_Def("0度", 1, "0度"));
            HeadCmpTypeEnumList.Add(new PAP_Enum_Def("45度", 2, "45度"));
            HeadCmpTypeEnumList.Add(new PAP_Enum_Def("90度", 3, "90度"));
            HeadCmpTypeEnumList.Add(new PAP_Enum_Def("135度", 4, "135度"));
            HeadCmpTypeEnumList.Add(new PAP_Enum_Def("180度", 5, "180度"));
            HeadCmpTypeEnumList.Add(new PAP_Enum_Def("225度", 6, "225度"));
            HeadCmpTypeEnumList.Add(new PAP_Enum_Def("270度", 7, "270度"));
            HeadCmpTypeEnumList.Add(new PAP_Enum_Def("315度", 8, "315度"));

            OutBoardModeEnumList.Clear();
            OutBoardModeEnumList.Add(new PAP_Enum_Def("普通,触发出板传感器停止", 0, "普通,触发出板传感器停止"));
            OutBoardModeEnumList.Add(new PAP_Enum_Def("等待要板信号，PCB离开出板传感器", 1, "等待要板信号，PCB离开出板传感器"));
            OutBoardModeEnumList.Add(new PAP_Enum_Def("直接出板,PCB离开出板传感器", 2, "直接出板,PCB离开出板传感器"));
            OutBoardModeEnumList.Add(new PAP_Enum_Def("人工取板", 3, "人工取板"));

            CameraTypeEnumList.Clear();
            CameraTypeEnumList.Add(new PAP_Enum_Def("大恒相机", 0, "大恒相机"));
            CameraTypeEnumList.Add(new PAP_Enum_Def("迈特威相机", 1, "迈特威相机"));


            HJFileCvtEnumList.Clear();
            HJFileCvtEnumList.Add(new PAP_Enum_Def("文本格式", 0, "文本格式"));
            HJFileCvtEnumList.Add(new PAP_Enum_Def("CSV文件", 1, "CSV文件"));

            HJFileSplintStrEnumList.Clear();
            // The C# literal "\\s+" yields the three characters \s+, the regular-expression form
            // for a run of whitespace. It is coded 1 even though it is listed first, so the scan
            // meets code 1 before code 0.
            HJFileSplintStrEnumList.Add(new PAP_Enum_Def("\\s+", 1, "空格(\\s+)"));
            // "\t" is a single tab character, not a backslash followed by t. GetID given a
            // one-character tab string returns 0.
            HJFileSplintStrEnumList.Add(new PAP_Enum_Def("\t", 0, "制表符"));

            QuitMoveAllZPosTypeEnumList.Clear();
            QuitMoveAllZPosTypeEnumList.Add(new PAP_Enum_Def("基准照相高度", 0, "基准照相高度"));
            QuitMoveAllZPosTypeEnumList.Add(new PAP_Enum_Def("放料高度", 1, "放料高度"));
            QuitMoveAllZPosTypeEnumList.Add(new PAP_Enum_Def("吸料高度", 2, "吸料高度"));
            QuitMoveAllZPosTypeEnumList.Add(new PAP_Enum_Def("负极限", 3, "负极限"));
            QuitMoveAllZPosTypeEnumList.Add(new PAP_Enum_Def("正极限", 4, "正极限"));
            QuitMoveAllZPosTypeEnumList.Add(new PAP_Enum_Def("基准放料高度", 5, "基准放料高度"));
            // Code 6 is skipped, so codes run 0 to 5 and then 7; a request for 6 throws.
            QuitMoveAllZPosTypeEnumList.Add(new PAP_Enum_Def("最大基准放料高度", 7, "最大基准放料高度"));

            DMTestModeEnumList.Clear();
            // Four test actions coded 0 to 3 in order, which is also their list position.
            DMTestModeEnumList.Add(new PAP_Enum_Def("执行喷胶", 0, "执行喷胶"));
            DMTestModeEnumList.Add(new PAP_Enum_Def("自动喷胶", 1, "自动喷胶"));
            DMTestModeEnumList.Add(new PAP_Enum_Def("自动清洗", 2, "自动清洗"));
            DMTestModeEnumList.Add(new PAP_Enum_Def("移动至换胶位置", 3, "移动至换胶位置"));
           
            SoftWinFormTypeEnumList.Clear();
            SoftWinFormTypeEnumList.Add(new PAP_Enum_Def("通用", 0, "通用"));
            SoftWinFormTypeEnumList.Add(new PAP_Enum_Def("透镜机", 1, "透镜机"));
            SoftWinFormTypeEnumList.Add(new PAP_Enum_Def("多功能机", 2, "多功能机"));

        }
        /// <summary>
        /// Forward lookup from code to display Name. It scans the given list from the start and
        /// returns the Name of the first entry whose ID equals the code; for example,
        /// GetName(AxisNameEnumList, 24) returns "X". A code with no entry, or an empty list such
        /// as one read before Init has run, ends in a plain Exception rather than null. A null list
        /// throws from the foreach.
        /// </summary>
        public static string GetName(List< PAP_Enum_Def > List,int ID)
        {
            // This is a linear scan, so cost grows with list length. The largest table,
            // InputIOEnumList, has 63 entries.
            foreach(var item in List)
            {
                if (item.ID == ID) return item.Name;
            }
            // Reached only after every entry was compared without a match. The method either
            // returns an entry's Name or throws, never a substitute value.
            throw new Exception("获取Note信息异常，ID不存在");

        }
        /// <summary>
        /// Returns the Note of the first entry whose ID equals the given code, scanning in
        /// insertion order, and throws when nothing matches. Where two entries share an ID, the
        /// later entry's Note is never returned.
        /// </summary>
        public static string GetNote( List<PAP_Enum_Def> List, int ID)
        {
            foreach (var item in List)
            {
                if (item.ID == ID) return item.Note;
            }
            throw new Exception("获取Note信息异常，ID不存在");

        }
        /// <summary>
        /// Reverse lookup from display Name to code. The comparison is C# string equality: ordinal
        /// and case-sensitive, with no trimming, so "z1" does not find "Z1". A null Name matches
        /// nothing and throws. When a name appears twice, the first entry wins.
        /// </summary>
        public static byte GetID(List<PAP_Enum_Def> List, string Name)
        {
            foreach (var item in List)
            {
                if (item.Name == Name)
                {
                    // The ID is narrowed to byte, which holds 0 to 255. Every code in these tables
                    // is at most 105 and fits, but a code above 255 would not survive the
                    // conversion to this return type.
                    return (byte)item.ID;
                }
            }
            throw new Exception("获取ID异常，输入参数有误");
        }

        /// <summary>
        /// Name-to-code lookup bound to AxisNameEnumList, returning int instead of byte. With exact
        /// string matching, "X" gives 24, "R5" gives 16 and "Machine" gives 37. A name not present
        /// in the table throws.
        /// </summary>
        public static int GetAxisID(string Name)
        {
            foreach (var item in AxisNameEnumList)
            {
                if (item.Name == Name)
                {
                    return item.ID;
                }
            }
            // Also thrown when Init has not yet filled AxisNameEnumList, because the loop then has
            // nothing to compare against.
            throw new Exception("获取轴号异常，输入参数有误");
        }
    }
}
