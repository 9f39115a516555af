/*
 * Static helpers for a WinForms program. They pack and unpack integers and scaled floats in
 * big-endian byte buffers, build and split 16-bit flag words, and check numeric text, painting bad
 * text boxes or grid rows red. They also round doubles, press and release Ctrl through user32, and
 * move the current row of a DataGridView. The Load_Buf_* and Update_* methods share a cursor
 * passed by ref: each call starts at StartID and leaves it just past its bytes, so successive
 * calls lay fields end to end and the reader must call the matching Update_* methods in the same
 * order. ConstDefine holds byte codes, scale factors, sentinel values and list lengths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;


namespace talmeNix.priveNex.Motor
{    
    /// <summary>
    /// Every member is static, so the class is used through its name and never needs an instance.
    /// The buffer methods do not check array length, so the caller must size the buffer for StartID
    /// plus the bytes each call reads or writes.
    /// </summary>
    public class DataOperation
    {
        /***************************************
         * Key
         **************************************/
        public const byte vbKeyControl = 0x11;

        /// <summary>
        /// Win32 keybd_event from user32.dll, used by Keys_Ctrl_Down and Keys_Ctrl_Up to send
        /// Control key events. The first argument is a virtual-key code and the third holds the
        /// event flags.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);


        /***************************************
        * Data
        **************************************/
        public static void CopyData_List_u8(byte[] Input_DataList, int Copy_Data_Length, ref byte[] Output_DateList)
        {
            // The out parameter is replaced by a new zeroed array of its old length before
            // copying. Bytes past Copy_Data_Length end up zero, and the caller's earlier array
            // object is not written. Output_DateList must not be null, and both arrays need at
            // least Copy_Data_Length elements.
            Output_DateList = new byte[Output_DateList.Length];
            for (int i = 0; i < Copy_Data_Length; i++)
            {
                Output_DateList[i] = Input_DataList[i];
            }
        }

        public static void Clear_Data_List(byte[] DataList)
        {
            // Zeroes the array in place. The array object itself is kept, so other references to
            // it see the cleared values.
            for (int i = 0; i < DataList.Length; i++)
            {
                DataList[i] = 0;
            }
        }

        /// <summary>
        /// Packs a list of 0/1 bytes into a bit mask: entry i sets bit i only when it equals
        /// exactly 1, and any other value leaves the bit clear. Example: List {1, 0, 1, 2} with
        /// Length 4 sets bits 0 and 2, so Flag = 5. Only the first Length entries are read.
        /// </summary>
        public static void Get_u16Flag_From_u8List(byte[] List, byte Length, ref ushort Flag)
        {
            // Flag is reset first, so the result never keeps bits from the caller's earlier value.
            Flag = 0;
            for (int i = 0; i < Length; i++)
            {
                if (List[i] == 1)
                {
                    Flag = (ushort)(Flag | (1 << i));
                }
            }
        }

        /// <summary>
        /// Same packing as Get_u16Flag_From_u8List but from bools: {true, true, false} with Length
        /// 3 gives Flag = 3.
        /// </summary>
        public static void Get_u16Flag_From_boolList(bool[] List, byte Length, ref ushort Flag)
        {
            Flag = 0;
            for (int i = 0; i < Length; i++)
            {
                if (List[i] == true)
                {
                    Flag = (ushort)(Flag | (1 << i));
                }
            }
        }

        public static void Get_u16Flag_From_DirList(DirEnum[] List, byte Length, ref ushort Flag)
        {
            Flag = 0;
            for (int i = 0; i < Length; i++)
            {
                // An entry sets its bit only when its enum value cast to byte is 1. Every other
                // value leaves the bit clear.
                if ((byte)List[i] == 1)
                {
                    Flag = (ushort)(Flag | (1 << i));
                }
            }
        }


        /// <summary>
        /// Reverse of the flag packers. It walks Flag from the lowest bit and writes 1 into List[i]
        /// for each set bit. Entries whose bit is 0 are not written and keep their old value, so
        /// clear the list first with Clear_Data_List for an exact unpack. Example: Flag 5, Length 3
        /// on a zeroed list gives {1, 0, 1}.
        /// </summary>
        public static void Get_u8List_From_u16Flag(ref byte[] List, byte Length, ushort Flag)
        {
            for (int i = 0; i < Length; i++)
            {
                if ((Flag & 0x01) == 0x01)
                {
                    List[i] = 1;
                }
                // Shifting the local copy brings the next bit into position 0 for the next index.
                // Flag is passed by value, so the caller's variable is unchanged.
                Flag >>= 1;
            }
        }

        /// <summary>
        /// Stores a float as a scaled 32-bit integer, most significant byte first, and advances
        /// StartID by 4. COE sets the precision. With COE 10000, the value 1.5 becomes 15000 =
        /// 0x00003A98, written as 00 00 3A 98. Update_FloatFromInt32 with the same COE divides it
        /// back.
        /// </summary>
        public static void Load_Buf_FloatToInt32(byte[] DataList, ref int StartID, float Value, int COE)
        {
            int ID = StartID;
            int Data = 0;
            // Convert.ToInt64 rounds the product to the nearest whole number rather than
            // truncating it, and the result is then narrowed to int. Magnitudes outside the int
            // range cannot be represented; with COE 1000000 that limit is about ±2147.48.
            Data = (int)Convert.ToInt64(Value * COE);
            DataList[ID++] = (byte)(Data >> 24 & 0xFF);
            DataList[ID++] = (byte)(Data >> 16 & 0xFF);
            DataList[ID++] = (byte)(Data >> 8 & 0xFF);
            DataList[ID++] = (byte)(Data & 0xFF);
            StartID = ID;
        }

        /// <summary>
        /// Reads four bytes big-endian into a signed int and divides by COE, the inverse of
        /// Load_Buf_FloatToInt32; StartID ends 4 bytes later. Bytes 00 00 3A 98 with COE 10000 give
        /// 1.5. A first byte of 0x80 or more lands in the sign bit, so FF FF C5 68 gives -15000,
        /// which is -1.5.
        /// </summary>
        public static void Update_FloatFromInt32(byte[] DataList, ref int StartID, ref float Value, int COE)
        {
            int ID = StartID;
            int Data = 0;

            Data = DataList[ID++] << 24;
            Data |= DataList[ID++] << 16;
            Data |= DataList[ID++] << 8;
            Data |= DataList[ID++];

            Value = (float)Data / COE;
            StartID = ID;
        }

        /// <summary>
        /// Double overload of the same decode. An int converts to double exactly, so only the
        /// division by COE can round.
        /// </summary>
        public static void Update_FloatFromInt32(byte[] DataList, ref int StartID, ref double Value, int COE)
        {
            int ID = StartID;
            int Data = 0;

            Data = DataList[ID++] << 24 ;
            Data |= DataList[ID++] << 16;
            Data |= DataList[ID++] << 8;
            Data |= DataList[ID++];

            Value = (double)Data / COE;
            StartID = ID;
        }

        /// <summary>
        /// Copies List_Length chars from the start of Input_DataList into Output_DataList at
        /// StartID and moves StartID past them. With List_Length 0 nothing is copied and StartID is
        /// unchanged.
        /// </summary>
        public static void Load_Buf_char(char[] Input_DataList, char[] Output_DataList, ref int StartID, int List_Length)
        {
            int i = 0;
            int ID;
            ID = StartID;
            for (i = 0; i < List_Length; i++)
            {
                Output_DataList[ID + i] = Input_DataList[i];
            }
            // i equals List_Length after the loop, so the cursor lands right after the last copied
            // char.
            StartID = ID + i;
        }

        /// <summary>
        /// Writes one byte from the char code. In the default unchecked context the cast keeps only
        /// the low 8 bits, so characters above 255 lose their high byte.
        /// </summary>
        public static void Load_Buf_int8(byte[] DataList, ref int StartID, char Value)
        {
            int ID = StartID;
            DataList[ID++] = (byte)Value;
            StartID = ID;
        }

        /// <summary>
        /// Reads one byte as a char code from 0 to 255 and advances StartID by one.
        /// </summary>
        public static void Update_int8(byte[] DataList, ref int StartID, ref char Value)
        {
            int ID = StartID;
            Value = (char)DataList[ID++];
            StartID = ID;
        }

        /// <summary>
        /// Same one-byte read into an int. The value is always 0 to 255, with no sign extension.
        /// </summary>
        public static void Update_int8(byte[] DataList, ref int StartID, ref int Value)
        {
            int ID = StartID;
            Value = DataList[ID++];
            StartID = ID;
        }

        /// <summary>
        /// Writes a single byte at StartID and advances the cursor by one; Update_u8 reads it back.
        /// </summary>
        public static void Load_Buf_u8(byte[] DataList, ref int StartID, byte Value)
        {
            int ID = StartID;
            DataList[ID++] = Value;
            StartID = ID;
        }

        public static void Update_u8(byte[] DataList, ref int StartID, ref byte Value)
        {
            int ID = StartID;
            Value = DataList[ID++];
            StartID = ID;
        }

        /// <summary>
        /// Writes the value high byte first, so 0x1234 becomes 12 34, and advances StartID by 2.
        /// </summary>
        public static void Load_Buf_u16(byte[] DataList, ref int StartID, ushort Value)
        {
            int ID = StartID;
            DataList[ID++] = (byte)(Value >> 8);
            DataList[ID++] = (byte)(Value);
            StartID = ID;
        }

        /// <summary>
        /// Inverse of Load_Buf_u16: 12 34 reads back as 0x1234.
        /// </summary>
        public static void Update_u16(byte[] DataList, ref int StartID, ref ushort Value)
        {
            int ID = StartID;
            ushort Data = 0;
            Data |=(ushort)(DataList[ID++] << 8);
            Data |=(ushort)(DataList[ID++]);
            Value = Data;
            StartID = ID;
        }

        /// <summary>
        /// Writes the low 24 bits of Value, high byte first. Higher bits are dropped, so the
        /// largest value that survives a round trip through Update_u24 is 0xFFFFFF = 16777215.
        /// </summary>
        public static void Load_Buf_u24(byte[] DataList, ref int StartID, uint Value)
        {
            int ID = StartID;
            DataList[ID++] = (byte)(Value >> 16);
            DataList[ID++] = (byte)(Value >> 8);
            DataList[ID++] = (byte)(Value);
            StartID = ID;
        }

        /// <summary>
        /// Rebuilds a 24-bit unsigned value from three big-endian bytes, so the result is always 0
        /// to 16777215.
        /// </summary>
        public static void Update_u24(byte[] DataList, ref int StartID, ref uint Value)
        {
            int ID = StartID;
            uint Data = 0;
            Data |= (uint)(DataList[ID++]) << 16;
            Data |= (uint)(DataList[ID++]) << 8;
            Data |= (uint)(DataList[ID++]);
            Value = Data;
            StartID = ID;
        }

        /// <summary>
        /// Two's-complement 16-bit write, high byte first: -2 becomes FF FE.
        /// </summary>
        public static void Load_Buf_int16(byte[] DataList, ref int StartID, Int16 Value)
        {
            int ID = StartID;
            DataList[ID++] = (byte)(Value >> 8);
            DataList[ID++] = (byte)(Value);
            StartID = ID;
        }

        public static void Update_int16(byte[] DataList, ref int StartID, ref Int16 Value)
        {
            int ID = StartID;
            // The two bytes are summed as an int from 0 to 65535, and the cast keeps the low 16
            // bits. In the default unchecked context FF FE therefore comes back as -2. C#
            // evaluates the left operand first, so the high byte is read first.
            Value = (Int16)((DataList[ID++] << 8) + (DataList[ID++]));
            StartID = ID;
        }

        /// <summary>
        /// Encodes a signed value in 3 bytes as sign and magnitude, not two's complement. Bit 7 of
        /// the first byte is the sign and the other 23 bits hold the absolute value, high byte
        /// first. Example: -5 is written 80 00 05 and +5 is 00 00 05. Magnitudes above 8388607 do
        /// not fit, and the &amp; 0x7F mask keeps them away from the sign bit.
        /// </summary>
        public static void Load_Buf_int24(byte[] DataList, ref int StartID, int Value)
        {
            int ID = StartID;
            uint Data = 0;
            // The first byte is zeroed before the sign is ORed in, so old buffer contents cannot
            // set the sign bit.
            DataList[ID] = 0x00;
            if(Value < 0)
            {
                DataList[ID] |= 0x80;
                Data = (uint)(Value * -1);
            }
            else
            {
                Data = (uint)Value;
            }
            DataList[ID++] |= (byte)((Data >> 16)&0x7F);
            DataList[ID++] = (byte)(Data >> 8);
            DataList[ID++] = (byte)(Data);
            StartID = ID;
        }

        /// <summary>
        /// Decodes the sign-and-magnitude layout of Load_Buf_int24: 80 00 05 gives -5. A first byte
        /// of 0x80 with zero magnitude decodes as 0.
        /// </summary>
        public static void Update_int24(byte[] DataList, ref int StartID, ref int Value)
        {
            int ID = StartID;
            uint Data = 0;
            int Sign = 1;
            // The sign is read before the index moves, from the same first byte that the next line
            // masks with 0x7F.
            if ((DataList[ID] >> 7) == 0x01)
            {
                Sign = -1;
            }
            // Operands are evaluated left to right, so the three ID++ reads take the high, middle
            // and low bytes in that order.
            Data = Convert.ToUInt32(((DataList[ID++])&0x7F) * 65536 + DataList[ID++] * 256 + DataList[ID++]);
            // A uint multiplied by an int is computed as long, so a Sign of -1 gives a negative
            // long that Convert.ToInt32 accepts.
            Value = Convert.ToInt32(Data * Sign);
            StartID = ID;
        }

        /// <summary>
        /// Two's-complement 32-bit write, high byte first, advancing StartID by 4; Update_int32
        /// reads it back.
        /// </summary>
        public static void Load_Buf_int32(byte[] DataList, ref int StartID, int Value)
        {
            int ID = StartID;
            DataList[ID++] = (byte)(Value >> 24);
            DataList[ID++] = (byte)(Value >> 16);
            DataList[ID++] = (byte)(Value >> 8);
            DataList[ID++] = (byte)(Value);
            StartID = ID;
        }

        public static void Update_int32(byte[] DataList, ref int StartID, ref int Value)
        {
            int ID = StartID;
            // Rebuilds the value from place values 256³, 256², 256 and 1 in big-endian order. The
            // reads run left to right, so the bytes are taken in buffer order.
            Value = DataList[ID++] * 256 * 256 * 256 + DataList[ID++] * 256 * 256 + DataList[ID++] * 256 + DataList[ID++];
            StartID = ID;
        }

        /***************************************
         * Double
         **************************************/
        public static bool Check_Double(string Value)
        {
            try
            {
                Convert.ToDouble(Value);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// The lower bound is inclusive: with MinValue 0, "0" passes and "-0.1" fails. Text that
        /// does not parse fails before any comparison.
        /// </summary>
        public static bool Check_MinDouble(string Value, double MinValue)
        {
            try
            {
                if (Check_Double(Value) == false)
                    return false;

                double Data = Convert.ToDouble(Value);

                if (Data < MinValue)
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// The upper bound is inclusive: with MaxValue 100, "100" passes and "100.5" fails.
        /// </summary>
        public static bool Check_MaxDouble(string Value, double MaxValue)
        {
            try
            {
                if (Check_Double(Value) == false)
                    return false;

                double Data = Convert.ToDouble(Value);

                if(Data > MaxValue)
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Both bounds are inclusive. If MinValue is above MaxValue, every value fails one of the
        /// two tests.
        /// </summary>
        public static bool Check_MinMaxDouble(string Value, double MinValue, double MaxValue)
        {
            try
            {
                if (Check_Double(Value) == false)
                    return false;

                double Data = Convert.ToDouble(Value);

                if (Data > MaxValue)
                    return false;

                if (Data < MinValue)
                    return false;
                
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Array overload: returns true only when every entry parses. An empty array returns true,
        /// and a null array throws inside the try and returns false.
        /// </summary>
        public static bool Check_Double(string[] ValueList)
        {
            try
            {
                foreach (var A in ValueList)
                {
                    Convert.ToDouble(A);
                }
                
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns false at the first entry that fails to parse or is below MinValue; later entries
        /// are not examined.
        /// </summary>
        public static bool Check_MinDouble(string[] ValueList, double MinValue)
        {
            try
            {
                double Data = 0;
                foreach (var A in ValueList)
                {
                    Data = Convert.ToDouble(A);

                    if (Data < MinValue)
                        return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Same scan against an inclusive MaxValue; the first failing entry decides the result.
        /// </summary>
        public static bool Check_MaxDouble(string[] ValueList, double MaxValue)
        {
            try
            {
                double Data = 0;
                foreach (var A in ValueList)
                {
                    Data = Convert.ToDouble(A);

                    if (Data > MaxValue)
                        return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Each entry must parse and lie within [MinValue, MaxValue]. An empty array passes.
        /// </summary>
        public static bool Check_MinMaxDouble(string[] ValueList, double MinValue, double MaxValue)
        {
            try
            {
                double Data = 0;
                foreach (var A in ValueList)
                {
                    Data = Convert.ToDouble(A);

                    if (Data < MinValue)
                        return false;

                    if (Data > MaxValue)
                        return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Checks every text box without stopping at the first bad one, so all invalid boxes are
        /// marked at once. A failing box turns red and a passing one is reset to white. Returns
        /// true only when all pass. The default range is -10000000 to 10000000 inclusive. A null
        /// entry ends in the catch and returns false, after any earlier boxes were already
        /// recolored.
        /// </summary>
        public static bool Check_TextboxValueDouble(TextBox[] TextBoxList, double MinValue = -10000000, double MaxValue = 10000000)
        {
            try
            {
                bool Flag = true;
                foreach (TextBox A in TextBoxList)
                {
                    if (Check_MinMaxDouble(A.Text , MinValue , MaxValue) == false)
                    {
                        A.BackColor = Color.Red;
                        Flag = false;
                    }
                    else
                        A.BackColor = Color.White;
                }
                return Flag;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Checks only the grid's current cell and colors its whole row through the row's default
        /// style. With no current cell, or a null cell value, the dereference throws and the method
        /// returns false without changing any color.
        /// </summary>
        public static bool Check_DGVValueDouble(DataGridView DGV, double MinValue = -10000000, double MaxValue = 10000000)
        {
            try
            {
                bool Flag = true;
                if (Check_MinMaxDouble(DGV.CurrentCell.Value.ToString(), MinValue, MaxValue) == false)
                {
                    DGV.CurrentRow.DefaultCellStyle.BackColor = Color.Red;
                    Flag = false;
                }
                else
                    DGV.CurrentRow.DefaultCellStyle.BackColor = Color.White;

                return Flag;
            }
            catch
            {
                return false;
            }
        }


        /***************************************
         * Int32
         **************************************/
        public static bool Check_Int32(string Value)
        {
            // Convert.ToInt32 accepts only whole numbers within the int range under the current
            // culture, so "1.5" and "3000000000" both fail. A null string converts to 0 and
            // passes.
            try
            {
                Convert.ToInt32(Value);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// The parsed int is widened to double only so it can be compared with the double bound,
        /// which is inclusive.
        /// </summary>
        public static bool Check_MinInt32(string Value, double MinValue)
        {
            try
            {
                if (Check_Int32(Value) == false)
                    return false;

                double Data = Convert.ToInt32(Value);

                if (Data < MinValue)
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Inclusive upper bound after an int parse. Fractional text fails even when it is below
        /// MaxValue.
        /// </summary>
        public static bool Check_MaxInt32(string Value, double MaxValue)
        {
            try
            {
                if (Check_Int32(Value) == false)
                    return false;

                double Data = Convert.ToInt32(Value);

                if (Data > MaxValue)
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// An int must parse and lie within [MinValue, MaxValue]. With bounds 1 and 10, "10"
        /// passes, while "10.0" fails to parse.
        /// </summary>
        public static bool Check_MinMaxInt32(string Value, double MinValue, double MaxValue)
        {
            try
            {
                if (Check_Int32(Value) == false)
                    return false;

                double Data = Convert.ToInt32(Value);

                if (Data > MaxValue)
                    return false;

                if (Data < MinValue)
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true only when every entry is a valid int; an empty array passes.
        /// </summary>
        public static bool Check_Int32(string[] ValueList)
        {
            try
            {
                foreach (var A in ValueList)
                {
                    Convert.ToInt32(A);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns false at the first entry that is not an int or is below MinValue.
        /// </summary>
        public static bool Check_MinInt32(string[] ValueList, double MinValue)
        {
            try
            {
                double Data = 0;
                foreach (var A in ValueList)
                {
                    Data = Convert.ToInt32(A);

                    if (Data < MinValue)
                        return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns false at the first entry that is not an int or is above MaxValue.
        /// </summary>
        public static bool Check_MaxInt32(string[] ValueList, double MaxValue)
        {
            try
            {
                double Data = 0;
                foreach (var A in ValueList)
                {
                    Data = Convert.ToInt32(A);

                    if (Data > MaxValue)
                        return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Each entry must be an int within the inclusive bounds; an empty array passes.
        /// </summary>
        public static bool Check_MinMaxInt32(string[] ValueList, double MinValue, double MaxValue)
        {
            try
            {
                double Data = 0;
                foreach (var A in ValueList)
                {
                    Data = Convert.ToInt32(A);

                    if (Data < MinValue)
                        return false;

                    if (Data > MaxValue)
                        return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Applies int rules with the same red/white marking and full pass over all boxes as
        /// Check_TextboxValueDouble.
        /// </summary>
        public static bool Check_TextboxValueInt32(TextBox[] TextBoxList, double MinValue = -10000000, double MaxValue = 10000000)
        {
            try
            {
                bool Flag = true;
                foreach (TextBox A in TextBoxList)
                {
                    if (Check_MinMaxInt32(A.Text, MinValue, MaxValue) == false)
                    {
                        A.BackColor = Color.Red;
                        Flag = false;
                    }
                    else
                        A.BackColor = Color.White;
                }
                return Flag;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Checks the current cell with int rules, with the same row coloring and exception
        /// handling as Check_DGVValueDouble.
        /// </summary>
        public static bool Check_DGVValueInt32(DataGridView DGV, double MinValue = -10000000, double MaxValue = 10000000)
        {
            try
            {
                bool Flag = true;
                if (Check_MinMaxInt32(DGV.CurrentCell.Value.ToString(), MinValue, MaxValue) == false)
                {
                    DGV.CurrentRow.DefaultCellStyle.BackColor = Color.Red;
                    Flag = false;
                }
                else
                    DGV.CurrentRow.DefaultCellStyle.BackColor = Color.White;

                return Flag;
            }
            catch
            {
                return false;
            }
        }


        /***************************************
         * UInt32
         **************************************/
        public static bool Check_Uint(string Value)
        {
            // Convert.ToUInt32 rejects negative text such as "-1" and anything above 4294967295,
            // so those return false.
            try
            {
                Convert.ToUInt32(Value);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// The unsigned parse already excludes negatives, so a MinValue of 0 or below adds no
        /// further limit.
        /// </summary>
        public static bool Check_MinUint(string Value, double MinValue)
        {
            try
            {
                if (Check_Uint(Value) == false)
                    return false;

                double Data = Convert.ToUInt32(Value);

                if(Data < MinValue)
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool Check_MaxUint(string Value, double MaxValue)
        {
            try
            {
                if (Check_Uint(Value) == false)
                    return false;

                double Data = Convert.ToUInt32(Value);

                if (Data > MaxValue)
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Both bounds are inclusive and apply after the unsigned parse, which already limits
        /// values to 0 through 4294967295.
        /// </summary>
        public static bool Check_MinMaxUint(string Value, double MinValue, double MaxValue)
        {
            try
            {
                if (Check_Uint(Value) == false)
                    return false;

                double Data = Convert.ToUInt32(Value);

                if (Data > MaxValue)
                    return false;

                if (Data < MinValue)
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true only when every entry parses as unsigned; an empty array passes.
        /// </summary>
        public static bool Check_Uint(string[] ValueList)
        {
            try
            {
                foreach (var A in ValueList)
                {
                    Convert.ToUInt32(A);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool Check_MinUint(string[] ValueList, double MinValue)
        {
            try
            {
                double Data = 0;
                foreach (var A in ValueList)
                {
                    Data = Convert.ToUInt32(A);

                    if (Data < MinValue)
                        return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool Check_MaxUint(string[] ValueList, double MaxValue)
        {
            try
            {
                double Data = 0;
                foreach (var A in ValueList)
                {
                    Data = Convert.ToUInt32(A);

                    if (Data > MaxValue)
                        return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Each entry must parse as unsigned and lie within the inclusive bounds. The first failure
        /// returns false.
        /// </summary>
        public static bool Check_MinMaxUint(string[] ValueList, double MinValue, double MaxValue)
        {
            try
            {
                double Data = 0;
                foreach (var A in ValueList)
                {
                    Data = Convert.ToUInt32(A);

                    if (Data < MinValue)
                        return false;

                    if (Data > MaxValue)
                        return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Unsigned variant. Its defaults start at 0 because negative text can never pass the
        /// parse.
        /// </summary>
        public static bool Check_TextboxValueUint(TextBox[] TextBoxList, double MinValue = 0, double MaxValue = 10000000)
        {
            try
            {
                bool Flag = true;
                foreach (TextBox A in TextBoxList)
                {
                    if (Check_MinMaxUint(A.Text, MinValue, MaxValue) == false)
                    {
                        A.BackColor = Color.Red;
                        Flag = false;
                    }
                    else
                        A.BackColor = Color.White;
                }
                return Flag;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Checks the current cell with unsigned rules and colors its row the same way as the
        /// double and int versions.
        /// </summary>
        public static bool Check_DGVValueUint(DataGridView DGV, double MinValue = 0, double MaxValue = 10000000)
        {
            try
            {
                bool Flag = true;
                if (Check_MinMaxUint(DGV.CurrentCell.Value.ToString(), MinValue, MaxValue) == false)
                {
                    DGV.CurrentRow.DefaultCellStyle.BackColor = Color.Red;
                    Flag = false;
                }
                else
                    DGV.CurrentRow.DefaultCellStyle.BackColor = Color.White;

                return Flag;
            }
            catch
            {
                return false;
            }
        }



        /***************************************
         * Byte
         **************************************/
        public static bool Check_Byte(string Value)
        {
            try
            {
                // Convert.ToByte accepts only whole numbers from 0 to 255, so "256" and "-1" fail.
                Convert.ToByte(Value);
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool Check_MinByte(string Value, double MinValue)
        {
            try
            {
                if (Check_Byte(Value) == false)
                    return false;

                double Data = Convert.ToByte(Value);

                if (Data < MinValue)
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool Check_MaxByte(string Value, double MaxValue)
        {
            try
            {
                if (Check_Byte(Value) == false)
                    return false;

                double Data = Convert.ToByte(Value);

                if (Data > MaxValue)
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Bounds narrower than 0 to 255 restrict further. Wider bounds change nothing, because the
        /// parse already limits the range.
        /// </summary>
        public static bool Check_MinMaxByte(string Value, double MinValue, double MaxValue)
        {
            try
            {
                if (Check_Byte(Value) == false)
                    return false;

                double Data = Convert.ToByte(Value);

                if (Data > MaxValue)
                    return false;

                if (Data < MinValue)
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true only when every entry is a valid byte; an empty array passes.
        /// </summary>
        public static bool Check_Byte(string[] ValueList)
        {
            try
            {
                foreach (var A in ValueList)
                {
                    Convert.ToByte(A);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool Check_MinByte(string[] ValueList, double MinValue)
        {
            try
            {
                double Data = 0;
                foreach (var A in ValueList)
                {
                    Data = Convert.ToByte(A);

                    if (Data < MinValue)
                        return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool Check_MaxByte(string[] ValueList, double MaxValue)
        {
            try
            {
                double Data = 0;
                foreach (var A in ValueList)
                {
                    Data = Convert.ToByte(A);

                    if (Data > MaxValue)
                        return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Each entry must be a byte within the inclusive bounds. The first failure returns false.
        /// </summary>
        public static bool Check_MinMaxByte(string[] ValueList, double MinValue, double MaxValue)
        {
            try
            {
                double Data = 0;
                foreach (var A in ValueList)
                {
                    Data = Convert.ToByte(A);

                    if (Data < MinValue)
                        return false;

                    if (Data > MaxValue)
                        return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// The defaults 0 and 255 cover the whole byte range, so by default only the parse decides.
        /// </summary>
        public static bool Check_TextboxValueByte(TextBox[] TextBoxList, double MinValue = 0, double MaxValue = 255)
        {
            try
            {
                bool Flag = true;
                foreach (TextBox A in TextBoxList)
                {
                    if (Check_MinMaxByte(A.Text, MinValue, MaxValue) == false)
                    {
                        A.BackColor = Color.Red;
                        Flag = false;
                    }
                    else
                        A.BackColor = Color.White;
                }
                return Flag;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Checks the current cell with byte rules and colors its whole row red or white.
        /// </summary>
        public static bool Check_DGVValueByte(DataGridView DGV, double MinValue = 0, double MaxValue = 255)
        {
            try
            {
                bool Flag = true;
                if (Check_MinMaxByte(DGV.CurrentCell.Value.ToString(), MinValue, MaxValue) == false)
                {
                    DGV.CurrentRow.DefaultCellStyle.BackColor = Color.Red;
                    Flag = false;
                }
                else
                    DGV.CurrentRow.DefaultCellStyle.BackColor = Color.White;

                return Flag;
            }
            catch
            {
                return false;
            }
        }


        public static double FormatDouble(double Val , byte BitsNum)
        {
            // Rounds by formatting with the fixed-point specifier and parsing the text back: Val
            // 3.14159 with BitsNum 2 formats as "3.14" and returns 3.14. Both steps use the
            // current culture, so the decimal separator matches on both sides.
            return Convert.ToDouble(Val.ToString("f" + BitsNum.ToString()));
        }

        public static Pos_XYDX1R FormatDouble(Pos_XYDX1R Pos, byte BitsNum)
        {
            // Rounds X, Y, DX1 and R on the object returned by Pos.Clone(). All other members come
            // through Clone as they are.
            Pos_XYDX1R Buf = Pos.Clone();
            Buf.X = FormatDouble(Pos.X, BitsNum);
            Buf.Y = FormatDouble(Pos.Y, BitsNum);
            Buf.DX1 = FormatDouble(Pos.DX1, BitsNum);
            Buf.R = FormatDouble(Pos.R, BitsNum);
            return Buf;
        }

        /***************************************
         * Key
         **************************************/
        public static void Keys_Ctrl_Down()
        {
            // 0x11 is the Windows virtual-key code for Control, and flags 0 mean a key press. The
            // key counts as held until Keys_Ctrl_Up sends the release, so the two calls must be
            // paired.
            keybd_event(vbKeyControl, 0, 0, 0);
        }
        public static void Keys_Ctrl_Up()
        {
            // Flag value 2 is the key-up flag, which releases the Control key pressed by
            // Keys_Ctrl_Down.
            keybd_event(vbKeyControl, 0, 2, 0);
        }


        /***************************************
         * DGV
         **************************************/
        public static void FormOperate_DGV_Next_Line(DataGridView DGV, int Skip_Cols_ID = 0, int SelRowID = -1, int CircleNums = -1, string PAPId = null, int PAPId_Cols_ID = 0)
        {
            // Skip_Cols_ID 0 means no skipping: the cell moves to column 0 of the next row, and
            // nothing happens on the last row. For the same reason, column 0 cannot serve as the
            // skip-flag column.
            if (Skip_Cols_ID == 0)
            {
                if (DGV.CurrentRow.Index < DGV.Rows.Count - 1)
                    DGV.CurrentCell = DGV[0, DGV.CurrentRow.Index + 1];
            }
            else
            {
                //计算行号
                int i = DGV.CurrentRow.Index;
                // Scans forward for the first row whose skip column is false and that also matches
                // the optional filters. If the loop ends with i equal to Rows.Count, no row
                // qualified and the current cell stays where it is.
                while (true)
                {
                    //递增
                    i++;
                    if (i >= DGV.Rows.Count)
                        break;

                    // Convert.ToBoolean turns a null cell value into false, so a row with an empty
                    // flag cell is a candidate. Rows whose flag is true are passed over.
                    bool flag = Convert.ToBoolean(DGV.Rows[i].Cells[Skip_Cols_ID].Value);
                    //failed , then continue
                    if (flag == false)
                    {
                        //不需要判断序号
                        if (SelRowID < 0 && PAPId == null || SelRowID >= 0 && CircleNums < 1)
                        {
                            // && binds tighter than ||. The scan stops at the first candidate when
                            // no filter is given, or when SelRowID is set but CircleNums is below
                            // 1. Handling that second case here also keeps the i % CircleNums
                            // tests below from dividing by zero.
                            break;
                        }
                        //NeedSelRowId
                        if (SelRowID >= 0 && PAPId == null)
                        {
                            // The row index modulo CircleNums must equal SelRowID. With CircleNums
                            // 4 and SelRowID 1, starting from row 2, the scan can stop at row 5,
                            // 9, 13 and so on.
                            if (i%CircleNums == SelRowID)
                            {
                                break;
                            }
                        }
                        // Need PAPId
                        else if (PAPId != null && SelRowID < 0)
                        {
                            // Compares the text of column PAPId_Cols_ID with PAPId exactly, case
                            // included. That cell must hold a value, because ToString is called on
                            // it.
                            if (DGV.Rows[i].Cells[PAPId_Cols_ID].Value.ToString() == PAPId)
                            {
                                break;
                            }
                        }
                        //NeedBoth
                        else 
                        {
                            // Both filters must hold for the same row. CircleNums is at least 1
                            // here, because smaller values already left the loop above.
                            if (i % CircleNums == SelRowID && DGV.Rows[i].Cells[PAPId_Cols_ID].Value.ToString() == PAPId)
                            {
                                break;
                            }
                        }
                    }
                }

                if (i < DGV.Rows.Count)
                    DGV.CurrentCell = DGV[0, i];
            }
        }

        /// <summary>
        /// Mirror of FormOperate_DGV_Next_Line scanning toward row 0, with the same skip flag,
        /// modulo and PAPId filters. With Skip_Cols_ID 0 it simply moves up one row, and nothing
        /// happens on row 0.
        /// </summary>
        public static void FormOperate_DGV_Previous_Line(DataGridView DGV, int Skip_Cols_ID = 0, int SelRowID = -1, int CircleNums = -1, string PAPId = null, int PAPId_Cols_ID = 0)
        {
            if (Skip_Cols_ID == 0)
            {
                if (DGV.CurrentRow.Index > 0)
                    DGV.CurrentCell = DGV[0, DGV.CurrentRow.Index - 1];
            }
            else
            {
                //计算行号
                int i = DGV.CurrentRow.Index;
                while (true)
                {
                    //递减
                    i--;
                    // Reaching -1 means no earlier row qualified, and the i >= 0 check below then
                    // leaves the current cell unchanged.
                    if (i < 0)
                        break;

                    bool flag = Convert.ToBoolean(DGV.Rows[i].Cells[Skip_Cols_ID].Value);
                    //failed , then continue
                    if (flag == false)
                    {
                        //不需要判断序号
                        if (SelRowID < 0 && PAPId == null || SelRowID >= 0 && CircleNums < 1)
                        {
                            break;
                        }
                        //NeedSelRowId
                        if (SelRowID >= 0 && PAPId == null)
                        {
                            // Example: with CircleNums 3 and SelRowID 0, starting from row 7, the
                            // scan tries row 6, then 3, then 0, and stops at the first of them
                            // whose skip flag is false.
                            if (i % CircleNums == SelRowID)
                            {
                                break;
                            }
                        }
                        // Need PAPId
                        else if (PAPId != null && SelRowID < 0)
                        {
                            if (DGV.Rows[i].Cells[PAPId_Cols_ID].Value.ToString() == PAPId)
                            {
                                break;
                            }
                        }
                        //NeedBoth
                        else 
                        {
                            if (i % CircleNums == SelRowID && DGV.Rows[i].Cells[PAPId_Cols_ID].Value.ToString() == PAPId)
                            {
                                break;
                            }
                        }
                    }
                }

                if (i >= 0)
                    DGV.CurrentCell = DGV[0, i];
            }
        }

        /// <summary>
        /// Moves the current cell up by Rows_PerPage rows in column 0, or to row 0 when less than a
        /// full page remains above. With Rows_PerPage 10, row 15 goes to row 5, row 7 goes to row
        /// 0, and row 0 stays. The Visible checks skip the move when the target cell is hidden,
        /// because a hidden cell cannot become current.
        /// </summary>
        public static void FormOperate_DGV_Page_Up(DataGridView DGV, int Rows_PerPage)
        {
            if (DGV.CurrentCell != null)
            {
                if (DGV.CurrentCell.RowIndex > Rows_PerPage - 1 && DGV[0, DGV.CurrentCell.RowIndex - Rows_PerPage].Visible)
                    DGV.CurrentCell = DGV[0, DGV.CurrentCell.RowIndex - Rows_PerPage];
                else if (DGV.CurrentCell.RowIndex < Rows_PerPage && DGV.CurrentCell.RowIndex != 0 && DGV[0, 0].Visible)
                    DGV.CurrentCell = DGV[0, 0];
            }
        }

        /// <summary>
        /// Downward counterpart. With 30 rows and Rows_PerPage 10, row 15 goes to 25, row 25 jumps
        /// to the last row 29, and row 29 stays. A hidden target cell cancels the move.
        /// </summary>
        public static void FormOperate_DGV_Page_Down(DataGridView DGV, int Rows_PerPage)
        {
            if (DGV.CurrentCell != null)
            {
                if (DGV.Rows.Count - DGV.CurrentCell.RowIndex > Rows_PerPage && DGV[0, DGV.CurrentCell.RowIndex + Rows_PerPage].Visible)
                    DGV.CurrentCell = DGV[0, DGV.CurrentCell.RowIndex + Rows_PerPage];
                else if (DGV.Rows.Count - DGV.CurrentCell.RowIndex > 1 && DGV[0, DGV.Rows.Count - 1].Visible)
                    DGV.CurrentCell = DGV[0, DGV.Rows.Count - 1];
            }
        }
    }

    /// <summary>
    /// All values are compile-time constants. C# copies const values into each caller at compile
    /// time, so changing one requires rebuilding the code that uses it.
    /// </summary>
    public class ConstDefine
    {
        /***************************************
        * 状态常量
        **************************************/
        /* JZ 信号 */
        public const byte Sensor_ON_H = 0x01;
        public const byte Sensor_ON_L = 0x00;
        public const byte Sensor_OFF_H = 0x01;
        public const byte Sensor_OFF_L = 0x00;

        /* JOG 速度 */
        public const byte JogFast = 0;
        public const byte JogNormal = 1;
        public const byte JogSlow = 2;
        public const byte JogSlowest = 3;

        /* 启停 */
        public const byte Start = 0x01;
        public const byte Stop = 0x00;

        /* 启用 */
        public const byte ENABLE = 1;
        public const byte DISABLE = 0;

        /* 正反转 */
        public const byte Dir_P = 1;
        public const byte Dir_N = 0;

        /* 轴类别 */
        public const byte Drive_Mode_Wheel = 0;
        public const byte Drive_Mode_Screw = 1;

        /* 浮点与Int32转换系数 */
        public const int Float_Init32_COE_H = 1000000;
        /// <summary>
        /// Together with COE_H above, these are scale factors for Load_Buf_FloatToInt32 and
        /// Update_FloatFromInt32, keeping 6, 5 or 4 decimal places. A larger factor leaves less
        /// range: int.MaxValue divided by 1000000 is about 2147.48, by 100000 about 21474.8, and by
        /// 10000 about 214748.
        /// </summary>
        public const int Float_Init32_COE_M = 100000;
        public const int Float_Init32_COE_L = 10000;

        /* Home 光感计信号属性 */
        public const byte Home_Sign_Sort_P = 0x00;
        public const byte Home_Sign_Sort_N = 0x01;


        /* PT Mode */
        public const byte PT_Mode_VT = 0;
        public const byte PT_Mode_VD = 1;
        public const byte PT_Mode_RTV = 2;

        public const byte SplintPCBMode_Clyinder = 0;
        public const byte SplintPCBMode_Motor = 1;

        public const byte PCBLocationMode_ReadySensor = 0;
        public const byte PCBLocationMode_Clyinder = 1;
        public const byte PCBLocationMode_HeadNozzle = 2;
        public const byte PCBLocationMode_Head = 3;

        public const byte PCBBoard_ARM_None = 0;
        public const byte PCBBoard_ARM_Splint_Fail = 1; 
        public const byte PCBBoard_ARM_InBoard_OT = 2;
        public const byte PCBBoard_ARM_OutBoard_OT = 3;
        public const byte PCBBoard_ARM_ConvertBeltRuning_OT = 4;


        /**************************************
        *  布尔状态 8bit/byte
        **************************************/
        public const byte SUCCESS = 1;
        /// <summary>
        /// SUCCESS/ERROR and TRUE/FALSE share the values 1 and 0, and ERROR and FAIL are both 0. A
        /// byte compared against these therefore cannot tell ERROR from FAIL.
        /// </summary>
        public const byte ERROR = 0;
        
        public const byte FAIL = 0;

        public const byte TRUE = 1;
        public const byte FALSE = 0;

        /**************************************
         * 空值
         **************************************/
        public class PosNull
        {
            /// <summary>
            /// Each value sits at the top of its signed range. Int24 is also the largest magnitude
            /// that Load_Buf_int24 can encode in its 23 magnitude bits.
            /// </summary>
            public const int Int32 = 2147483647 ;//0x7FFFFFFF;
            public const int Int24 = 8388607;//0x007FFFFF;
            public const int Int16 = 32767;// 0x7FFF;

            /// <summary>
            /// Scaled by Float_Init32_COE_H this becomes 2147000000, still below int.MaxValue, so
            /// it passes through Load_Buf_FloatToInt32 with any of the three factors.
            /// </summary>
            public const float Float = 2147;
        }

        /**************************************
        * 数据长度
        **************************************/

        public class DataLength
        {
            public const int Max_Axis_Nums = 10;

            public const int VD_Element_Length = 10;

            public const int VTList_Length = 10;
            public const int JogVList_Length = 4;
            public const int HomeVList_Length = 2;
            public const int VDList_Length = 4;

            public const int ChipUniqueID_Length = 3;
            public const int MachineUniqueID_Length = 12;

            public const int Version_Length = 15;
            public const int RevisedData_Length = 8;
            public const int Server_ID_List_Length = 4;
            public const int Client_ID_List_Length = 4;
            public const int MotorList_Length = 10;

            /// <summary>
            /// These lengths are byte-typed and all stay within 255, so they can be passed where a
            /// byte count is expected without a cast.
            /// </summary>
            public const byte Adjust_Light_CH_Max_Nums = 3;

            public const byte PAP_R_Nums = 5;
            public const byte PAP_Z_Nums = 10;

            public const byte PAP_MaxHeadNums = 12;

            public const byte PCBBoardMaxIONums = 20;

            public const byte MaxConvertBeltsMotorNums = 6;

            public const byte TRIG_PosList_Length = 20;

            public const byte PAP_FDLib_Length = 40;
            public const byte PAP_TrayFDPosList_Length = 100;
            public const byte PAP_PartLib_Max_Length = 100;
            public const byte PAP_NozzleLib_Max_Length = 50;
            
        
            public const int MaxTxRxBufLength = 1200;

            public const int PAP_PointList_Max_Length = 5000;
            public const int PAP_ArrayPosList_Max_Length = 200;
            public const int PAP_SoftTrigPosList_Max_Length = 2000;

            public const int PAP_SectionList_Length = 3;
        }
    }
}
