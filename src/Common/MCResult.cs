/*
 * Result object returned by the motion-control calls. State tells success, ErrorId and Message
 * describe a failure, Data carries an optional payload, and msTime holds a timing copied from the
 * transport. The SUCCESS overloads set State true and leave ErrorId at 0. ERROR and ExceptionERROR
 * set State false, pick an ErrorId and prefix Message with that id in parentheses. Success is
 * therefore read from State, not from ErrorId.
 */
using System;
using System.Collections.Generic;

namespace talmeNix.Common
{
    public class MCResult
    {
        /// <summary>
        /// Copies every field into a new instance. Sharing the strings has no effect because
        /// strings are immutable.
        /// </summary>
        public MCResult Clone()
        {
            MCResult mRes = new MCResult();
            mRes.msTime = this.msTime;
            mRes.State = this.State;
            mRes.ErrorId = this.ErrorId;
            mRes.Message = this.Message;
            mRes.Exception = this.Exception;
            // Data and ErrAxisIdList are not deep-copied: the clone shares them with the original.
            mRes.Data = this.Data;
            mRes.ErrAxisIdList = this.ErrAxisIdList;

            return mRes;
        }

        /// <summary>
        /// 返回反馈状态，执行成功时
        /// </summary>
        /// <returns></returns>
        public static MCResult SUCCESS()
        {
            MCResult Res = new MCResult();
            Res.State = true;
            return Res;
        }

        /// <summary>
        /// 返回反馈状态和返回字符串，执行成功时
        /// </summary>
        /// <param name="Message"></param>
        /// <returns></returns>
        public static MCResult SUCCESS(string Message)
        {
            MCResult Res = new MCResult();
            Res.Message = Message;
            Res.State = true;
            return Res;
        }
        /// <summary>
        /// 返回反馈状态和返回内容，执行成功时
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        public static MCResult SUCCESS(object Data)
        {
            // A string argument binds to the SUCCESS(string) overload instead, so a string only
            // becomes Data through this overload when cast to object.
            MCResult Res = new MCResult();
            Res.Data = Data;
            Res.State = true;
            return Res;
        }
        /// <summary>
        /// 返回反馈状态和返回字符串和返回内容，执行成功时
        /// </summary>
        /// <param name="Message"></param>
        /// <param name="Data"></param>
        /// <returns></returns>
        public static MCResult SUCCESS(string Message, object Data)
        {
            MCResult Res = new MCResult();
            Res.State = true;
            Res.Message = Message;
            Res.Data = Data;
            return Res;
        }
        /// <summary>
        /// 返回反馈状态和返回字符串和返回Id，执行失败时
        /// </summary>
        /// <param name="Message"></param>
        /// <returns></returns>
        public static MCResult ERROR(string Message)
        {
            MCResult Res = new MCResult();
            Res.State = false;
            // A fixed -99999 marks an error given without its own code; Message becomes "(-99999)"
            // followed by the text.
            Res.ErrorId = -99999;
            Res.Message = "(" + Res.ErrorId.ToString() + ")" + Message;
            return Res;
        }

        /// <summary>
        /// 返回反馈状态和返回字符串和返回Id，执行失败时
        /// </summary>
        /// <param name="Message"></param>
        /// <returns></returns>
        public static MCResult ERROR(string Message, int ErrorId)
        {
            MCResult Res = new MCResult();
            Res.State = false;
            Res.ErrorId = ErrorId;
            // For example, ERROR("timeout", 5) gives ErrorId 5 and Message "(5)timeout".
            Res.Message = "(" + ErrorId.ToString() + ")" + Message;
            return Res;
        }
        /// <summary>
        /// 返回反馈状态和返回异常信息，执行失败时
        /// </summary>
        /// <param name="Exception"></param>
        /// <returns></returns>
        public static MCResult ExceptionERROR(string Exception)
        {
            MCResult Res = new MCResult();
            Res.State = false;
            // 99999 separates exception results from the -99999 used by ERROR(string).
            Res.ErrorId = 99999;
            Res.Message = "(" + Res.ErrorId.ToString() + ")异常退出";
            Res.Exception = Exception;
            // The exception text is appended after "--" only when it is not empty. A null string
            // also passes this test and appends just "--".
            if (Exception != "")
            {
                Res.Message += "--" + Exception;
            }
            return Res;
        }

        /// <summary>
        /// Starts as an empty list and none of the factories here fill it; Clone shares it.
        /// </summary>
        public List<int> ErrAxisIdList = new List<int>();

        /// <summary>
        /// Filled by j1MCDLL.Send from the transport's result.
        /// </summary>
        public long msTime = 0;
        /// <summary>
        /// These defaults make a bare new MCResult() a failure with ErrorId 0 until State is set.
        /// </summary>
        public bool State = false;
        public int ErrorId = 0;
        public string Message = "";
        public string Exception = "";
        public object Data = null;
    }
}
