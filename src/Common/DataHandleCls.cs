/*
 * Static helpers that write values into a byte array and read them back. Each call moves a
 * caller-owned cursor, passed by ref, past the bytes it touched, so a frame can be built or parsed
 * by chaining calls in field order on one shared index. Integers are laid out most significant
 * byte first. Float and double are copied byte for byte in the processor's memory order. The
 * 24-bit signed pair uses a sign bit plus a 23-bit magnitude, so LoadBuf_int24 and Update_int24
 * only agree with each other. Array indexing throws IndexOutOfRangeException when the buffer is
 * too short for the value at the cursor.
 */
using System;

namespace talmeNix.Common
{
    /// <summary>
    /// 数据转换、位置计算方法C#实现
    /// void LoadBuf_u8
    /// void LoadBuf_int8
    /// void LoadBuf_char
    /// void LoadBuf_char2u8
    /// void LoadBuf_u16
    /// void LoadBuf_int16
    /// void LoadBuf_int24
    /// void Load_Buf_u24
    /// void LoadBuf_int32
    /// void LoadBuf_u32
    /// void LoadBuf_float
    /// void LoadBuf_double
    /// 
    /// void Update_int8
    /// void Update_int8
    /// void Update_u8
    /// void Update_u8ToString
    /// void Update_u16
    /// void Update_u24
    /// void Update_int16
    /// void Update_int24
    /// void Update_int32
    /// void Update_u32
    /// void Update_float
    /// void Update_double
    /// </summary>
    public class DataHandleCls
    {
        //写数据区-----------------
        /// <summary>
        /// 载入数据到list Buf，uint8
        /// </summary>
        public static void LoadBuf_u8(byte[] DataList, ref int StartID, byte Value)
        {
            // Each helper works on a local copy of the cursor and stores it back at the end, so
            // StartID ends one past the last byte touched; here it grows by 1.
            int id = StartID;
            DataList[id++] = Value;

            StartID = id;
        }

        /// <summary>
        /// 载入数据到list Buf，int8
        /// </summary>
        public static void LoadBuf_int8(byte[] DataList, ref int StartID, char Value)
        {
            int id = StartID;
            // The cast keeps only the low 8 bits of the char, so a char with code 0x141 is stored
            // as 0x41.
            DataList[id++] = (byte)Value;

            StartID = id;
        }

        /// <summary>
        /// 载入数据到Buf，char
        /// </summary>
        public static void LoadBuf_char(char[] Input_DataList, char[] Output_DataList, ref int StartID, int List_Length)
        {
            int i = 0;
            int id = StartID;
            // Copies List_Length chars to the output starting at the cursor, and Input_DataList
            // must hold at least that many. With List_Length 0 nothing is written and the cursor
            // stays put.
            for (i = 0; i < List_Length; i++)
            {
                Output_DataList[id + i] = Input_DataList[i];
            }
            // After the loop i equals List_Length, so the cursor advances by exactly the number of
            // chars copied.
            StartID = id + i;
        }

        /// <summary>
        /// 载入数据到Buf，char2u8
        /// </summary>
        public static void LoadBuf_char2u8(char[] Input_DataList, byte[] Output_DataList, ref int StartID, int List_Length)
        {
            int i = 0;
            int id = StartID;
            for (i = 0; i < List_Length; i++)
            {
                // Each char is narrowed to its low byte, so only codes 0–255 pass through
                // unchanged.
                Output_DataList[id + i] = (byte)Input_DataList[i];
            }

            StartID = id + i;
        }

        /// <summary>
        /// 载入数据到list Buf，uint16
        /// </summary>
        public static void LoadBuf_u16(byte[] DataList, ref int StartID, UInt16 Value)
        {
            int id = StartID;
            // Big-endian: 0x1234 is stored as 0x12 then 0x34.
            DataList[id++] = (byte)(Value >> 8);
            DataList[id++] = (byte)(Value);

            StartID = id;
        }

        /// <summary>
        /// 载入数据到list Buf，int16
        /// </summary>
        public static void LoadBuf_int16(byte[] DataList, ref int StartID, Int16 Value)
        {
            int id = StartID;
            // The shift works on a sign-extended int, but the byte cast keeps the low 8 bits, so
            // -2 (0xFFFE) is stored as 0xFF, 0xFE in two's complement, which Update_int16 reads
            // back.
            DataList[id++] = (byte)(Value >> 8);
            DataList[id++] = (byte)(Value);

            StartID = id;
        }
        
        /// <summary>
        /// 载入数据到list Buf，int24
        /// </summary>
        public static void LoadBuf_int24(byte[] DataList, ref int StartID, Int32 Value)
        {
            int id = StartID;
            UInt32 uVal = 0;
            // The first byte is cleared before any OR, so a sign bit left in the buffer from an
            // earlier frame cannot remain.
            DataList[id] = 0;
            // Sign-magnitude layout: a negative value sets bit 7 of the first byte and its
            // positive magnitude fills the remaining 23 bits. For example, -5 becomes 0x80 0x00
            // 0x05 and 5 becomes 0x00 0x00 0x05.
            if (Value < 0)
            {
                DataList[id] |= 0x80;
                uVal = (UInt32)(Value * (-1));
            }
            else
            {
                uVal = (UInt32)(Value);
            }
            // The 0x7f mask reserves bit 7 for the sign, so only magnitudes up to 0x7FFFFF
            // (8388607) round-trip; any higher bits are dropped.
            DataList[id++] |= (byte)((uVal >> 16) & 0x7f);
            DataList[id++] = (byte)(uVal >> 8);
            DataList[id++] = (byte)(uVal);

            StartID = id;
        }

        /// <summary>
        /// 载入数据到list Buf，uint24
        /// </summary>
        public static void Load_Buf_u24(byte[] DataList, ref int StartID, UInt32 Value)
        {
            int id = StartID;
            // Only the low 24 bits are written, most significant first, so 0x01ABCDEF is stored as
            // AB CD EF.
            DataList[id++] = (byte)(Value >> 16);
            DataList[id++] = (byte)(Value >> 8);
            DataList[id++] = (byte)(Value);

            StartID = id;
        }
        
        /// <summary>
        /// 载入数据到list Buf，int32
        /// </summary>
        public static void LoadBuf_int32(byte[] DataList, ref int StartID, Int32 Value)
        {
            int id = StartID;
            // Big-endian over four bytes. For negative values the shifts keep the two's-complement
            // pattern, so -1 becomes FF FF FF FF.
            DataList[id++] = (byte)(Value >> 24);
            DataList[id++] = (byte)(Value >> 16);
            DataList[id++] = (byte)(Value >> 8);
            DataList[id++] = (byte)(Value);

            StartID = id;
        }

        /// <summary>
        /// 载入数据到list Buf，uint32
        /// </summary>
        public static void LoadBuf_u32(byte[] DataList, ref int StartID, UInt32 Value)
        {
            int id = StartID;
            DataList[id++] = (byte)(Value >> 24);
            DataList[id++] = (byte)(Value >> 16);
            DataList[id++] = (byte)(Value >> 8);
            DataList[id++] = (byte)(Value);

            StartID = id;
        }

        /// <summary>
        /// 载入数据到list Buf，float
        /// </summary>
        public static unsafe void LoadBuf_float(byte[] DataList, ref int StartID, float Value)
        {
            int id = StartID;

            // The pointer walks the float's own storage, so bytes go out in the processor's memory
            // order, not the most-significant-first order of the integer helpers. Update_float
            // reads them back correctly only on a machine with the same byte order.
            byte* pByte = (byte*)&Value;
            for (int i = 0; i < 4; i++)
                DataList[id + i] = *pByte++;

            // The cursor advances by the fixed size directly rather than through id; the result is
            // the same, StartID + 4.
            StartID += 4;
        }

        /// <summary>
        /// 载入数据到list Buf，double
        /// </summary>
        public static unsafe void LoadBuf_double(byte[] DataList, ref int StartID, double Value)
        {
            int id = StartID;

            // Same byte-copy scheme as LoadBuf_float, over the 8 bytes of the double.
            byte* pByte = (byte*)&Value;
            for (int i = 0; i < 8; i++)
                DataList[id + i] = *pByte++;

            StartID += 8;
        }
        //写数据区-----------------

        //读数据区-----------------
        /// <summary>
        /// 更新数据，int8
        /// </summary>
        public static void Update_int8(byte[] DataList, ref int StartID, ref char Value)
        {
            int id = StartID;
            // The byte becomes the char with the same code, 0–255, with no sign extension.
            Value = (char)DataList[id++];

            StartID = id;
        }

        /// <summary>
        /// 更新数据，int8
        /// </summary>
        public static void Update_int8(byte[] DataList, ref int StartID, ref int Value)
        {
            int id = StartID;
            // This overload widens the byte to int without sign extension, so 0xFF reads as 255,
            // not -1.
            Value = DataList[id++];

            StartID = id;
        }

        /// <summary>
        /// 更新数据，uint8
        /// </summary>
        public static void Update_u8(byte[] DataList, ref int StartID, ref byte Value)
        {
            int id = StartID;
            Value = DataList[id++];

            StartID = id;
        }

        /// <summary>
        /// 更新数据，u8转string
        /// </summary>
        public static void Update_u8ToString(byte[] DataList, int Len, ref int StartID, ref string Value)
        {
            // Each byte maps to the char with the same code (0–255), appended in order. With Len 0
            // the result is an empty string and the cursor does not move. The cursor is used in
            // place and only advanced once the whole string is read.
            string valString = "";
            for (int i = 0; i < Len; i++)
                valString += ((char)DataList[StartID + i]).ToString();
            Value = valString;

            StartID += Len;
        }

        /// <summary>
        /// 更新数据，uint16
        /// </summary>
        public static void Update_u16(byte[] DataList, ref int StartID, ref UInt16 Value)
        {
            int id = StartID;
            UInt16 val = 0;
            // The byte is promoted to int before the shift, so the high byte keeps all its bits;
            // 0x12 0x34 gives 0x1234.
            val |= (UInt16)(DataList[id++] << 8);
            val |= (UInt16)(DataList[id++]);
            Value = val;

            StartID = id;
        }

        /// <summary>
        /// 更新数据，uint24
        /// </summary>
        public static void Update_u24(byte[] DataList, ref int StartID, ref UInt32 Value)
        {
            int id = StartID;
            UInt32 val = 0;
            // Each byte is widened to UInt32 before shifting, so AB CD EF gives 0xABCDEF, the
            // inverse of Load_Buf_u24.
            val |= (UInt32)DataList[id++] << 16;
            val |= (UInt32)DataList[id++] << 8;
            val |= (UInt32)DataList[id++];
            Value = val;

            StartID = id;
        }

        /// <summary>
        /// 更新数据，int16
        /// </summary>
        public static void Update_int16(byte[] DataList, ref int StartID, ref Int16 Value)
        {
            int id = StartID;

            // C# evaluates operands left to right, so the first id++ reads the high byte. The int
            // sum (0–65535) is narrowed to Int16, so in an unchecked context FF FE (65534) becomes
            // -2.
            Value = (Int16)(DataList[id++] * 256 + DataList[id++]);

            StartID = id;
        }

        /// <summary>
        /// 更新数据，int24
        /// </summary>
        public static void Update_int24(byte[] DataList, ref int StartID, ref Int32 Value)
        {
            int id = StartID;
            UInt32 val = 0;

            int Sign = 1;
            // Bit 7 of the first byte is the sign set by LoadBuf_int24; it is tested before id
            // moves on.
            if ((DataList[id] >> 7) == 1)
            {
                Sign = -1;
            }

            // The magnitude comes from the low 7 bits of the first byte and the next two bytes.
            // For example, 0x80 0x00 0x05 gives 5, and multiplying by Sign -1 gives -5. The Int64
            // multiply keeps the negation out of unsigned arithmetic.
            val = Convert.ToUInt32((DataList[id++] & 0x7f) * 65536 + DataList[id++] * 256 + DataList[id++]);
            Value = Convert.ToInt32((Int64)val * Sign);

            StartID = id;
        }

        /// <summary>
        /// 更新数据，int32
        /// </summary>
        public static void Update_int32(byte[] DataList, ref int StartID, ref Int32 Value)
        {
            int id = StartID;

            // Left-to-right reads give big-endian order. A first byte of 0x80 or more pushes the
            // int sum past Int32.MaxValue, and in an unchecked context the wrap yields the
            // two's-complement value; for example, FF FF FF FE gives -2.
            Value = (Int32)(DataList[id++] * 16777216 + DataList[id++] * 65536 + DataList[id++] * 256 + DataList[id++]);

            StartID = id;
        }

        /// <summary>
        /// 更新数据，uint32
        /// </summary>
        public static void Update_u32(byte[] DataList, ref int StartID, ref UInt32 Value)
        {
            int id = StartID;

            UInt32 val = 0;

            // Each byte is widened to UInt32 before the shift, so FF 00 00 00 gives 4278190080
            // with no sign involved.
            val |= (UInt32)DataList[id++] << 24;
            val |= (UInt32)DataList[id++] << 16;
            val |= (UInt32)DataList[id++] << 8;
            val |= (UInt32)DataList[id++];

            Value = val;

            StartID = id;
        }

        /// <summary>
        /// 更新数据，float
        /// </summary>
        public static unsafe void Update_float(byte[] DataList, ref int StartID, ref float Value)
        {
            // The four bytes are first copied into a small array that the fixed block pins. They
            // are then laid into the float's storage in the same memory order LoadBuf_float wrote
            // them.
            byte[] bits = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                bits[i] = DataList[StartID + i];
            }

            Single val = new Single();
            fixed (byte* pSource = bits)
            {
                byte* pDest = (byte*)&val;
                for (int i = 0; i < bits.Length; i++)
                {
                    pDest[i] = pSource[i];
                }
            }
            Value = val;

            // The cursor moves only after the whole value has been read.
            StartID = StartID + 4;
        }

        /// <summary>
        /// 更新数据，double
        /// </summary>
        public static unsafe void Update_double(byte[] DataList, ref int StartID, ref double Value)
        {
            // Same scheme as Update_float, over 8 bytes into a double.
            byte[] bits = new byte[8];
            for (int i = 0; i < 8; i++)
            {
                bits[i] = DataList[StartID + i];
            }

            double val = new double();
            fixed (byte* pSource = bits)
            {
                byte* pDest = (byte*)&val;
                for (int i = 0; i < bits.Length; i++)
                {
                    pDest[i] = pSource[i];
                }
            }
            Value = val;

            StartID = StartID + 8;
        }
        //读数据区-----------------
    }
}
