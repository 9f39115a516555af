using talmeNix.Common;
using Xunit;

namespace talmeNix.Tests
{
    public class CommonTests
    {
        [Fact]
        public void DataHandle_PacksAndUnpacksEveryWidth()
        {
            byte[] Buf = new byte[64];
            int i = 0;
            DataHandleCls.LoadBuf_u8(Buf, ref i, 0xAB);
            DataHandleCls.LoadBuf_u16(Buf, ref i, 0x1234);
            DataHandleCls.LoadBuf_int16(Buf, ref i, -2);
            DataHandleCls.LoadBuf_int24(Buf, ref i, -5);
            DataHandleCls.Load_Buf_u24(Buf, ref i, 0x123456);
            DataHandleCls.LoadBuf_int32(Buf, ref i, -70000);
            DataHandleCls.LoadBuf_u32(Buf, ref i, 0xDEADBEEF);
            DataHandleCls.LoadBuf_float(Buf, ref i, 1.25f);
            DataHandleCls.LoadBuf_double(Buf, ref i, -3.5);
            DataHandleCls.LoadBuf_char2u8("AB".ToCharArray(), Buf, ref i, 2);
            Assert.Equal(33, i);

            i = 0;
            byte u8 = 0; ushort u16 = 0; short i16 = 0; int i24 = 0; uint u24 = 0; int i32 = 0; uint u32 = 0;
            float f = 0; double d = 0; string s = "";
            DataHandleCls.Update_u8(Buf, ref i, ref u8);
            DataHandleCls.Update_u16(Buf, ref i, ref u16);
            DataHandleCls.Update_int16(Buf, ref i, ref i16);
            DataHandleCls.Update_int24(Buf, ref i, ref i24);
            DataHandleCls.Update_u24(Buf, ref i, ref u24);
            DataHandleCls.Update_int32(Buf, ref i, ref i32);
            DataHandleCls.Update_u32(Buf, ref i, ref u32);
            DataHandleCls.Update_float(Buf, ref i, ref f);
            DataHandleCls.Update_double(Buf, ref i, ref d);
            DataHandleCls.Update_u8ToString(Buf, 2, ref i, ref s);
            Assert.Equal(new object[] { (byte)0xAB, (ushort)0x1234, (short)-2, -5, 0x123456u, -70000, 0xDEADBEEF, 1.25f, -3.5, "AB" },
                new object[] { u8, u16, i16, i24, u24, i32, u32, f, d, s });
        }

        [Fact]
        public void DataHandle_Int24IsSignMagnitudeBothWays()
        {
            byte[] Buf = new byte[3];
            int i = 0;
            DataHandleCls.LoadBuf_int24(Buf, ref i, -5);
            Assert.Equal(new byte[] { 0x80, 0x00, 0x05 }, Buf);
            int v = 0;
            i = 0;
            DataHandleCls.Update_int24(new byte[] { 0x80, 0x01, 0x00 }, ref i, ref v);
            Assert.Equal(-256, v);
            i = 0;
            DataHandleCls.Update_int24(new byte[] { 0x7F, 0xFF, 0xFF }, ref i, ref v);
            Assert.Equal(0x7FFFFF, v);
        }

        [Fact]
        public void DataHandle_IntegersAreBigEndianAndFloatsHostOrder()
        {
            byte[] Buf = new byte[16];
            int i = 0;
            DataHandleCls.LoadBuf_u32(Buf, ref i, 0x01020304);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, new[] { Buf[0], Buf[1], Buf[2], Buf[3] });
            DataHandleCls.LoadBuf_double(Buf, ref i, 2.0);
            Assert.Equal(System.BitConverter.GetBytes(2.0), new System.ArraySegment<byte>(Buf, 4, 8));
        }

        [Fact]
        public void MCResult_MessagesCarryTheIdAndCloneCopies()
        {
            Assert.True(MCResult.SUCCESS("ok", 5).State);
            MCResult e = MCResult.ERROR("失败");
            Assert.Equal("(-99999)失败", e.Message);
            Assert.Equal("(12)x", MCResult.ERROR("x", 12).Message);
            MCResult ex = MCResult.ExceptionERROR("boom");
            Assert.Equal("(99999)异常退出--boom", ex.Message);
            Assert.Equal("(99999)异常退出", MCResult.ExceptionERROR("").Message);
            ex.ErrAxisIdList.Add(3);
            MCResult c = ex.Clone();
            Assert.Equal(new object[] { false, 99999, ex.Message, "boom" }, new object[] { c.State, c.ErrorId, c.Message, c.Exception });
            Assert.Equal(new[] { 3 }, c.ErrAxisIdList);
        }
    }
}
