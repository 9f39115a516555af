/*
 * Connects a ComDLL transport, opened with the COM source, to a j1MotionCls object. The
 * constructor configures the transport with ReciveCallBackEvent as its receive handler. Init opens
 * the port and wires mMotor.SendEvent to Send, and UnInit unhooks the handler and closes the port.
 * Commands from mMotor go out through Send, which can wait until the callback has passed the reply
 * bytes to mMotor and raised RxdFlag. Init must succeed before SearchCards, which refuses to run
 * while InitSuccessFlag is false.
 */
using ComLib.Common;
using ComLib.DLL;
using talmeNix.Common;
using talmeNix.zalreDex.Motor;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace talmeNix.zalreDex.DLL
{
    public class j1MCDLL
    {
        /// <summary>
        /// Set by the receive callback and cleared by Send when it finishes, so a reply counts only
        /// for the send that waits for it. Volatile, so the waiting loop reads it anew each time.
        /// </summary>
        volatile bool RxdFlag = false;

        public string Version = "j1MCDLL_V0.1-20210711";

        public ComDLL mCom = new ComDLL();
        public j1MotionCls mMotor = new j1MotionCls();


        public j1MCDLL()
        {
            // Configured before mCom.Init is called in the next step.
            mCom.Parm.DataParm.HeartBeatInterval_s = 2;
            mCom.Init(EnumCls.ComLibSourceEnum.COM, false, ReciveCallBackEvent, null);
        }

        void ReciveCallBackEvent(DataBaseLib.ExLib.Communication.ComParmCls ComParm)
        {
            // The reply bytes reach mMotor before RxdFlag is raised, so when Send's wait loop
            // ends, the reply has already been handed over.
            mMotor.RecieveEvent(ComParm.Get_VailidRxdBytes().ToArray());
            RxdFlag = true;
        }

        /// <summary>
        /// Sends one frame and, when WaitFlag is set, spins until the receive callback raises
        /// RxdFlag, for at most the time the call's tries are given; a card that never answers
        /// ends in an error.
        /// </summary>
        MCResult Send(byte[] TxdBytes, int Len, int Id, bool WaitFlag, int RetryTimes, int RetryTimeIntevalms)
        {
            MCResult mRes = MCResult.SUCCESS();

            try
            {
                // The wait flag, retry count and retry interval live on the shared transport
                // parameters and are rewritten before every send, so each call uses its own
                // settings.
                mCom.Parm.Flag.WaitRPFlag = WaitFlag;
                mCom.Parm.DataParm.EnableRetryTimes = RetryTimes;
                mCom.Parm.DataParm.RetryTimeIntevalms = RetryTimeIntevalms;

                // Id is narrowed to a byte, so only card ids 0–255 map one to one.
                ComResult mResCom = mCom.Method.SendData(TxdBytes, Len, (byte)Id);

                if (!mResCom.State)
                    return MCResult.ERROR(mResCom.Message);

                if (WaitFlag)
                {
                    Stopwatch Watch = Stopwatch.StartNew();
                    // The time limit is (RetryTimes + 1) × RetryTimeIntevalms; for example, 2
                    // retries at 100 ms allow 300 ms before the no-reply error.
                    while (RxdFlag != true)
                        if (Watch.ElapsedMilliseconds > (RetryTimes + 1) * RetryTimeIntevalms)
                            return MCResult.ERROR("卡" + Id + "无应答");
                }

                mRes.msTime = mResCom.msTime;

                return mRes;
            }
            catch (Exception ex)
            {
                return MCResult.ExceptionERROR(ex.Message);
            }
            finally
            {
                // Runs on every exit, including the error returns and exceptions, so the next Send
                // starts with the flag down.
                RxdFlag = false;
            }
        }

        public MCResult Init()
        {
            MCResult mRes = MCResult.SUCCESS();

            try
            {
                // Cleared first, so a failed InitPort or an exception leaves the transport marked
                // as not initialised.
                mCom.Parm.Flag.InitSuccessFlag = false;

                ComResult mResCom = mCom.Method.InitPort();
                if (!mResCom.State)
                    return MCResult.ERROR(mResCom.Message);

                // Subscribing only when SendEvent is null keeps a repeated Init from adding Send
                // twice.
                if (mMotor.SendEvent == null)
                    mMotor.SendEvent += Send;

                mCom.Parm.Flag.InitSuccessFlag = true;

                return mRes;
            }
            catch (Exception ex)
            {
                return MCResult.ExceptionERROR(ex.Message);
            }
        }

        public MCResult SearchCards(ref ushort CardNums, ref ushort[] CardIdList)
        {
            MCResult mRes = MCResult.SUCCESS();
            try
            {
                if (mCom.Parm.Flag.InitSuccessFlag == false)
                        return MCResult.ERROR("请先连接卡");

                CardNums = 0;
                List<ushort> CardIdList_List = new List<ushort>();

                // Probes ids 0–29 in turn. A failed OpenCard is skipped, and each probe's result
                // overwrites the previous one.
                for(ushort Id=0;Id<30;Id++)
                {
                    mRes = mMotor.OpenCard(Id, true);
                    if (mRes.State)
                        CardIdList_List.Add(Id);
                }

                CardIdList = CardIdList_List.ToArray();

                CardNums = (ushort)CardIdList_List.Count;

                // Returns success even when no card answered; CardNums is then 0 and CardIdList is
                // empty.
                return MCResult.SUCCESS();
            }
            catch (Exception ex)
            {
                return MCResult.ExceptionERROR(ex.Message);
            }
        }

        public MCResult UnInit()
        {
            MCResult mRes = MCResult.SUCCESS();
            try
            {
                // When the transport was never initialised this does nothing and reports success.
                if (mCom.Parm.Flag.InitSuccessFlag == true)
                {
                    mMotor.SendEvent -= Send;
                    // Setting SendEvent to null also drops any other handlers, and it lets the
                    // next Init subscribe Send again.
                    mMotor.SendEvent = null;
                    ComResult mResCom = mCom.Method.UnInitPort();

                    if (!mResCom.State)
                        return MCResult.ERROR(mResCom.Message);
                }

                return mRes;
            }
            catch (Exception ex)
            {
                return MCResult.ExceptionERROR(ex.Message);
            }
        }
    }
}
