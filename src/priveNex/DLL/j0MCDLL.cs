/*
 * Wraps a ComDLL port and a MotorCls behind one entry point. Bytes received on the port go to the
 * motor object's receive handler. The motor's outgoing frames come back through Send, which writes
 * them to the port with the wait and retry settings the motor asks for. Send is attached to the
 * motor only by the Init overloads and by the settings save and read methods, so Init must run
 * before motor commands reach the port. UnInit closes the port only if an Init got that far, and
 * motor settings are stored as a one-line JSON file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ComLib.Common;
using ComLib.DLL;
using DataBaseLib.ExLib.Communication;
using talmeNix.Common;
using talmeNix.priveNex.Motor;
using Newtonsoft.Json;

namespace talmeNix.priveNex.DLL
{
    public class j0MCDLL
    {
        /// <summary>
        /// Port wrapper shared by every method here; its Parm flags and retry settings persist
        /// between calls rather than being reset per call.
        /// </summary>
        public ComDLL mCom = new ComDLL();
        /// <summary>
        /// Motor object that parses every valid received frame and whose SendEvent is routed to
        /// Send once Init has run.
        /// </summary>
        public MotorCls mMotor = new MotorCls();
        public string Version = "j0MCDLL_V0.1-20210707";
        /// <summary>
        /// Builds the enum tables and registers the receive callback; opening the port is left to
        /// Init, which calls InitPort.
        /// </summary>
        public j0MCDLL()
        {
            //对参数进行初始化
            PAP_EnumList.Init();
            mCom.Init(EnumCls.ComLibSourceEnum.AUTO, true, ReciveCallBackEvent, null);
        }


        /// <summary>
        /// 接收事件：数据处理
        /// </summary>
        /// <param name="ComParm"></param>
        private void ReciveCallBackEvent(ComParmCls ComParm)
        {
            // Only the valid received bytes are passed on, converted to an array for the motor's
            // parser.
            mMotor.RecieveEvent(ComParm.Get_VailidRxdBytes().ToArray());
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        private MCResult Send(byte[] TxdBytes, int Len, int Id, bool WaitFlag,int RetryTimes, int RetryTimeIntevalms)
        {
            // Handler for the motor's SendEvent. The wait and retry values are written into the
            // shared port settings before each send, so they stay in force until the next send
            // overwrites them.
            MCResult result = MCResult.SUCCESS();
            try
            {
                mCom.Parm.Flag.WaitRPFlag = WaitFlag;
                mCom.Parm.DataParm.EnableRetryTimes = RetryTimes;
                mCom.Parm.DataParm.RetryTimeIntevalms = RetryTimeIntevalms;
                // Id is cast to a byte, so only its low eight bits are sent; for example 258 goes
                // out as 2.
                ComResult send_result =mCom.Method.SendData(TxdBytes,Len,(byte)Id);
                if (!send_result.State)
                {
                    // A failed send returns the port's message, and exceptions become an exception
                    // result instead of propagating into the motor code.
                    return (MCResult.ERROR(send_result.Message));
                }
                return result;
            }
            catch (Exception ex)
            {
                return MCResult.ExceptionERROR(ex.Message);
            }

        }

        /// <summary>
        /// 初始化:读取控制卡数量
        /// </summary>
        /// <param name="CardNums"></param>
        /// <returns></returns>
        public MCResult Init(ref UInt16 CardNums, ref UInt16[] CardIdList)
        {
            // Probes card IDs 0 to 29 by pointing the motor at each one and calling OpenCard, then
            // counts and lists every ID whose result state is true. For example, cards at 0, 1 and
            // 5 give CardNums 3 and CardIdList {0, 1, 5}.
            MCResult result = MCResult.SUCCESS();
            try
            {
                // Cleared first so that a failed port open leaves UnInit with nothing to close.
                mCom.Parm.Flag.InitSuccessFlag = false;
                //com端口初始化
                ComResult init_result = mCom.Method.InitPort();
                if (!init_result.State)
                {
                    return (MCResult.ERROR(init_result.Message));
                }
                // Removed first, so a second Init does not make every motor send go out twice.
                mMotor.SendEvent -= Send;
                mMotor.SendEvent += Send;
                CardNums = 0;
                List<UInt16> Id_li = new List<UInt16>();
                for (byte i = 0; i < 30; i++)
                {
                    // After the loop the motor is left addressing ID 29, so callers must set
                    // Card_ID before talking to a particular card.
                    mMotor.Card_Info.Card_ID = i;
                    if (mMotor.OpenCard().State)
                    {
                        CardNums++;
                        Id_li.Add(i);
                    }
                }
                CardIdList = Id_li.ToArray();
                //Inits done
                mCom.Method.ClearRecord();
                // Reached only after the port opened without error; UnInit checks this flag.
                mCom.Parm.Flag.InitSuccessFlag = true;
                return result;
            }
            catch (Exception ex)
            {
                return MCResult.ExceptionERROR(ex.Message);
            }
        }

        /// <summary>
        /// 初始化：指定Id控制卡
        /// </summary>
        /// <param name="CardId"></param>
        public MCResult Init(UInt16 CardId)
        {
            // Opens the port and then the single given card. The UInt16 ID is cast to a byte, so
            // only values up to 255 keep their meaning.
            MCResult result = MCResult.SUCCESS();
            try
            {
                mCom.Parm.Flag.InitSuccessFlag = false;
                //com端口初始化
                ComResult init_result = mCom.Method.InitPort();
                if (!init_result.State)
                {
                    return (MCResult.ERROR(init_result.Message));
                }
                mMotor.SendEvent -= Send;
                mMotor.SendEvent += Send;
                mMotor.Card_Info.Card_ID = (byte)CardId;
                result = mMotor.OpenCard();

                //Inits done
                mCom.Method.ClearRecord();
                // Set once the port is open even when OpenCard failed, so UnInit will still close
                // the port; the caller receives the OpenCard result.
                mCom.Parm.Flag.InitSuccessFlag = true;
                return result;
            }
            catch (Exception ex)
            {
                return MCResult.ExceptionERROR(ex.Message);
            }
        }

        /// <summary>
        /// 反初始化
        /// </summary>
        public MCResult UnInit()
        {
            // Closes the port only when the last Init opened it; otherwise it returns success
            // without touching the port.
            MCResult result = MCResult.SUCCESS();
            try
            {
                if (mCom.Parm.Flag.InitSuccessFlag)
                {
                    ComResult com_result = mCom.Method.UnInitPort();
                    if (!com_result.State)
                    {
                        return (MCResult.ERROR(com_result.Message));
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                return MCResult.ExceptionERROR(ex.Message);
            }
        }

        /// <summary>
        /// 保存电机类设置参数
        /// </summary>
        public MCResult Motor_Para_Save(string _FileName, MotorCls Motor_Para)
        {
            // Writes the given motor settings as one line of JSON, replacing any earlier content
            // of the file.
            StreamWriter sw = null;
            FileStream fileStream = null;
            try
            {
                //去掉事件接口
                Motor_Para.SendEvent = null;
                //创建一个FileStream对象 
                string FileName = _FileName;
                // SendEvent has already been cleared at this point, so the delegate is not
                // serialized into the JSON; finally attaches Send again.
                FileInfo info = new FileInfo(FileName);
                if (!info.Exists)
                {
                    // Creates the file if it is missing, although the FileMode.Create open below
                    // also creates or truncates it.
                    FileStream fs = File.Create(FileName);
                    fs.Close();
                }

                // 当前要保存的Config转换为json字符串
                string configText = JsonConvert.SerializeObject(Motor_Para);
                // 写入字符串
                fileStream = new FileStream(FileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                sw = new StreamWriter(fileStream);
                // Default JSON formatting has no line breaks, which matches Motor_Para_Read
                // reading only the first line.
                sw.WriteLine(configText);
                return MCResult.SUCCESS();
            }
            catch (Exception ex)
            {
                return MCResult.ExceptionERROR(ex.Message);
            }
            finally
            {
                // Runs whether or not the write succeeded, so the object gets Send back even after
                // a failed write.
                Motor_Para.SendEvent -= Send;
                Motor_Para.SendEvent += Send;
                // 释放资源
                if (sw != null)
                {
                    sw.Close();
                    sw.Dispose();
                }
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
        }

        /// <summary>
        /// 读取电机类设置参数
        /// </summary>
        public byte Motor_Para_Read(string _FileName,ref MotorCls Motor_Para)
        {
            // Returns 1 when settings were loaded. Returns 0 when the file is missing, its first
            // line is empty, or reading or parsing throws; on the missing and empty paths the
            // caller's object is left as it was.
            StreamReader sr = null;
            FileStream fileStream = null;
            try
            {
                string FileName = _FileName;
                // 文件不存在直接返回
                FileInfo info = new FileInfo(FileName);
                if (!info.Exists)
                {
                    return 0;
                }

                // 读取内容
                fileStream = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                sr = new StreamReader(fileStream);
                string configText = sr.ReadLine();
                // 如果读取出来为空直接返回
                if (configText == "" || configText == null)
                {
                    return 0;
                }
                //保存当前编号
                byte Card_ID = Motor_Para.Card_Info.Card_ID;
                // 读取出来的转成Config类
                Motor_Para = JsonConvert.DeserializeObject<MotorCls>(configText);
                //恢复编号
                Motor_Para.Card_Info.Card_ID = Card_ID;
                return 0x01;
            }
            catch (Exception)
            {
                return 0;
            }
            finally
            {
                // Runs on every path, so Send gets attached even when the read fails, and only
                // once to an object that already has it.
                Motor_Para.SendEvent -= Send;
                Motor_Para.SendEvent += Send;
                // 释放资源
                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
        }




    }
}
