/*
 * Drives a motion-control card through a request/reply byte protocol. Each public command method
 * builds a buffer of DefineCls.MaxDataLength bytes. The buffer starts with a command code and, for
 * parameter access, a sub-code, followed by the arguments packed in a fixed order by
 * DataHandleCls. The method then hands the buffer to SendData, which forwards it to the externally
 * assigned SendEvent delegate with a wait flag, a retry count and a retry interval. Replies arrive
 * through RecieveEvent, which stores a copy in the shared RxdBytes field and records whether the
 * frame was an alarm. After a successful send, getters parse RxdBytes from index 1 for direct
 * commands and from index 2 for GetParm sub-commands. Each command method holds lock(this) for the
 * whole exchange and turns any exception into an MCResult error tagged with its own name.
 */
using DataBaseLib;
using DataBaseLib.DBModel.Motion;
using DataBaseLib.ExLib;
using DataBaseLib.ExLib.Motion;
using talmeNix.Common;
using System;
using System.Linq;

namespace talmeNix.zalreDex.Motor
{
    /// <summary>
    /// CardId is passed through to SendEvent on every call, but the reply state (RxdBytes,
    /// AlarmFlag, AlarmId) is held once per instance and shared by all methods. That sharing is why
    /// each exchange runs entirely under lock(this): a second request must not overwrite RxdBytes
    /// before the first one has been parsed.
    /// </summary>
    public class j1MotionCls
    {
        /// <summary>
        /// Set by RecieveEvent from byte 0 of the latest frame. Only AxJog, AxPT and AxHome consult
        /// it, after a successful send, to turn an alarm reply into an error result. It is
        /// overwritten by every frame received, alarm or not.
        /// </summary>
        private bool AlarmFlag = false;
        /// <summary>
        /// Alarm code built from bytes 1 and 2 of an alarm frame, high byte first. It keeps its old
        /// value when a later frame is not an alarm, so it is meaningful only while AlarmFlag is
        /// true.
        /// </summary>
        private ushort AlarmId = 0;
        /// <summary>
        /// Latest reply frame. It starts as MaxDataLength zero bytes and is replaced by a new array
        /// on each RecieveEvent call, so its length follows the last frame received. Every parser
        /// below reads it immediately after SendData returns.
        /// </summary>
        private byte[] RxdBytes = new byte[DefineCls.MaxDataLength];
        public MotionCardParmCls Parm = new MotionCardParmCls();
        /// <summary>
        /// Transport hook that has to be assigned before any command is issued. While it is null,
        /// SendData returns an error result without sending anything, and ResetCard still reports
        /// success.
        /// </summary>
        public SendEventHandle SendEvent = null;
        /// <summary>
        /// Hook signature: frame bytes and the count of bytes actually used, target id, whether to
        /// wait for a reply, retry count, and retry interval in milliseconds. Commands here pass
        /// true for waiting and 2 retries with a 500 ms interval unless a method notes otherwise.
        /// </summary>
        public delegate MCResult SendEventHandle(byte[] TxdBytes, int Len, int Id, bool WaitFlag, int RetryTimes, int RetryTimeIntevalms);
        #region 驱动器接口
        /// <summary>
        /// 读取指令输出的当前位置
        /// </summary>
        /// <param name="CardId">控制器ID</param>
        /// <param name="AxisId">轴号(0,1,2,3)</param>
        /// <param name="Pos">位置,单位(um)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult AxGetCommandPosition(ushort CardId, ushort AxisId, ref double Pos)
        {
            // Sends the command code and the axis number as one byte each. On success it reads one
            // double from the reply into Pos; Pos keeps its prior value if the send fails. The
            // axis number is cast to byte, so only its low 8 bits travel: an AxisId of 256 would
            // go out as 0.
            lock (this)
            {
                try
                {
                    int i = 0;
                    // A fresh zeroed buffer per call. Only the first i bytes matter, because i,
                    // not the buffer length, is passed to SendData as the frame length.
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetCommandPos;
                    Txdbuf[i++] = (byte)AxisId;
                    // Waiting is requested, with 2 retries at 500 ms. The parse below reads
                    // RxdBytes straight away, so it relies on the reply having been delivered
                    // through RecieveEvent by the time this call returns.
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        // The cursor skips byte 0 of the reply, the position matching the one
                        // command byte sent, and the value starts at index 1. Update_double moves
                        // i past what it reads.
                        i = 1;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref Pos);
                    }
                    return res;
                }
                catch (Exception e)
                {
                    // Any exception, including an index past the end of a reply shorter than
                    // expected, comes back as an error result carrying the method name in
                    // parentheses instead of propagating to the caller.
                    return MCResult.ExceptionERROR("(AxGetCommandPosition)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取编码器位置
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxisId">轴号(0,1,2,3)</param>
        /// <param name="Pos">位置(um)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult AxGetEncodePosition(ushort CardId, ushort AxisId, ref double Pos)
        {
            // Same exchange as AxGetCommandPosition under the encoder-position code. Pos is
            // written only after a successful send and otherwise keeps the value the caller passed
            // in.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetEncodePos;
                    Txdbuf[i++] = (byte)AxisId;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 1;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref Pos);
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(AxGetEncodePosition)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置指令位置
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxisId">轴号(0,1,2,3)</param>
        /// <param name="Pos">位置(um)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult AxSetCommandPosition(ushort CardId, ushort AxisId, double Pos)
        {
            // Frame layout: command byte, axis byte, then the position as a double via
            // LoadBuf_double. That helper advances i, so the length handed to SendData covers
            // exactly the bytes written and nothing of the zeroed tail.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetCommandPos;
                    Txdbuf[i++] = (byte)AxisId;
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, Pos);
                    // The send result is returned as it stands; a set command has no reply fields
                    // to parse and no alarm check.
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(AxSetCommandPosition)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置编码器位置
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxisId">轴号(0,1,2,3)</param>
        /// <param name="Pos">位置(um)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult AxSetEncodePosition(ushort CardId, ushort AxisId, double Pos)
        {
            // Mirror of AxSetCommandPosition using the encoder-position code. The same layout
            // applies: axis byte followed by one double, and the position unit documented as um.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetEncodePos;
                    Txdbuf[i++] = (byte)AxisId;
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, Pos);
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(AxSetEncodePosition)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取运动速度
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxisId">轴号(0,1,2,3)</param>
        /// <param name="MotionSpeed">运动速度(pps)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult AxGetMotionSpeed(ushort CardId, ushort AxisId, ref double MotionSpeed)
        {
            // Reads one double at index 1 into MotionSpeed after a successful exchange. The
            // documented unit here is pps, unlike the um used by the position calls, and no
            // conversion is made on this side.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetMotionSpeed;
                    Txdbuf[i++] = (byte)AxisId;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 1;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref MotionSpeed);
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(AxGetMotionSpeed)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取电机状态
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxisId">轴号(0,1,2,3)</param>
        /// <param name="Status">运动状态(1:运行,0:未运行)</param>
        /// <param name="StopReason">停止原因</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult AxGetMotionStatus(ushort CardId, ushort AxisId, ref ushort Status, ref ushort StopReason)
        {
            // Reply layout after byte 0: a single status byte, then the stop reason as u16. Both
            // outputs are left unchanged when the send fails.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetMotionStatus;
                    Txdbuf[i++] = (byte)AxisId;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 1;
                        // Status is one reply byte widened to ushort, so any value from 0 to 255
                        // passes through unchanged. It is not reduced to 0 or 1.
                        Status = RxdBytes[i++];
                        DataHandleCls.Update_u16(RxdBytes, ref i, ref StopReason);
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(AxGetMotionStatus)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取多轴运动状态
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxisId">轴号列表</param>
        /// <param name="Status">正确下表对应轴运动状态</param>
        /// <param name="StopNormalFlags">正确下表对应轴正常停止标志</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult AxGetMultipleMotionStatus(ushort CardId, ushort[] AxisId, ref ushort[] Status, ref ushort[] StopNormalFlags)
        {
            // Queries several axes in one exchange. The axes are packed into a 32-bit mask, and
            // the two 32-bit masks in the reply are unpacked back into per-axis arrays that follow
            // the order of AxisId, not the bit order.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    uint AxisIdTemp = 0;
                    uint StatusTemp = 0;
                    uint StopNormalFlagsTemp = 0;
                    MCResult res;
                    // Each axis number sets bit 1 << axis, so axes {0, 2} give 1 | 4 = 5. A
                    // duplicate axis only sets the same bit again. Axis numbers must stay below
                    // 32, because C# uses only the low five bits of an int shift count: an axis of
                    // 33 would set bit 1.
                    foreach (var item in AxisId)
                        AxisIdTemp |= (uint)(1 << item);
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetMultipleMotionStatus;
                    DataHandleCls.LoadBuf_u32(Txdbuf, ref i, AxisIdTemp);
                    res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 1;
                        // The reply carries the running mask first and the normal-stop mask
                        // second, each a u32 read from index 1 onward in that order.
                        DataHandleCls.Update_u32(RxdBytes, ref i, ref StatusTemp);
                        DataHandleCls.Update_u32(RxdBytes, ref i, ref StopNormalFlagsTemp);
                        // The output arrays are replaced only on success. They are sized to AxisId
                        // and start zero-filled, so an axis whose bit is clear reads 0 without any
                        // explicit assignment.
                        Status = new ushort[AxisId.Length];
                        StopNormalFlags = new ushort[AxisId.Length];
                        for (int a = 0; a < AxisId.Length; a++)
                        {
                            // Entry a reflects the bit of AxisId[a]. For AxisId {1, 3} and
                            // StatusTemp = 8 (bit 3 only), Status becomes {0, 1}.
                            if ((StatusTemp & (1 << AxisId[a])) != 0)
                                Status[a] = 1;
                            if ((StopNormalFlagsTemp & (1 << AxisId[a])) != 0)
                                StopNormalFlags[a] = 1;
                        }
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(AxGetMultipleMotionStatus)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取轴状态(判断电机是否非常状态停止)
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxisId">轴号(0,1,2,3)</param>
        /// <param name="Mode">运动模式(0:正常运动,1:运动失锁,2:运动非正常停止)</param>
        /// <param name="StopReason">停止原因</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult AxGetStatus(ushort CardId, ushort AxisId, ref ushort Mode, ref ushort StopReason)
        {
            // Reads Mode and StopReason as two consecutive u16 values after byte 0. Unlike
            // AxGetMotionStatus, the first field here is 16 bits wide, so the stop reason starts
            // at index 3 rather than 2. Both outputs stay untouched if the send fails.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetStatus;
                    Txdbuf[i++] = (byte)AxisId;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 1;
                        DataHandleCls.Update_u16(RxdBytes, ref i, ref Mode);
                        DataHandleCls.Update_u16(RxdBytes, ref i, ref StopReason);
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(AxGetStatus)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取回零完成标志
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxisId">轴号(0,1,2,3)</param>
        /// <param name="HomeDoneFlag">回零完成标志(0:回零未完成,1:回零完成)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult AxGetHomeDoneFlag(ushort CardId, ushort AxisId, ref ushort HomeDoneFlag)
        {
            // The flag is the single byte at index 1, passed through unchanged. A nonzero value
            // other than 1 is not reduced to 1.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetHomeDoneFlag;
                    Txdbuf[i++] = (byte)AxisId;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 1;
                        HomeDoneFlag = RxdBytes[i++];
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(AxGetHomeDoneFlag)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 运动停止(减速停止,立即停止)
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxisId">轴号(0,1,2,3)</param>
        /// <param name="Mode">停止方式(0:减速停止,1:立即停止)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult AxMotionStop(ushort CardId, ushort AxisId, ushort Mode)
        {
            // Axis and stop mode go out as one byte each. No reply data is read and, unlike the
            // motion-start commands AxJog, AxPT and AxHome, no alarm check follows the send.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.MotionStop;
                    Txdbuf[i++] = (byte)AxisId;
                    Txdbuf[i++] = (byte)Mode;
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(AxMotionStop)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 点动
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxisId">轴号(0,1,2,3)</param>
        /// <param name="Dir">方向(1:顺时针CW,0:逆时针CCW)</param>
        /// <param name="SpeedLevel">速度等级(1~4)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult AxJog(ushort CardId, ushort AxisId, ushort Dir, ushort SpeedLevel)
        {
            // Direction and speed level each take one byte after the axis number. Neither is
            // range-checked here, so a level outside the documented 1 to 4 is sent as given.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.Jog;
                    Txdbuf[i++] = (byte)AxisId;
                    Txdbuf[i++] = (byte)Dir;
                    Txdbuf[i++] = (byte)SpeedLevel;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    // A transport failure is reported first. The alarm state of the last received
                    // frame is consulted only after a successful exchange.
                    if (!res.State) return res;
                    // When that frame was an alarm, the transport success becomes an error whose
                    // text comes from CvtARMEnumToStr and whose numeric code is the alarm id.
                    if (AlarmFlag)
                        return MCResult.ERROR(DefineCls.CvtARMEnumToStr(AlarmId), (int)AlarmId);
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(AxJog)" + e.Message);
                }
            }
        }

        /// <summary>
        /// PT运动
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxisId">轴号列表</param>
        /// <param name="Dist">目标位置(um)</param>
        /// <param name="AbsPosFlag">绝对坐标(True:绝对坐标,False:相对坐标)</param>
        /// <param name="OverTimems">运动超时时间(ms,为默认值-1则不设置)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult AxPT(ushort CardId, ushort[] AxisId, double[] Dist, bool AbsPosFlag, int OverTimems = -1)
        {
            // Moves several axes together. The frame carries the absolute/relative flag, a byte
            // saying whether a timeout was supplied, the 32-bit axis mask, and one double per Dist
            // entry. The same alarm check as AxJog follows a successful send.
            lock (this)
            {
                try
                {
                    int i = 0;
                    uint AxisIdTemp = 0;
                    // Same mask construction as AxGetMultipleMotionStatus: axes {1, 2} give 2 | 4
                    // = 6, and each axis number must be below 32.
                    foreach (var item in AxisId)
                        AxisIdTemp |= (uint)(1 << item);
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.PT;
                    Txdbuf[i++] = (byte)(AbsPosFlag ? 1 : 0);
                    // -1 marks "no timeout": it sends 0 here and keeps the usual 500 ms interval.
                    // Any other value, including 0, sends 1 and is used as the interval below.
                    Txdbuf[i++] = (byte)(OverTimems == -1 ? 0 : 1);
                    DataHandleCls.LoadBuf_u32(Txdbuf, ref i, AxisIdTemp);
                    // Distances are appended in the order of the Dist array and are not tied to
                    // the mask. Nothing here pairs them with AxisId or checks that the two arrays
                    // have the same length.
                    foreach (var item in Dist)
                        DataHandleCls.LoadBuf_double(Txdbuf, ref i, item);
                    // A supplied timeout becomes the retry interval of the exchange. With
                    // OverTimems = 3000, each attempt waits 3000 ms instead of 500.
                    var res = SendData(Txdbuf, i, CardId,
                        true, 2, OverTimems == -1 ? 500 : OverTimems);
                    if (!res.State) return res;
                    // This alarm message is prefixed with the numeric id in parentheses, so alarm
                    // 258 reads "(258)" followed by the converted text. AxJog and AxHome return
                    // only the converted text.
                    if (AlarmFlag)
                        return MCResult.ERROR("(" + AlarmId.ToString() + ")" + DefineCls.CvtARMEnumToStr(AlarmId), (int)AlarmId);
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(AxPT)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 回零
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxisId">轴号(0,1,2,3)</param>
        /// <param name="Dir">方向(1:顺时针CW,0:逆时针CCW)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult AxHome(ushort CardId, ushort AxisId, ushort Dir)
        {
            // Sends the axis and direction bytes, then applies the same alarm check as AxJog. No
            // speeds or homing mode travel in this frame.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.Home;
                    Txdbuf[i++] = (byte)AxisId;
                    Txdbuf[i++] = (byte)Dir;

                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (!res.State) return res;
                    if (AlarmFlag)
                        return MCResult.ERROR(DefineCls.CvtARMEnumToStr(AlarmId), (int)AlarmId);
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(AxHome)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取输入口状态
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="Bitno">端口号</param>
        /// <param name="ActiveLevel">激活电平</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult IOReadInput(ushort CardId, ushort Bitno, ref ushort ActiveLevel)
        {
            // The port number goes out as a byte, and the reply byte at index 1 is returned as the
            // level. ActiveLevel keeps its prior value on failure.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetInIoBitState;
                    Txdbuf[i++] = (byte)Bitno;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 1;
                        ActiveLevel = RxdBytes[i++];
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(IOReadInput)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取所有的输入口状态
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="ActiveLevel">激活电平列表</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult IOReadAllInput(ushort CardId, ref ushort[] ActiveLevel)
        {
            // Reply after byte 0: a port-count byte, a u32 holding ports 0 to 31, and a second u32
            // for ports 32 and up that is present only when the count exceeds 32. ActiveLevel is
            // replaced by a new array of exactly that count, each entry 0 or 1.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetAllInIoState;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 1;
                        uint Temp_Low = 0, Temp_High = 0;
                        ushort Len = RxdBytes[i++];
                        DataHandleCls.Update_u32(RxdBytes, ref i, ref Temp_Low);
                        // The high word is read only when the count needs it. For Len = 20 the
                        // cursor stops after the first word and Temp_High stays 0.
                        if (Len > 32)
                            DataHandleCls.Update_u32(RxdBytes, ref i, ref Temp_High);
                        ActiveLevel = new ushort[Len];
                        for (int j = 0; j < Len; j++)
                        {
                            // Ports below 32 test Temp_Low at bit j. Higher ports test Temp_High
                            // at bit j - 32, because subtraction binds tighter than the shift. For
                            // Len = 40, port 35 reads bit 3 of the high word.
                            if (j < 32)
                                ActiveLevel[j] = (ushort)(((Temp_Low & (1 << j)) == 0) ? 0 : 1);
                            else
                                ActiveLevel[j] = (ushort)(((Temp_High & (1 << j - 32)) == 0) ? 0 : 1);
                        }
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(IOReadAllInput)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取输出口状态
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="Bitno">端口号</param>
        /// <param name="ActiveLevel">激活电平</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult IOReadOutput(ushort CardId, ushort Bitno, ref ushort ActiveLevel)
        {
            // Same exchange as IOReadInput under the output-bit code. The level is the byte at
            // index 1 and is left unchanged on failure.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetOutIoBitState;
                    Txdbuf[i++] = (byte)Bitno;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 1;
                        ActiveLevel = RxdBytes[i++];
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(IOReadOutput)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取所有的输出口状态
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="ActiveLevel">激活电平列表</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult IOReadAllOutput(ushort CardId, ref ushort[] ActiveLevel)
        {
            // Same framing and bit split as IOReadAllInput under the all-outputs code. For
            // example, an 8-port reply yields an 8-entry array taken from the low word alone.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetAllOutIoState;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 1;
                        uint Temp_Low = 0, Temp_High = 0;
                        ushort Len = RxdBytes[i++];
                        DataHandleCls.Update_u32(RxdBytes, ref i, ref Temp_Low);
                        if (Len > 32)
                            DataHandleCls.Update_u32(RxdBytes, ref i, ref Temp_High);
                        ActiveLevel = new ushort[Len];
                        for (int j = 0; j < Len; j++)
                        {
                            if (j < 32)
                                ActiveLevel[j] = (ushort)(((Temp_Low & (1 << j)) == 0) ? 0 : 1);
                            else
                                ActiveLevel[j] = (ushort)(((Temp_High & (1 << j - 32)) == 0) ? 0 : 1);
                        }
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(IOReadAllOutput)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取伺服端口状态
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号</param>
        /// <param name="ALM">报警</param>
        /// <param name="INP">到位</param>
        /// <param name="RDY">RDY</param>
        /// <param name="Home">Home</param>
        /// <param name="EZ">EZ</param>
        /// <param name="PLimit">正限位</param>
        /// <param name="NLimit">负限位</param>
        /// <param name="EMG">急停</param>
        /// <param name="ServON">伺服开启</param>
        /// <param name="ClrARM">报警消除</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult MotorIORead(ushort CardId, ushort AxId, ref ushort ALM, ref ushort INP, ref ushort RDY, ref ushort Home, ref ushort EZ, ref ushort PLimit, ref ushort NLimit, ref ushort EMG, ref ushort ServON, ref ushort ClrARM)
        {
            // Reads one u32 of motor signal bits and splits it into ten 0/1 outputs. The bit order
            // on the wire differs from the parameter order, so the assignments below must keep
            // their sequence. All ten outputs keep their prior values when the send fails.
            lock (this)
            {
                try
                {
                    int i = 0, BufCounter = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetMotorIoState;
                    Txdbuf[i++] = (byte)AxId;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 1;
                        uint Temp = 0;
                        DataHandleCls.Update_u32(RxdBytes, ref i, ref Temp);
                        // BufCounter walks bits 0 to 9 in this order: ALM, INP, RDY, ServON,
                        // ClrARM, EZ, Home, PLimit, NLimit, EMG. For Temp = 9 (bits 0 and 3), ALM
                        // and ServON are 1 and the other eight are 0.
                        ALM = (ushort)(((Temp) & (1 << BufCounter++)) != 0 ? 1 : 0);
                        INP = (ushort)(((Temp) & (1 << BufCounter++)) != 0 ? 1 : 0);
                        RDY = (ushort)(((Temp) & (1 << BufCounter++)) != 0 ? 1 : 0);
                        ServON = (ushort)(((Temp) & (1 << BufCounter++)) != 0 ? 1 : 0);
                        ClrARM = (ushort)(((Temp) & (1 << BufCounter++)) != 0 ? 1 : 0);
                        EZ = (ushort)(((Temp) & (1 << BufCounter++)) != 0 ? 1 : 0);
                        Home = (ushort)(((Temp) & (1 << BufCounter++)) != 0 ? 1 : 0);
                        PLimit = (ushort)(((Temp) & (1 << BufCounter++)) != 0 ? 1 : 0);
                        NLimit = (ushort)(((Temp) & (1 << BufCounter++)) != 0 ? 1 : 0);
                        EMG = (ushort)(((Temp) & (1 << BufCounter++)) != 0 ? 1 : 0);
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(MotorIORead)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置输出口状态
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="Bitno">端口号</param>
        /// <param name="ActiveLevel">激活电平(0:无效,1:有效)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult IOWriteOutput(ushort CardId, ushort Bitno, ushort ActiveLevel)
        {
            // Port and level go out as one byte each, without normalising the level. Unlike
            // MotroIOWriteServON, a caller passing 2 sends 2.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetOutIoBitState;
                    Txdbuf[i++] = (byte)Bitno;
                    Txdbuf[i++] = (byte)ActiveLevel;
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(IOWriteOutput)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置所有输出口状态
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="ActiveLevel">激活电平列表(0:无效,1:有效)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult IOWriteAllOutput(ushort CardId, ushort[] ActiveLevel)
        {
            // Packs a list of 0/1 levels into up to two 32-bit words behind a count byte. The high
            // word is appended only when the count exceeds 32, the same layout IOReadAllOutput
            // parses.
            lock (this)
            {
                try
                {
                    int i = 0;
                    uint Temp_Low = 0, Temp_High = 0;
                    int Len = ActiveLevel.Length;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    for (int j = 0; j < Len; j++)
                    {
                        // Only entries equal to 1 set a bit. A port below 32 with any other level
                        // falls into the else branch, where the same test fails again, so it sets
                        // nothing. Ports 32 and up land in Temp_High at bit j - 32: port 33 set to
                        // 1 gives bit 1.
                        if (j < 32 && ActiveLevel[j] == 1)
                        {
                            if (ActiveLevel[j] == 1)
                                Temp_Low |= (uint)1 << j;
                        }
                        else
                        {
                            if (ActiveLevel[j] == 1)
                                Temp_High |= (uint)1 << j - 32;
                        }
                    }
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetAllOutIoState;
                    // The count is sent as a single byte, cast from the array length.
                    Txdbuf[i++] = (byte)Len;
                    DataHandleCls.LoadBuf_u32(Txdbuf, ref i, Temp_Low);
                    if (Len > 32)
                        DataHandleCls.LoadBuf_u32(Txdbuf, ref i, Temp_High);
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(IOWriteAllOutput)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置输出脉冲
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="Bitno">端口号</param>
        /// <param name="PluseWidth">脉冲宽度</param>
        /// <param name="PluseClycle">脉冲周期</param>
        /// <param name="Nums">脉冲个数</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult IOWriteOutputPluses(ushort CardId, ushort Bitno, double PluseWidth, double PluseClycle, uint Nums)
        {
            // Frame: port byte, pulse width and period as doubles, then the pulse count as u32.
            // Width and period go out as given, with no unit conversion on this side.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetOutIoPlusesBit;
                    Txdbuf[i++] = (byte)Bitno;
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, PluseWidth);
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, PluseClycle);
                    DataHandleCls.LoadBuf_u32(Txdbuf, ref i, Nums);
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(IOWriteOutputPluses)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置端口输出脉冲
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="ActiveLevel">激活电平列表(0:无效,1:有效)</param>
        /// <param name="PluseWidth">脉冲宽度</param>
        /// <param name="PluseClycle">脉冲周期</param>
        /// <param name="Nums">脉冲个数</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult IOWriteAllOutputPluses(ushort CardId, ushort[] ActiveLevel, double PluseWidth, double PluseClycle, uint Nums)
        {
            // Uses the count-and-mask layout of IOWriteAllOutput and appends the pulse width,
            // period and count of IOWriteOutputPluses after the mask words.
            lock (this)
            {
                try
                {
                    int i = 0;
                    uint Temp_Low = 0, Temp_High = 0;
                    int Len = ActiveLevel.Length;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    for (int j = 0; j < Len; j++)
                    {
                        // Here the j < 32 test stands alone, so each index is routed to exactly
                        // one word. A level other than 1 simply leaves its bit clear.
                        if (j < 32)
                        {
                            if (ActiveLevel[j] == 1)
                                Temp_Low |= (uint)1 << j;
                        }
                        else if (ActiveLevel[j] == 1)
                            Temp_High |= (uint)1 << j - 32;
                    }
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetAllOutIoPluses;
                    Txdbuf[i++] = (byte)Len;
                    DataHandleCls.LoadBuf_u32(Txdbuf, ref i, Temp_Low);
                    if (Len > 32)
                        DataHandleCls.LoadBuf_u32(Txdbuf, ref i, Temp_High);
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, PluseWidth);
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, PluseClycle);
                    DataHandleCls.LoadBuf_u32(Txdbuf, ref i, Nums);
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(IOWriteAllOutputPluses)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 伺服开启
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号</param>
        /// <param name="ActiveLevel">激活电平(0:无效,1:有效)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult MotroIOWriteServON(ushort CardId, ushort AxId, ushort ActiveLevel)
        {
            // Any level other than 1 is sent as 0, so this frame carries only 0 or 1 for servo-on.
            // For example, passing 2 switches it off.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetMotorIoServON;
                    Txdbuf[i++] = (byte)AxId;
                    Txdbuf[i++] = (byte)(ActiveLevel == 1 ? 1 : 0);
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(MotroIOWriteServON)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 电机报警消除
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号</param>
        /// <param name="ActiveLevel">激活电平(0:无效,1:有效)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult MotroIOWriteClrARM(ushort CardId, ushort AxId, ushort ActiveLevel)
        {
            // Same normalisation as MotroIOWriteServON: 1 stays 1 and every other value goes out
            // as 0 for the clear-alarm signal.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetMotorIoClrARM;
                    Txdbuf[i++] = (byte)AxId;
                    Txdbuf[i++] = (byte)(ActiveLevel == 1 ? 1 : 0);
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(MotroIOWriteClrARM)" + e.Message);
                }
            }
        }
        #endregion
        #region 控制卡接口
        /// <summary>
        /// 打开或关闭控制卡连接(内部程序,禁止外部调用)
        /// </summary>
        /// <param name="CardId">控制卡Id</param>
        /// <param name="State">打开或关闭</param>
        /// <returns>返回值</returns>
        public MCResult OpenCard(ushort CardId, bool State)
        {
            // Connection toggle sent with 2 retries at a 20 ms interval, much shorter than the 500
            // ms used by most commands, so an unresponsive card fails quickly.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.OpenCard;
                    Txdbuf[i++] = (byte)(State ? 1 : 0);
                    return SendData(Txdbuf, i, CardId, true, 2, 20);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(OpenCard)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 复位控制器(软件复位)
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult ResetCard(ushort CardId)
        {
            // Sends the reset frame with no retries and a 10 ms interval, and ignores the result.
            // It then sleeps 1.5 s while still holding the lock, so any other call on this
            // instance waits until the pause ends. The return value is success whatever SendData
            // reported, including when SendEvent is unset.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.ResetCard;
                    SendData(Txdbuf, i, CardId, true, 0, 10);
                    System.Threading.Thread.Sleep(1500);
                    return MCResult.SUCCESS();
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(ResetCard)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取控制板卡信息
        /// </summary>
        /// <param name="CardId">控制卡Id</param>
        /// <param name="CardBaseInfo">控制板卡基本信息</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetCardInfo(ushort CardId, ref MCCardBaseInfoEntity CardBaseInfo)
        {
            // Reads a fixed-layout card description in one exchange. The reply holds seven count
            // bytes, three strings of CardParm_StrLen bytes each, three u32 chip ids, two dotted
            // addresses and a u16 port. The fields are read strictly in sequence from index 1, so
            // changing any length in DefineCls shifts every field after it.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetCardVersion;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 20);
                    if (res.State)
                    {
                        i = 1;
                        // Values are written into the caller's entity in place. A null
                        // CardBaseInfo throws here and is returned as an exception result.
                        CardBaseInfo.CardId = RxdBytes[i++];
                        CardBaseInfo.InputIONums = RxdBytes[i++];
                        CardBaseInfo.OutputIONums = RxdBytes[i++];
                        CardBaseInfo.AxisNums = RxdBytes[i++];
                        CardBaseInfo.PWMNums = RxdBytes[i++];
                        CardBaseInfo.DACNums = RxdBytes[i++];
                        CardBaseInfo.CompareNums = RxdBytes[i++];
                        string Str = "";
                        // Enumerable.ToArray gives Update_u8ToString a new copy of the reply on
                        // each call. The shared cursor i still moves across the three strings in
                        // order.
                        DataHandleCls.Update_u8ToString(RxdBytes.ToArray(), DefineCls.CardParm_StrLen, ref i, ref Str);
                        CardBaseInfo.CardName = Str;
                        DataHandleCls.Update_u8ToString(RxdBytes.ToArray(), DefineCls.CardParm_StrLen, ref i, ref Str);
                        CardBaseInfo.McuVersion = Str;
                        DataHandleCls.Update_u8ToString(RxdBytes.ToArray(), DefineCls.CardParm_StrLen, ref i, ref Str);
                        CardBaseInfo.FpgaVersion = Str;
                        uint Temp = 0;
                        DataHandleCls.Update_u32(RxdBytes, ref i, ref Temp);
                        CardBaseInfo.ChipUniqueID_0 = Temp;
                        DataHandleCls.Update_u32(RxdBytes, ref i, ref Temp);
                        CardBaseInfo.ChipUniqueID_1 = Temp;
                        DataHandleCls.Update_u32(RxdBytes, ref i, ref Temp);
                        CardBaseInfo.ChipUniqueID_2 = Temp;
                        Str = "";
                        // Each address byte is written in decimal, with a dot after every byte
                        // except index 3. With CardParm_IPLen equal to 4, this gives the usual
                        // four-part dotted form.
                        for (int j = 0; j < DefineCls.CardParm_IPLen; j++)
                        {
                            Str += RxdBytes[i++].ToString();
                            if (j != 3) Str += ".";
                        }
                        CardBaseInfo.LocalIP = Str;
                        Str = "";
                        for (int j = 0; j < DefineCls.CardParm_IPLen; j++)
                        {
                            Str += RxdBytes[i++].ToString();
                            if (j != 3) Str += ".";
                        }
                        CardBaseInfo.RemoteIP = Str;
                        // The port number is the final u16 of the reply, read after both
                        // addresses.
                        ushort C = 0;
                        DataHandleCls.Update_u16(RxdBytes, ref i, ref C);
                        CardBaseInfo.PortID = C;
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetCardInfo)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 控制卡急停
        /// </summary>
        /// <param name="CardId">控制卡Id</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult CardEmgStop(ushort CardId)
        {
            // Just the command byte, sent with a 100 ms retry interval. This is shorter than the
            // usual 500 ms but longer than OpenCard's 20 ms.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.CardEmgStop;
                    return SendData(Txdbuf, i, CardId, true, 2, 100);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(CardEmgStop)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置轴基本配置
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号(0~3)</param>
        /// <param name="PluseMode">脉冲类型(0:双向脉冲,1:脉冲+方向,2:脉冲+方向反)</param>
        /// <param name="PluseDelay">方向切换脉冲延时(预留--未实现)</param>
        /// <param name="PTMode">运动方式(0:速度距离表,1:加加速度梯形曲线,2:加加速度S曲线,3:速度加速度梯形曲线,4:速度加加速度梯形曲线,5:速度加加速度S曲线)</param>
        /// <param name="PTSpeedRate">速度倍率</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_AxBaseInfo(ushort CardId, ushort AxId, ushort PluseMode, ushort PluseDelay, ushort PTMode,
            double PTSpeedRate, double VT_Mass, double VT_MaxTorque, double VT_Vo, double VT_Vm)
        {
            // Byte order: AxId and PluseMode as bytes, PluseDelay and PTMode as u16, then five
            // doubles. GetParm_AxBaseInfo reads these fields back but also receives two list
            // lengths between PTMode and the doubles, so the two layouts are not identical.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    // The AxBaseInfo sub-code of SetParm writes the base axis configuration. Field
                    // order must match the card's layout exactly.
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.AxBaseInfo;
                    Txdbuf[i++] = (byte)AxId;
                    Txdbuf[i++] = (byte)PluseMode;
                    // PluseDelay and PTMode take two bytes each here, unlike PluseMode just before
                    // them, which is a single byte.
                    DataHandleCls.LoadBuf_u16(Txdbuf, ref i, PluseDelay);
                    DataHandleCls.LoadBuf_u16(Txdbuf, ref i, PTMode);
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, PTSpeedRate);
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, VT_Mass);
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, VT_MaxTorque);
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, VT_Vo);
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, VT_Vm);
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_AxBaseInfo)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置轴脉冲输出模式
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号(0~3)</param>
        /// <param name="PluseOutMode">脉冲模式</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_AxPluseOutMode(ushort CardId, ushort AxId, ushort PluseOutMode)
        {
            // Minimal SetParm frame: command, sub-code, axis byte and mode byte.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.AxPluseOutMode;
                    Txdbuf[i++] = (byte)AxId;
                    Txdbuf[i++] = (byte)PluseOutMode;
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_AxPluseOutMode)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置轴速度参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号(0~3)</param>
        /// <param name="AxMoveVel">轴速度参数(Vo,Vm,Vd,Tacc,Tdec)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_AxMoveVel(ushort CardId, ushort AxId, MCVelParmEntity AxMoveVel)
        {
            // Five doubles in the order Vi, Vm, Vf, Acc, Dec. GetParm_AxMoveVel reads them back in
            // that same order, so the two methods have to change together.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.AxMoveVel;
                    Txdbuf[i++] = (byte)AxId;
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, AxMoveVel.Vi);
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, AxMoveVel.Vm);
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, AxMoveVel.Vf);
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, AxMoveVel.Acc);
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, AxMoveVel.Dec);
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_AxMoveVel)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置轴点动参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号(0~3)</param>
        /// <param name="AxJogVel">轴点动模式</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_AxJogVel(ushort CardId, ushort AxId, MCJogVelParmEntity AxJogVel)
        {
            // Writes AxParm_JogVelsLen speed sets of five doubles each, taken in order from the
            // entity's list. The list must hold at least that many tuples, or indexing it throws
            // and an exception result is returned.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.AxJogVel;
                    Txdbuf[i++] = (byte)AxId;
                    var vList = AxJogVel.GetJogVelList();
                    for (int a = 0; a < DefineCls.AxParm_JogVelsLen; a++)
                    {
                        // The tuple items go out in the order Item1 to Item5, the same order
                        // GetParm_AxJogVel uses to rebuild them.
                        DataHandleCls.LoadBuf_double(Txdbuf, ref i, vList[a].Item1);
                        DataHandleCls.LoadBuf_double(Txdbuf, ref i, vList[a].Item2);
                        DataHandleCls.LoadBuf_double(Txdbuf, ref i, vList[a].Item3);
                        DataHandleCls.LoadBuf_double(Txdbuf, ref i, vList[a].Item4);
                        DataHandleCls.LoadBuf_double(Txdbuf, ref i, vList[a].Item5);
                    }
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_AxJogVel)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置轴速度距离参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号(0~3)</param>
        /// <param name="VDs">速度距离列表(Vo,Vm,Vd,Tacc,Tdec,Dist)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_AxVelDistances(ushort CardId, ushort AxId, MCVelDistanceParmEntity[] VDs)
        {
            // Each entry adds six doubles: Vi, Vm, Vf, Acc, Dec, Dis. No count is written, so the
            // number of entries is carried only by the frame length passed to SendData.
            // GetParm_AxVelDistances, by contrast, receives a u16 count before the entries.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.AxVelDistance;
                    Txdbuf[i++] = (byte)AxId;
                    // An empty VDs array sends just the three header bytes, with no entries after
                    // the axis number.
                    for (int j = 0; j < VDs.Length; j++)
                    {
                        DataHandleCls.LoadBuf_double(Txdbuf, ref i, VDs[j].Vi);
                        DataHandleCls.LoadBuf_double(Txdbuf, ref i, VDs[j].Vm);
                        DataHandleCls.LoadBuf_double(Txdbuf, ref i, VDs[j].Vf);
                        DataHandleCls.LoadBuf_double(Txdbuf, ref i, VDs[j].Acc);
                        DataHandleCls.LoadBuf_double(Txdbuf, ref i, VDs[j].Dec);
                        DataHandleCls.LoadBuf_double(Txdbuf, ref i, VDs[j].Dis);
                    }
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_AxVelDistances)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置轴速度力列表参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号(0~3)</param>
        /// <param name="VTs">速度力列表(Vel,Torque)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_AxVelTorques(ushort CardId, ushort AxId, MCVelTorqueParmEntity[] VTs)
        {
            // Same scheme as SetParm_AxVelDistances with two doubles per entry, Vel then Torque,
            // and no count field.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.AxVelTorque;
                    Txdbuf[i++] = (byte)AxId;
                    for (int j = 0; j < VTs.Length; j++)
                    {
                        DataHandleCls.LoadBuf_double(Txdbuf, ref i, VTs[j].Vel);
                        DataHandleCls.LoadBuf_double(Txdbuf, ref i, VTs[j].Torque);
                    }
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_AxVelTorques)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置轴硬限位参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号(0~3)</param>
        /// <param name="AxHardLimit">轴硬限位参数</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_AxHardLimit(ushort CardId, ushort AxId, MCHardLimitParmEntity AxHardLimit)
        {
            // Six single bytes for the positive and negative limits: enables, then active levels,
            // then reactions. The two limit states that GetParm_AxHardLimit returns are not part
            // of this frame.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.AxHardLimit;
                    Txdbuf[i++] = (byte)AxId;
                    Txdbuf[i++] = (byte)AxHardLimit.PEnable;
                    Txdbuf[i++] = (byte)AxHardLimit.MEnable;
                    Txdbuf[i++] = (byte)AxHardLimit.PActiveLevel;
                    Txdbuf[i++] = (byte)AxHardLimit.MActiveLevel;
                    Txdbuf[i++] = (byte)AxHardLimit.PReact;
                    Txdbuf[i++] = (byte)AxHardLimit.MReact;
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_AxHardLimit)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置轴软限位参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号(0~3)</param>
        /// <param name="AxSWLimit">轴软限位参数</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_AxSWLimit(ushort CardId, ushort AxId, MCSWLimitParmEntity AxSWLimit)
        {
            // Enable and reaction bytes, followed by the positive and negative positions as
            // doubles. This is the same order GetParm_AxSWLimit reads.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.AxSWLimit;
                    Txdbuf[i++] = (byte)AxId;
                    Txdbuf[i++] = (byte)AxSWLimit.Enable;
                    Txdbuf[i++] = (byte)AxSWLimit.React;
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, AxSWLimit.PPos);
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, AxSWLimit.MPos);
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_AxSWLimit)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置轴报警速度参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号(0~3)</param>
        /// <param name="LimitVel">轴报警速度</param>
        /// <param name="LimitAcc">轴报警加速度</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_AxLimitVel(ushort CardId, ushort AxId, double LimitVel, double LimitAcc)
        {
            // Two doubles, velocity before acceleration, matching the order GetParm_AxLimitVel
            // reads them.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.AxLimitVel;
                    Txdbuf[i++] = (byte)AxId;
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, LimitVel);
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, LimitAcc);
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_AxLimitVel)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置轴回零模式
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号(0~3)</param>
        /// <param name="AxHome">轴回零模式</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_AxHome(ushort CardId, ushort AxId, MCHomeParmEntity AxHome)
        {
            // Layout: five doubles (high speed, low speed, acceleration, search distance, offset
            // distance), a u16 wait time, then seven single-byte mode, level and latch-source
            // fields. GetParm_AxHome reads the same fields plus two trailing state bytes.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.AxHome;
                    Txdbuf[i++] = (byte)AxId;
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, AxHome.HighVel);
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, AxHome.LowVel);
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, AxHome.Acc);
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, AxHome.SearchDis);
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, AxHome.OffsetDis);
                    // The wait time is cast to 16 bits, so a value of 70000 goes out as 70000 -
                    // 65536 = 4464.
                    DataHandleCls.LoadBuf_u16(Txdbuf, ref i, (ushort)AxHome.StopWaitTimems);
                    Txdbuf[i++] = (byte)AxHome.Mode;
                    Txdbuf[i++] = (byte)AxHome.Org_Level;
                    Txdbuf[i++] = (byte)AxHome.Org_Ltc_Source;
                    Txdbuf[i++] = (byte)AxHome.Ez_Level;
                    Txdbuf[i++] = (byte)AxHome.Ez_Ltc_Source;
                    Txdbuf[i++] = (byte)AxHome.Org_Ltc_Level;
                    Txdbuf[i++] = (byte)AxHome.Ez_Ltc_Level;
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_AxHome)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置轴伺服/步进电机IO参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号(0~3)</param>
        /// <param name="AxMotorIO">轴伺服/步进电机IO参数</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_AxMotorIO(ushort CardId, ushort AxId, MCMotorIOParmEntity AxMotorIO)
        {
            // Emergency, alarm, in-position and ready settings as single bytes, then the servo-on
            // and clear-alarm levels, then the filter time as a double. The reply parsed by
            // GetParm_AxMotorIO inserts a state byte after each group, so offsets differ between
            // the two directions.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.AxMotorIO;
                    Txdbuf[i++] = (byte)AxId;
                    Txdbuf[i++] = (byte)AxMotorIO.EmgEn;
                    Txdbuf[i++] = (byte)AxMotorIO.EmgActiveLevel;
                    Txdbuf[i++] = (byte)AxMotorIO.EmgPortId;
                    Txdbuf[i++] = (byte)AxMotorIO.AlarmEn;
                    Txdbuf[i++] = (byte)AxMotorIO.AlarmActiveLevel;
                    Txdbuf[i++] = (byte)AxMotorIO.INPEn;
                    Txdbuf[i++] = (byte)AxMotorIO.INPActiveLevel;
                    Txdbuf[i++] = (byte)AxMotorIO.RDYEn;
                    Txdbuf[i++] = (byte)AxMotorIO.RDYActiveLevel;
                    Txdbuf[i++] = (byte)AxMotorIO.ServONActiveLevel;
                    Txdbuf[i++] = (byte)AxMotorIO.ClrARMActiveLevel;
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, AxMotorIO.FilterTime);
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_AxMotorIO)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置轴伺服/步进电机方向参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号(0~3)</param>
        /// <param name="AxMotorDir">轴伺服/步进电机方向参数</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_AxMotorDir(ushort CardId, ushort AxId, MCMotorDirParmEntity AxMotorDir)
        {
            // Four direction bytes in the order pulse, encoder, jog, home, matching
            // GetParm_AxMotorDir.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.AxMotorDir;
                    Txdbuf[i++] = (byte)AxId;
                    Txdbuf[i++] = (byte)AxMotorDir.DefaultPluse;
                    Txdbuf[i++] = (byte)AxMotorDir.DefaultEncode;
                    Txdbuf[i++] = (byte)AxMotorDir.Jog;
                    Txdbuf[i++] = (byte)AxMotorDir.Home;
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_AxMotorDir)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置轴步进电机参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号(0~3)</param>
        /// <param name="AxStepMotor">轴步进电机参数</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_AxStepMotor(ushort CardId, ushort AxId, MCStepMotorParmEntity AxStepMotor)
        {
            // Five single-byte settings, two u16 encoder settings and the encoder line count as
            // u32. The byte casts keep only the low 8 bits, so a current value of 300 would be
            // sent as 44.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.AxStepMotor;
                    Txdbuf[i++] = (byte)AxId;
                    Txdbuf[i++] = (byte)AxStepMotor.Enable;
                    Txdbuf[i++] = (byte)AxStepMotor.StaticCurrent;
                    Txdbuf[i++] = (byte)AxStepMotor.RunningCurrent;
                    Txdbuf[i++] = (byte)AxStepMotor.Subdivion;
                    Txdbuf[i++] = (byte)AxStepMotor.EncodeEnable;
                    DataHandleCls.LoadBuf_u16(Txdbuf, ref i, AxStepMotor.EncodeEnableOffset);
                    DataHandleCls.LoadBuf_u16(Txdbuf, ref i, AxStepMotor.EncodeAdjustTimes);
                    DataHandleCls.LoadBuf_u32(Txdbuf, ref i, (uint)AxStepMotor.EncodeLine);
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_AxStepMotor)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置轴单位每个编码器脉冲参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号(0~3)</param>
        /// <param name="CommandPlusePPU">指令单位输出脉冲</param>
        /// <param name="EncodePlusePPU">编码器单位输出脉冲</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_AxPPU(ushort CardId, ushort AxId, double CommandPlusePPU, double EncodePlusePPU)
        {
            // Command and encoder pulses per unit as two doubles, in the order GetParm_AxPPU reads
            // them back.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.AxPPU;
                    Txdbuf[i++] = (byte)AxId;
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, CommandPlusePPU);
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, EncodePlusePPU);
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_AxPPU)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置输入IO生效电平列表参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="ONLevels">输入IO生效电平列表(0,1)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_InputIoONLevels(ushort CardId, ushort[] ONLevels)
        {
            // One byte per port in array order, with no count field, so the port count is carried
            // only by the frame length. An array longer than the space left in Txdbuf throws
            // IndexOutOfRangeException, which comes back as an exception result.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.IOONLevel_Input;
                    for (int j = 0; j < ONLevels.Length; j++) Txdbuf[i++] = (byte)ONLevels[j];
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_InputIoONLevels)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置输出IO生效电平列表参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="ONLevels">输出IO生效电平列表(0,1)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_OutputIoONLevels(ushort CardId, ushort[] ONLevels)
        {
            // Same layout as SetParm_InputIoONLevels under the output sub-code.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.IOONLevel_Output;
                    for (int j = 0; j < ONLevels.Length; j++) Txdbuf[i++] = (byte)ONLevels[j];
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_OutputIoONLevels)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置输出IO初始状态列表参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="InitStates">输出IO初始状态列表(0,1)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_OutputIoInitStates(ushort CardId, ushort IOsLen, ushort[] InitStates)
        {
            // Unlike the two ON-level setters, the number of bytes sent comes from IOsLen, not
            // from the array length. InitStates needs at least IOsLen entries, extra entries are
            // ignored, and IOsLen itself is not sent.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.IOInitState_Output;
                    for (int j = 0; j < IOsLen; j++) Txdbuf[i++] = (byte)InitStates[j];
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_OutputIoInitStates)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置PWM参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="PWMId">PWM Id</param>
        /// <param name="PWM">PWM 参数</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_PWMConfig(ushort CardId, ushort PWMId, MCPWMParmEntity PWM)
        {
            // EnableFlag becomes 1 or 0, followed by the output mode byte and the frequency as a
            // double.
            lock (this)

            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.PWMConfig;
                    Txdbuf[i++] = (byte)PWMId;
                    Txdbuf[i++] = (byte)(PWM.EnableFlag ? 1 : 0);
                    Txdbuf[i++] = (byte)PWM.OutMode;
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, PWM.FRQ);
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_PWMConfig)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 输出PWM信号
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="PWMId">PWM Id</param>
        /// <param name="Duty">占空比</param>
        /// <param name="FRQ">频率(Hz,不同模式PWM0和PWM1--2000000.0,PWM0--100000.0)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_PWMOut(ushort CardId, ushort PWMId, double Duty, double FRQ)
        {
            // Duty is sent before frequency, both as doubles. Neither value is range-checked on
            // this side.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.PWMOut;
                    Txdbuf[i++] = (byte)PWMId;
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, Duty);
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, FRQ);
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_PWMOut)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置DAC参数
        /// </summary>
        /// <param name="CardId">控制卡Id</param>
        /// <param name="DACId">DAC Id</param>
        /// <param name="DACs">DAC参数</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_DACConfig(ushort CardId, ushort DACId, MCDACParmEntity DACs)
        {
            // Enable flag as 1 or 0 and an output mode byte. Unlike GetParm_DACConfig, no duty
            // value is carried here; SetParm_DACOut sends it separately.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.DACConfig;
                    Txdbuf[i++] = (byte)DACId;
                    Txdbuf[i++] = (byte)(DACs.EnableFlag ? 1 : 0);
                    Txdbuf[i++] = (byte)DACs.OutMode;
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_DACConfig)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 输出DAC电压
        /// </summary>
        /// <param name="CardId">控制卡Id</param>
        /// <param name="DACId">DAC Id</param>
        /// <param name="Duty">占空比</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_DACOut(ushort CardId, ushort DACId, double Duty)
        {
            // The duty value alone as a double, addressed by the DAC byte.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.DACOut;
                    Txdbuf[i++] = (byte)DACId;
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, Duty);
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_DACOut)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置位置比较配置
        /// </summary>
        /// <param name="CardId">控制卡Id</param>
        /// <param name="CompareNo">比较器编号</param>
        /// <param name="Compare">比较器配置</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_CompareConfig(ushort CardId, ushort CompareNo, MCCompareParmEntity Compare)
        {
            // Five single bytes, then Nums as u16, OutIOId as a signed 32-bit value and the pulse
            // width as a double. GetParm_CompareConfig mirrors this order field for field.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.CompareConfig;
                    Txdbuf[i++] = (byte)CompareNo;
                    Txdbuf[i++] = (byte)(Compare.Enable ? 1 : 0);
                    Txdbuf[i++] = (byte)Compare.AxisId;
                    Txdbuf[i++] = (byte)Compare.Method;
                    Txdbuf[i++] = (byte)Compare.Source;
                    Txdbuf[i++] = (byte)Compare.ActiveLevel;
                    DataHandleCls.LoadBuf_u16(Txdbuf, ref i, Compare.Nums);
                    DataHandleCls.LoadBuf_int32(Txdbuf, ref i, (int)Compare.OutIOId);
                    DataHandleCls.LoadBuf_double(Txdbuf, ref i, Compare.PluseWidth);
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_CompareConfig)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置位置比较数据
        /// </summary>
        /// <param name="CardId">控制卡Id</param>
        /// <param name="CompareNo">比较器编号</param>
        /// <param name="Nums">比较位置个数0-1000</param>
        /// <param name="PosList">位置列表(um)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_CompareData(ushort CardId, ushort CompareNo, ushort Nums, double[] PosList)
        {
            // Sends Nums as u16, then the first Nums values of PosList as doubles. PosList needs
            // at least Nums values, and any beyond that are ignored. With Nums = 0 the frame ends
            // after the count.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.CompareData;
                    Txdbuf[i++] = (byte)CompareNo;
                    DataHandleCls.LoadBuf_u16(Txdbuf, ref i, Nums);
                    for (int j = 0; j < Nums; j++)
                    {
                        DataHandleCls.LoadBuf_double(Txdbuf, ref i, PosList[j]);
                    }
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_CompareData)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 清除位置比较数据
        /// </summary>
        /// <param name="CardId">控制卡Id</param>
        /// <param name="CompareNo">比较器编号</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_ClearCompareData(ushort CardId, ushort CompareNo)
        {
            // Header plus comparator number, with no data after it.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.ClearCompareData;
                    Txdbuf[i++] = (byte)CompareNo;
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_ClearCompareData)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 位置比较状态复位
        /// </summary>
        /// <param name="CardId">控制卡Id</param>
        /// <param name="CompareNo">比较器编号</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_ResetComparedFlag(ushort CardId, ushort CompareNo)
        {
            // Same shape as SetParm_ClearCompareData, header plus comparator number, under a
            // different sub-code.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.ResetComparedFlag;
                    Txdbuf[i++] = (byte)CompareNo;
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_ResetComparedFlag)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置网络参数
        /// </summary>
        /// <param name="CardId">控制卡Id</param>
        /// <param name="LocalIP">上位机IP</param>
        /// <param name="RemoteIP">控制卡IP</param>
        /// <param name="PortID">控制卡端口号</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_IP(ushort CardId, byte[] LocalIP, byte[] RemoteIP, ushort PortID)
        {
            // Copies CardParm_IPLen bytes from each address array, local first and remote second,
            // then the port as u16. Both arrays need at least that many bytes.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.IP;
                    for (int j = 0; j < DefineCls.CardParm_IPLen; j++)
                    {
                        Txdbuf[i++] = LocalIP[j];
                    }
                    for (int j = 0; j < DefineCls.CardParm_IPLen; j++)
                    {
                        Txdbuf[i++] = RemoteIP[j];
                    }
                    DataHandleCls.LoadBuf_u16(Txdbuf, ref i, PortID);
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_IP)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置卡机器码
        /// </summary>
        /// <param name="CardId">控制卡Id</param>
        /// <param name="MachineCode">机器码</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_MachineCode(ushort CardId, char[] MachineCode)
        {
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.MachineCode;
                    // Writes exactly CardParm_MachineCodeLen characters, each cast to byte so only
                    // its low 8 bits are kept. A shorter array throws and comes back as an
                    // exception result.
                    for (int j = 0; j < DefineCls.CardParm_MachineCodeLen; j++) Txdbuf[i++] = (byte)MachineCode[j];
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_MachineCode)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 清空波形
        /// </summary>
        /// <param name="CardId">控制卡Id</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_ClrWaveForm(ushort CardId)
        {
            // Command and sub-code only.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.ClrWaveForm;
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_ClrWaveForm)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置波形参数
        /// </summary>
        /// <param name="CardId">控制卡Id</param>
        /// <param name="Enable">波形记录使能(0:disable,1:enable)</param>
        /// <param name="AxisId">记录的轴号</param>
        /// <param name="SampleRate">采样周期(单位1.024ms)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_WaveFormParm(ushort CardId, ushort Enable, ushort AxisId, ushort SampleRate)
        {
            // Enable and axis as bytes, then the sample period as u16 in units of 1.024 ms, so a
            // value of 10 requests 10.24 ms.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.WaveFormParm;
                    Txdbuf[i++] = (byte)Enable;
                    Txdbuf[i++] = (byte)AxisId;
                    DataHandleCls.LoadBuf_u16(Txdbuf, ref i, SampleRate);
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_WaveFormParm)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 写入板卡基本信息
        /// </summary>
        /// <param name="CardId">控制卡Id</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult SetParm_WriteCardBaseInfo(ushort CardId)
        {
            // Command and sub-code only; no card fields travel in this frame.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.SetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.WriteCardBaseInfo;
                    return SendData(Txdbuf, i, CardId, true, 2, 500);
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(SetParm_WriteCardBaseInfo)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取轴基本配置
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号(0~3)</param>
        /// <param name="AxBaseInfo">轴基本配置</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_AxBaseInfo(ushort CardId, ushort AxId, ref MCAxBaseInfoEntity AxBaseInfo)
        {
            // Parses from index 2, past the positions of the command and sub-code. The reply holds
            // PluseMode, PluseDelay and PTMode, then VTListLength and VDListLength, then the five
            // doubles. A null AxBaseInfo throws on the first assignment and is returned as an
            // exception result.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.AxBaseInfo;
                    Txdbuf[i++] = (byte)AxId;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 2;
                        AxBaseInfo.PluseMode = RxdBytes[i++];
                        // TTemp and TDble are reused for every field. Each Update_ call moves i
                        // forward, so these reads must stay in exactly this order.
                        ushort TTemp = 0;
                        DataHandleCls.Update_u16(RxdBytes, ref i, ref TTemp);
                        AxBaseInfo.PluseDelay = TTemp;
                        DataHandleCls.Update_u16(RxdBytes, ref i, ref TTemp);
                        AxBaseInfo.PTMode = TTemp;
                        DataHandleCls.Update_u16(RxdBytes, ref i, ref TTemp);
                        AxBaseInfo.VTListLength = TTemp;
                        DataHandleCls.Update_u16(RxdBytes, ref i, ref TTemp);
                        AxBaseInfo.VDListLength = TTemp;
                        double TDble = 0.0;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref TDble);
                        AxBaseInfo.PTSpeedRate = TDble;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref TDble);
                        AxBaseInfo.VT_Mass = TDble;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref TDble);
                        AxBaseInfo.VT_MaxTorque = TDble;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref TDble);
                        AxBaseInfo.VT_Vo = TDble;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref TDble);
                        AxBaseInfo.VT_Vm = TDble;
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_AxBaseInfo)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取轴脉冲输出模式
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号(0~3)</param>
        /// <param name="PluseOutMode">脉冲模式</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_AxPluseOutMode(ushort CardId, ushort AxId, ref ushort PluseOutMode)
        {
            // The mode is the single byte at index 2 and is left unchanged on failure.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.AxPluseOutMode;
                    Txdbuf[i++] = (byte)AxId;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 2;
                        PluseOutMode = RxdBytes[i++];
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_AxPluseOutMode)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取轴速度参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号(0~3)</param>
        /// <param name="AxMoveVel">轴速度参数(Vo,Vm,Vd,Tacc,Tdec)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_AxMoveVel(ushort CardId, ushort AxId, ref MCVelParmEntity AxMoveVel)
        {
            // Fills the caller's entity in place in the order Vi, Vm, Vf, Acc, Dec. A null entity
            // throws on the first assignment and is reported as an exception result, and the
            // fields are untouched when the send fails.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.AxMoveVel;
                    Txdbuf[i++] = (byte)AxId;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 2;
                        double Temp = 0;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                        AxMoveVel.Vi = Temp;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                        AxMoveVel.Vm = Temp;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                        AxMoveVel.Vf = Temp;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                        AxMoveVel.Acc = Temp;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                        AxMoveVel.Dec = Temp;
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_AxMoveVel)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取轴点动参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号(0~3)</param>
        /// <param name="AxJogVel">轴点动模式</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_AxJogVel(ushort CardId, ushort AxId, ref MCJogVelParmEntity AxJogVel)
        {
            // Reads AxParm_JogVelsLen sets of five doubles. It replaces the matching entries of
            // the entity's list with new tuples, then passes the list to SetJogVelList.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.AxJogVel;
                    Txdbuf[i++] = (byte)AxId;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 2;
                        double vo = 0, vm = 0, vd = 0, tAcc = 0, tDec = 0;
                        var vList = AxJogVel.GetJogVelList();
                        for (int a = 0; a < DefineCls.AxParm_JogVelsLen; a++)
                        {
                            DataHandleCls.Update_double(RxdBytes, ref i, ref vo);
                            DataHandleCls.Update_double(RxdBytes, ref i, ref vm);
                            DataHandleCls.Update_double(RxdBytes, ref i, ref vd);
                            DataHandleCls.Update_double(RxdBytes, ref i, ref tAcc);
                            DataHandleCls.Update_double(RxdBytes, ref i, ref tDec);
                            // Each set becomes a new tuple in the same item order that
                            // SetParm_AxJogVel writes.
                            vList[a] = new Tuple<double, double, double, double, double>(vo, vm, vd, tAcc, tDec);
                        }
                        AxJogVel.SetJogVelList(vList);
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_AxJogVel)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取轴速度距离参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号(0~3)</param>
        /// <param name="VDsLen">速度距离列表长度</param>
        /// <param name="VDs">速度距离列表(Vo,Vm,Vd,Tacc,Tdec,Dist)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_AxVelDistances(ushort CardId, ushort AxId, ref ushort VDsLen, ref MCVelDistanceParmEntity[] VDs)
        {
            // The reply starts at index 2 with a u16 entry count, followed by six doubles per
            // entry. VDsLen and a newly allocated VDs are set only on success, and a count of 0
            // yields an empty array.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.AxVelDistance;
                    Txdbuf[i++] = (byte)AxId;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 2;
                        DataHandleCls.Update_u16(RxdBytes, ref i, ref VDsLen);
                        VDs = new MCVelDistanceParmEntity[VDsLen];
                        for (int j = 0; j < VDsLen; j++)
                        {
                            // Every slot gets a fresh entity before its fields are filled, since a
                            // new array holds only nulls.
                            VDs[j] = new MCVelDistanceParmEntity();
                            double Temp = 0;
                            DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                            VDs[j].Vi = Temp;
                            DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                            VDs[j].Vm = Temp;
                            DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                            VDs[j].Vf = Temp;
                            DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                            VDs[j].Acc = Temp;
                            DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                            VDs[j].Dec = Temp;
                            DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                            VDs[j].Dis = Temp;
                        }
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_AxVelDistances)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取轴速度力列表参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号(0~3)</param>
        /// <param name="VTsLen">速度力列表长度</param>
        /// <param name="VTs">速度力列表(Vel,Torque)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_AxVelTorques(ushort CardId, ushort AxId, ref ushort VTsLen, ref MCVelTorqueParmEntity[] VTs)
        {
            // Same scheme as GetParm_AxVelDistances with two doubles per entry, Vel then Torque,
            // behind a u16 count.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.AxVelTorque;
                    Txdbuf[i++] = (byte)AxId;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 2;
                        DataHandleCls.Update_u16(RxdBytes, ref i, ref VTsLen);
                        VTs = new MCVelTorqueParmEntity[VTsLen];
                        for (int j = 0; j < VTsLen; j++)
                        {
                            VTs[j] = new MCVelTorqueParmEntity();
                            double Temp = 0;
                            DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                            VTs[j].Vel = Temp;
                            DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                            VTs[j].Torque = Temp;
                        }
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_AxVelTorques)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取轴硬限位参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号(0~3)</param>
        /// <param name="AxHardLimit">轴硬限位参数</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_AxHardLimit(ushort CardId, ushort AxId, ref MCHardLimitParmEntity AxHardLimit)
        {
            // Six setting bytes in SetParm_AxHardLimit order, then two state bytes. Each state is
            // true only when its byte is exactly 1.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.AxHardLimit;
                    Txdbuf[i++] = (byte)AxId;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 2;
                        AxHardLimit.PEnable = RxdBytes[i++];
                        AxHardLimit.MEnable = RxdBytes[i++];
                        AxHardLimit.PActiveLevel = RxdBytes[i++];
                        AxHardLimit.MActiveLevel = RxdBytes[i++];
                        AxHardLimit.PReact = RxdBytes[i++];
                        AxHardLimit.MReact = RxdBytes[i++];
                        AxHardLimit.PState = RxdBytes[i++] == 1;
                        AxHardLimit.MState = RxdBytes[i++] == 1;
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_AxHardLimit)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取轴软限位参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号(0~3)</param>
        /// <param name="AxSWLimit">轴软限位参数</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_AxSWLimit(ushort CardId, ushort AxId, ref MCSWLimitParmEntity AxSWLimit)
        {
            // Enable and reaction bytes, then the positive and negative positions as doubles,
            // written into the caller's entity.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.AxSWLimit;
                    Txdbuf[i++] = (byte)AxId;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 2;
                        AxSWLimit.Enable = RxdBytes[i++];
                        AxSWLimit.React = RxdBytes[i++];
                        double Temp = 0;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                        AxSWLimit.PPos = Temp;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                        AxSWLimit.MPos = Temp;
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_AxSWLimit)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取轴报警速度参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号(0~3)</param>
        /// <param name="LimitVel">轴报警速度</param>
        /// <param name="LimitAcc">轴报警加速度</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_AxLimitVel(ushort CardId, ushort AxId, ref double LimitVel, ref double LimitAcc)
        {
            // Reads velocity, then acceleration, straight into the ref arguments. They are
            // unchanged on failure.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.AxLimitVel;
                    Txdbuf[i++] = (byte)AxId;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 2;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref LimitVel);
                        DataHandleCls.Update_double(RxdBytes, ref i, ref LimitAcc);
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_AxLimitVel)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取轴回零模式
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号(0~3)</param>
        /// <param name="AxHome">轴回零模式</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_AxHome(ushort CardId, ushort AxId, ref MCHomeParmEntity AxHome)
        {
            // Mirrors SetParm_AxHome field for field, including the u16 wait time. It then reads
            // two extra bytes for the home and EZ input states, each true only when the byte is 1.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.AxHome;
                    Txdbuf[i++] = (byte)AxId;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 2;
                        double Temp = 0;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                        AxHome.HighVel = Temp;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                        AxHome.LowVel = Temp;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                        AxHome.Acc = Temp;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                        AxHome.SearchDis = Temp;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                        AxHome.OffsetDis = Temp;
                        ushort u16 = 0;
                        DataHandleCls.Update_u16(RxdBytes, ref i, ref u16);
                        AxHome.StopWaitTimems = u16;
                        AxHome.Mode = RxdBytes[i++];
                        AxHome.Org_Level = RxdBytes[i++];
                        AxHome.Org_Ltc_Source = RxdBytes[i++];
                        AxHome.Ez_Level = RxdBytes[i++];
                        AxHome.Ez_Ltc_Source = RxdBytes[i++];
                        AxHome.Org_Ltc_Level = RxdBytes[i++];
                        AxHome.Ez_Ltc_Level = RxdBytes[i++];
                        AxHome.HomeState = RxdBytes[i++] == 1;
                        AxHome.EZState = RxdBytes[i++] == 1;
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_AxHome)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取轴伺服/步进电机IO参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号(0~3)</param>
        /// <param name="AxMotorIO">轴伺服/步进电机IO参数</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_AxMotorIO(ushort CardId, ushort AxId, ref MCMotorIOParmEntity AxMotorIO)
        {
            // Unlike the SetParm frame, each signal group is followed by a state byte. The
            // emergency state comes after its port id, and the alarm, in-position and ready states
            // come after their levels. The two output levels and the filter time follow.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.AxMotorIO;
                    Txdbuf[i++] = (byte)AxId;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 2;
                        AxMotorIO.EmgEn = RxdBytes[i++];
                        AxMotorIO.EmgActiveLevel = RxdBytes[i++];
                        AxMotorIO.EmgPortId = RxdBytes[i++];
                        AxMotorIO.EmgState = RxdBytes[i++] == 1;
                        AxMotorIO.AlarmEn = RxdBytes[i++];
                        AxMotorIO.AlarmActiveLevel = RxdBytes[i++];
                        AxMotorIO.AlarmState = RxdBytes[i++] == 1;
                        AxMotorIO.INPEn = RxdBytes[i++];
                        AxMotorIO.INPActiveLevel = RxdBytes[i++];
                        AxMotorIO.INPState = RxdBytes[i++] == 1;
                        AxMotorIO.RDYEn = RxdBytes[i++];
                        AxMotorIO.RDYActiveLevel = RxdBytes[i++];
                        AxMotorIO.RDYState = RxdBytes[i++] == 1;
                        AxMotorIO.ServONActiveLevel = RxdBytes[i++];
                        AxMotorIO.ClrARMActiveLevel = RxdBytes[i++];
                        double Temp = 0;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                        AxMotorIO.FilterTime = Temp;
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_AxMotorIO)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取轴伺服/步进电机方向参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号(0~3)</param>
        /// <param name="AxMotorDir">轴伺服/步进电机方向参数</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_AxMotorDir(ushort CardId, ushort AxId, ref MCMotorDirParmEntity AxMotorDir)
        {
            // Four bytes in the SetParm_AxMotorDir order: pulse, encoder, jog, home.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.AxMotorDir;
                    Txdbuf[i++] = (byte)AxId;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 2;
                        AxMotorDir.DefaultPluse = RxdBytes[i++];
                        AxMotorDir.DefaultEncode = RxdBytes[i++];
                        AxMotorDir.Jog = RxdBytes[i++];
                        AxMotorDir.Home = RxdBytes[i++];
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_AxMotorDir)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取轴步进电机参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号(0~3)</param>
        /// <param name="AxStepMotor">轴步进电机参数</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_AxStepMotor(ushort CardId, ushort AxId, ref MCStepMotorParmEntity AxStepMotor)
        {
            // Five bytes, two u16 values and one u32, in the order SetParm_AxStepMotor writes
            // them.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.AxStepMotor;
                    Txdbuf[i++] = (byte)AxId;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 2;
                        AxStepMotor.Enable = RxdBytes[i++];
                        AxStepMotor.StaticCurrent = RxdBytes[i++];
                        AxStepMotor.RunningCurrent = RxdBytes[i++];
                        AxStepMotor.Subdivion = RxdBytes[i++];
                        AxStepMotor.EncodeEnable = RxdBytes[i++];
                        ushort u16 = 0;
                        DataHandleCls.Update_u16(RxdBytes, ref i, ref u16);
                        AxStepMotor.EncodeEnableOffset = u16;
                        DataHandleCls.Update_u16(RxdBytes, ref i, ref u16);
                        AxStepMotor.EncodeAdjustTimes = u16;
                        uint u32 = 0;
                        DataHandleCls.Update_u32(RxdBytes, ref i, ref u32);
                        AxStepMotor.EncodeLine = u32;
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_AxStepMotor)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取轴单位每个编码器脉冲参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="AxId">轴号(0~3)</param>
        /// <param name="CommandPlusePPU">指令单位输出脉冲</param>
        /// <param name="EncodePlusePPU">编码器单位输出脉冲</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_AxPPU(ushort CardId, ushort AxId, ref double CommandPlusePPU, ref double EncodePlusePPU)
        {
            // Reads command pulses per unit, then encoder pulses per unit, into the ref arguments.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.AxPPU;
                    Txdbuf[i++] = (byte)AxId;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 2;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref CommandPlusePPU);
                        DataHandleCls.Update_double(RxdBytes, ref i, ref EncodePlusePPU);
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_AxPPU)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取输入IO生效电平列表参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="ONLevels">输入IO生效电平列表(0,1)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_InputIoONLevels(ushort CardId, ref ushort IOsLen, ref ushort[] ONLevels)
        {
            // The reply has a u16 count at index 2 followed by one byte per port. Unlike the
            // setter, the count is in the frame. The array is reallocated to that count, so a
            // count of 0 gives a zero-length array.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.IOONLevel_Input;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 2;
                        DataHandleCls.Update_u16(RxdBytes, ref i, ref IOsLen);
                        ONLevels = new ushort[IOsLen];
                        for (int j = 0; j < IOsLen; j++)
                        {
                            ONLevels[j] = RxdBytes[i++];
                        }
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_InputIoONLevels)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取输出IO生效电平列表参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="ONLevels">输出IO生效电平列表(0,1)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_OutputIoONLevels(ushort CardId, ref ushort IOsLen, ref ushort[] ONLevels)
        {
            // Same layout as GetParm_InputIoONLevels under the output sub-code.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.IOONLevel_Output;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 2;
                        DataHandleCls.Update_u16(RxdBytes, ref i, ref IOsLen);
                        ONLevels = new ushort[IOsLen];
                        for (int j = 0; j < IOsLen; j++)
                        {
                            ONLevels[j] = RxdBytes[i++];
                        }
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_OutputIoONLevels)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取输出IO初始状态列表参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="InitStates">输出IO初始状态列表(0,1)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_OutputIoInitStates(ushort CardId, ref ushort IOsLen, ref ushort[] InitStates)
        {
            // Same count-then-bytes layout as GetParm_OutputIoONLevels under the init-state
            // sub-code. Here the count is returned, whereas SetParm_OutputIoInitStates takes it as
            // an argument without sending it.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.IOInitState_Output;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 2;
                        DataHandleCls.Update_u16(RxdBytes, ref i, ref IOsLen);
                        InitStates = new ushort[IOsLen];
                        for (int j = 0; j < IOsLen; j++)
                        {
                            InitStates[j] = RxdBytes[i++];
                        }
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_OutputIoInitStates)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取PWM参数
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="PWMId">PWM Id</param>
        /// <param name="PWM">PWM 参数</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_PWMConfig(ushort CardId, ushort PWMId, ref MCPWMParmEntity PWM)
        {
            // Enable byte (true only when it is 1), then the mode byte and the frequency as a
            // double.
            lock (this)

            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.PWMConfig;
                    Txdbuf[i++] = (byte)PWMId;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 2;
                        PWM.EnableFlag = RxdBytes[i++] == 1;
                        PWM.OutMode = RxdBytes[i++];
                        double Temp = 0;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                        PWM.FRQ = Temp;
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_PWMConfig)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取PWM输出
        /// </summary>
        /// <param name="CardId">控制器Id</param>
        /// <param name="PWMId">PWM Id</param>
        /// <param name="Duty">占空比</param>
        /// <param name="FRQ">频率(Hz,不同模式PWM0和PWM1--2000000.0,PWM0--100000.0)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_PWMOut(ushort CardId, ushort PWMId, ref double Duty, ref double FRQ)
        {
            // Duty, then frequency, each read through Temp before being assigned to the ref
            // argument.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.PWMOut;
                    Txdbuf[i++] = (byte)PWMId;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 2;
                        double Temp = 0;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                        Duty = Temp;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                        FRQ = Temp;
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_PWMOut)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取DAC参数
        /// </summary>
        /// <param name="CardId">控制卡Id</param>
        /// <param name="DACId">DAC Id</param>
        /// <param name="DAC">DAC参数</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_DACConfig(ushort CardId, ushort DACId, ref MCDACParmEntity DAC)
        {
            // Reads enable, mode and also the current duty, a value that SetParm_DACConfig does
            // not send.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.DACConfig;
                    Txdbuf[i++] = (byte)DACId;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 2;
                        DAC.EnableFlag = RxdBytes[i++] == 1;
                        DAC.OutMode = RxdBytes[i++];
                        double Temp = 0;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                        DAC.Duty = Temp;
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_DACConfig)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取DAC输出
        /// </summary>
        /// <param name="CardId">控制卡Id</param>
        /// <param name="DACId">DAC Id</param>
        /// <param name="Duty">占空比</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_DACOut(ushort CardId, ushort DACId, ref double Duty)
        {
            // A single duty double at index 2.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.DACOut;
                    Txdbuf[i++] = (byte)DACId;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 2;
                        double Temp = 0;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                        Duty = Temp;
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_DACOut)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取位置比较配置
        /// </summary>
        /// <param name="CardId">控制卡Id</param>
        /// <param name="CompareNo">比较器编号</param>
        /// <param name="Compare">比较器配置</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_CompareConfig(ushort CardId, ushort CompareNo, ref MCCompareParmEntity Compare)
        {
            // Same order as SetParm_CompareConfig: five bytes, a u16 count, an int32 output id and
            // a double pulse width. Enable is true only when its byte is 1.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.CompareConfig;
                    Txdbuf[i++] = (byte)CompareNo;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 2;
                        Compare.Enable = RxdBytes[i++] == 1;
                        Compare.AxisId = RxdBytes[i++];
                        Compare.Method = RxdBytes[i++];
                        Compare.Source = RxdBytes[i++];
                        Compare.ActiveLevel = RxdBytes[i++];
                        ushort u16 = 0;
                        DataHandleCls.Update_u16(RxdBytes, ref i, ref u16);
                        Compare.Nums = u16;
                        int I32 = 0;
                        DataHandleCls.Update_int32(RxdBytes, ref i, ref I32);
                        Compare.OutIOId = I32;
                        double Temp = 0;
                        DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                        Compare.PluseWidth = Temp;
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_CompareConfig)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取位置比较数据
        /// </summary>
        /// <param name="CardId">控制卡Id</param>
        /// <param name="CompareNo">比较器编号</param>
        /// <param name="Nums">比较位置个数0-1000</param>
        /// <param name="PosList">位置列表(um)</param>
        /// <param name="AlreadyTrigPosList">已经触发比较位置列表(um)</param>
        /// <param name="ComparedFlag">已经被比较标志(0,1)</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_CompareData(ushort CardId, ushort CompareNo, ref ushort Nums, ref double[] PosList,
            ref double[] AlreadyTrigPosList, ref ushort[] ComparedFlag)
        {
            // Reply: a u16 count at index 2, then for each position a target double, a
            // triggered-position double and a flag byte.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.CompareData;
                    Txdbuf[i++] = (byte)CompareNo;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 2;
                        ushort u16 = 0;
                        DataHandleCls.Update_u16(RxdBytes, ref i, ref u16);
                        Nums = u16;
                        // With a count of 0, the three arrays are not replaced, so the caller
                        // keeps whatever arrays it passed in, possibly null.
                        if (Nums > 0)
                        {
                            PosList = new double[Nums];
                            AlreadyTrigPosList = new double[Nums];
                            ComparedFlag = new ushort[Nums];
                            for (int j = 0; j < Nums; j++)
                            {
                                double Temp = 0;
                                DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                                PosList[j] = Temp;
                                DataHandleCls.Update_double(RxdBytes, ref i, ref Temp);
                                AlreadyTrigPosList[j] = Temp;
                                ComparedFlag[j] = RxdBytes[i++];
                            }
                        }
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_CompareData)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取网络参数
        /// </summary>
        /// <param name="CardId">控制卡Id</param>
        /// <param name="LocalIP">上位机IP</param>
        /// <param name="RemoteIP">控制卡IP</param>
        /// <param name="PortID">控制卡端口号</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_IP(ushort CardId, ref byte[] LocalIP, ref byte[] RemoteIP, ref ushort PortID)
        {
            // Copies into the caller's arrays rather than allocating new ones, so LocalIP and
            // RemoteIP must already hold CardParm_IPLen bytes each. A null or shorter array throws
            // and comes back as an exception result.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.IP;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 2;
                        for (int j = 0; j < DefineCls.CardParm_IPLen; j++)
                        {
                            LocalIP[j] = RxdBytes[i++];
                        }
                        for (int j = 0; j < DefineCls.CardParm_IPLen; j++)
                        {
                            RemoteIP[j] = RxdBytes[i++];
                        }
                        DataHandleCls.Update_u16(RxdBytes, ref i, ref PortID);
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_IP)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取卡机器码
        /// </summary>
        /// <param name="CardId">控制卡Id</param>
        /// <param name="MachineCode">机器码</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_MachineCode(ushort CardId, ref char[] MachineCode)
        {
            // Allocates a new array of CardParm_MachineCodeLen chars, each taken from one reply
            // byte, so byte values 0 to 255 map to the same char codes.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.MachineCode;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 2;
                        MachineCode = new char[DefineCls.CardParm_MachineCodeLen];
                        for (int j = 0; j < DefineCls.CardParm_MachineCodeLen; j++)
                            MachineCode[j] = (char)RxdBytes[i++];
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_MachineCode)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取控制卡的三个UniqueID
        /// </summary>
        /// <param name="CardId">控制卡Id</param>
        /// <param name="ChipUniqueIDs">控制卡的三个UniqueID</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_ChipUniqueID(ushort CardId, ref uint[] ChipUniqueIDs)
        {
            // Allocates CardParm_ChipUniqueIDLen u32 slots and lets Update_u32 write straight into
            // each element through ref, in reply order.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.ChipUniqueID;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 2;
                        ChipUniqueIDs = new uint[DefineCls.CardParm_ChipUniqueIDLen];
                        for (int j = 0; j < DefineCls.CardParm_ChipUniqueIDLen; j++)
                            DataHandleCls.Update_u32(RxdBytes, ref i, ref ChipUniqueIDs[j]);
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_ChipUniqueID)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 获取外部电源开启状态
        /// </summary>
        /// <param name="CardId">控制卡Id</param>
        /// <param name="State">外部电源开启状态</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_ExtPWRState(ushort CardId, ref ushort State)
        {
            // The state is the single byte at index 2, passed through unchanged.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.ExtPWRState;
                    var res = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (res.State)
                    {
                        i = 2;
                        State = RxdBytes[i++];
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_ExtPWRState)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取波形记录参数
        /// </summary>
        /// <param name="CardId">控制卡Id</param>
        /// <param name="AxId">采集速度号</param>
        /// <param name="SampleRate">采样周期(单位1.024ms)</param>
        /// <param name="VelsCount">采集速度点数</param>
        /// <param name="TsCount">采集时间点数</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_WaveFormParm(ushort CardId, ref ushort AxId, ref ushort SampleRate, ref ushort VelsCount, ref uint TsCount)
        {
            // On failure the send error is returned unchanged. On success the method parses the
            // axis byte, the sample period as u16, the velocity count as u16 and the time count as
            // u32, then returns a fresh success result rather than the send result.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    var res = MCResult.SUCCESS();
                    Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                    Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.WaveFormParm;
                    var sendRes = SendData(Txdbuf, i, CardId, true, 2, 500);
                    if (!sendRes.State) return sendRes;
                    i = 2;
                    AxId = RxdBytes[i++];
                    DataHandleCls.Update_u16(RxdBytes, ref i, ref SampleRate);
                    DataHandleCls.Update_u16(RxdBytes, ref i, ref VelsCount);
                    DataHandleCls.Update_u32(RxdBytes, ref i, ref TsCount);
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_WaveFormParm)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取采样的速度点和距离误差点
        /// </summary>
        /// <param name="CardId">控制卡Id</param>
        /// <param name="Vels">速度采样点</param>
        /// <param name="Diss">距离误差</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_WaveFormVelsAndDiss(ushort CardId, ref uint[] Vels, ref uint[] Diss)
        {
            // Fetches WaveForm_VelsAndDissLen sample pairs in chunks of 100, one exchange per
            // chunk. Each request carries the start index and the chunk size as u16 values, and
            // the first failing chunk ends the method with that error.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    // The arrays are allocated before any exchange. If a later chunk fails, the
                    // caller receives the error together with the entries already filled and zeros
                    // after them.
                    Vels = new uint[DefineCls.WaveForm_VelsAndDissLen];
                    Diss = new uint[DefineCls.WaveForm_VelsAndDissLen];

                    var res = MCResult.SUCCESS();
                    int Step = 100;
                    // Integer division drops any remainder. With a length of 1050 there are 10
                    // chunks, and entries 1000 to 1049 stay 0.
                    for (int j = 0; j < DefineCls.WaveForm_VelsAndDissLen / Step; j++)
                    {
                        // The same Txdbuf is reused across chunks. Resetting i rewrites the header
                        // and both u16 values each time, and those six bytes form the whole frame.
                        i = 0;
                        Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                        Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.WaveFormVelsAndDiss;
                        // Chunk j starts at j * 100, so the third request, with j = 2, asks for
                        // entries 200 to 299.
                        DataHandleCls.LoadBuf_u16(Txdbuf, ref i, (ushort)(j * Step));
                        DataHandleCls.LoadBuf_u16(Txdbuf, ref i, (ushort)Step);
                        var sendRes = SendData(Txdbuf, i, CardId, true, 2, 500);
                        if (!sendRes.State) return sendRes;
                        // RxdBytes now holds this chunk's reply, replaced by RecieveEvent, so
                        // parsing restarts at index 2 for every chunk.
                        i = 2;

                        for (int k = 0; k < Step; k++)
                        {
                            // Stops once the cursor reaches the end of the reply, leaving the
                            // remaining entries of this chunk at 0.
                            if (i >= RxdBytes.Length) break;
                            // Each sample is a velocity u32 followed by a distance u32. Sample k
                            // of chunk 2 lands at index 200 + k in both arrays.
                            DataHandleCls.Update_u32(RxdBytes, ref i, ref Vels[j * Step + k]);
                            DataHandleCls.Update_u32(RxdBytes, ref i, ref Diss[j * Step + k]);
                        }
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_WaveFormVelsAndDiss)" + e.Message);
                }
            }
        }

        /// <summary>
        /// 读取采样的时间点
        /// </summary>
        /// <param name="CardId">控制卡Id</param>
        /// <param name="Ts">采样时间数</param>
        /// <returns>返回值(成功:0,失败:错误信息)</returns>
        public MCResult GetParm_WaveFormTs(ushort CardId, ref uint[] Ts)
        {
            // Same chunked scheme as GetParm_WaveFormVelsAndDiss, applied to WaveForm_TsLen time
            // samples of one u32 each, with the same drop of any remainder below 100.
            lock (this)
            {
                try
                {
                    int i = 0;
                    byte[] Txdbuf = new byte[DefineCls.MaxDataLength];
                    Ts = new uint[DefineCls.WaveForm_TsLen];

                    var res = MCResult.SUCCESS();
                    int Step = 100;
                    for (int j = 0; j < DefineCls.WaveForm_TsLen / Step; j++)
                    {
                        i = 0;
                        Txdbuf[i++] = (byte)DefineCls.CMDEnum.GetParm;
                        Txdbuf[i++] = (byte)DefineCls.ParmTypeEnum.WaveFormTs;
                        DataHandleCls.LoadBuf_u16(Txdbuf, ref i, (ushort)(j * Step));
                        DataHandleCls.LoadBuf_u16(Txdbuf, ref i, (ushort)Step);
                        var sendRes = SendData(Txdbuf, i, CardId, true, 2, 500);
                        if (!sendRes.State) return sendRes;
                        i = 2;

                        // Unlike the velocity reader, this loop has no end-of-reply check and
                        // always reads 100 values per chunk.
                        for (int k = 0; k < Step; k++)
                        {
                            DataHandleCls.Update_u32(RxdBytes, ref i, ref Ts[j * Step + k]);
                        }
                    }
                    return res;
                }
                catch (Exception e)
                {
                    return MCResult.ExceptionERROR("(GetParm_WaveFormTs)" + e.Message);
                }
            }
        }
        #endregion
        /// <summary>
        /// The only path to the transport. The calling command already holds the lock, and
        /// re-entering it from the same thread is allowed by C# monitors. CardId widens to the
        /// delegate's int Id.
        /// </summary>
        private MCResult SendData(byte[] TxdBytes, int Len, ushort CardId, bool WaitFlag, int RetryTimes, int RetryTimeIntevalms)
        {
            lock (this)
            {
                // Without a hook the call returns an error result instead of throwing, so callers
                // see it like any other transport failure.
                if (SendEvent == null)
                {
                    return MCResult.ERROR("SendEvent 为空");
                }
                else
                {
                    return SendEvent(TxdBytes, Len, CardId, WaitFlag, RetryTimes, RetryTimeIntevalms);
                }
            }
        }
        /// <summary>
        /// Takes no lock, so a frame delivered on another thread is not blocked while a command
        /// method holds the lock waiting inside SendData.
        /// </summary>
        public void RecieveEvent(byte[] RecBytes)
        {
            // A null frame is ignored, and the previous RxdBytes and alarm state stay in place.
            if (RecBytes == null) return;
            // The frame is copied into a new array, so later reuse of the caller's buffer cannot
            // change what the parsers read. Bytes 0 to 2 are indexed directly, so a frame needs at
            // least one byte, and three when it is an alarm.
            RxdBytes = new byte[RecBytes.Length];
            for (int i = 0; i < RecBytes.Length; i++) RxdBytes[i] = RecBytes[i];
            AlarmFlag = RecBytes[0] == (byte)DefineCls.CMDEnum.Alarm;
            // The alarm id is high byte first: bytes 0x01 and 0x02 give 1 * 256 + 2 = 258.
            if (AlarmFlag) AlarmId = (ushort)((RecBytes[1]) * 256 + RecBytes[2]);
        }
    }
}
