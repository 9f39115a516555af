// Stand-in for the maker's DataBaseLib (not available): the received-frame holder that ComLib
// hands to its receive callback.
using System.Collections.Generic;

namespace DataBaseLib.ExLib.Communication
{
    public class ComParmCls
    {
        /// <summary>
        /// Frame bytes of the reply, without the link header.
        /// </summary>
        public List<byte> RxdBytes = new List<byte>();

        public List<byte> Get_VailidRxdBytes()
        {
            return new List<byte>(RxdBytes);
        }
    }
}

namespace DataBaseLib.ExLib.Motion
{
    /// <summary>
    /// Card settings slot of j1MotionCls.Parm; no member of it is used.
    /// </summary>
    public class MotionCardParmCls
    {
    }
}
