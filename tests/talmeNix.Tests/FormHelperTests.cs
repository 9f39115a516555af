using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using talmeNix.priveNex.Motor;
using Xunit;

namespace talmeNix.Tests
{
    /// <summary>
    /// DataOperation's Windows Forms helpers, on real controls (under Xvfb here).
    /// </summary>
    public class FormHelperTests : IDisposable
    {
        private readonly Form Host = new Form();

        public void Dispose()
        {
            Host.Dispose();
        }

        private static TextBox Box(string Text) { return new TextBox { Text = Text, BackColor = Color.Gray }; }

        /// <summary>
        /// Rows "r0".."r{n-1}"; column 1 marks the rows to skip, column 2 holds a PAP id.
        /// </summary>
        private DataGridView Grid(int Rows, int[] Skip = null, Func<int, string> Id = null)
        {
            DataGridView DGV = new DataGridView { AllowUserToAddRows = false, Height = 2000 };
            Host.Controls.Add(DGV);
            DGV.Columns.Add("Name", "Name");
            DGV.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Skip" });
            DGV.Columns.Add("Id", "Id");
            for (int i = 0; i < Rows; i++)
                DGV.Rows.Add("r" + i, Skip != null && Skip.Contains(i), Id == null ? "" : Id(i));
            Host.Show();
            DGV.CurrentCell = DGV[0, 0];
            return DGV;
        }

        private static int Row(DataGridView DGV) { return DGV.CurrentCell.RowIndex; }

        [Fact]
        public void CheckTextboxes_ColourEveryBoxAndFailOnAnyInvalid()
        {
            TextBox[] Boxes = { Box("1.5"), Box("abc"), Box("-20000000") };
            Assert.False(DataOperation.Check_TextboxValueDouble(Boxes));
            Assert.Equal(new[] { Color.White, Color.Red, Color.Red }, Boxes.Select(b => b.BackColor));
            Assert.True(DataOperation.Check_TextboxValueDouble(new[] { Box("3") }, 3, 3));

            Boxes = new[] { Box("12"), Box("1.5"), Box("-3") };
            Assert.False(DataOperation.Check_TextboxValueInt32(Boxes, -3, 12));
            Assert.Equal(new[] { Color.White, Color.Red, Color.White }, Boxes.Select(b => b.BackColor));
            Boxes = new[] { Box("0"), Box("-1") };
            Assert.False(DataOperation.Check_TextboxValueUint(Boxes));
            Assert.Equal(new[] { Color.White, Color.Red }, Boxes.Select(b => b.BackColor));
            Boxes = new[] { Box("255"), Box("256") };
            Assert.False(DataOperation.Check_TextboxValueByte(Boxes));
            Assert.Equal(new[] { Color.White, Color.Red }, Boxes.Select(b => b.BackColor));
            Assert.True(DataOperation.Check_TextboxValueByte(new[] { Box("7") }, 7, 9));
        }

        [Fact]
        public void CheckDGV_ChecksTheCurrentCellAndColoursItsRow()
        {
            DataGridView DGV = Grid(3);
            DGV[2, 1].Value = "300";
            DGV.CurrentCell = DGV[2, 1];
            Assert.False(DataOperation.Check_DGVValueByte(DGV));
            Assert.Equal(Color.Red, DGV.Rows[1].DefaultCellStyle.BackColor);
            Assert.True(DataOperation.Check_DGVValueUint(DGV));
            Assert.Equal(Color.White, DGV.Rows[1].DefaultCellStyle.BackColor);
            Assert.True(DataOperation.Check_DGVValueInt32(DGV, 300, 300));
            Assert.False(DataOperation.Check_DGVValueDouble(DGV, 0, 299.5));
            DGV[2, 1].Value = null;
            Assert.False(DataOperation.Check_DGVValueDouble(DGV));
            Assert.Equal(Color.Red, DGV.Rows[1].DefaultCellStyle.BackColor);
        }

        [Fact]
        public void CheckStrings_BoundsAreInclusiveAndEmptyListsPass()
        {
            Assert.True(DataOperation.Check_Double("1e3"));
            Assert.False(DataOperation.Check_Double("1,2,3x"));
            Assert.True(DataOperation.Check_MinMaxDouble("5", 5, 10) && DataOperation.Check_MinMaxDouble("10", 5, 10));
            Assert.False(DataOperation.Check_MinMaxDouble("10.01", 5, 10) || DataOperation.Check_MinDouble("4.9", 5) || DataOperation.Check_MaxDouble("x", 5));
            Assert.True(DataOperation.Check_MinInt32("-3", -3) && DataOperation.Check_MaxInt32("3", 3));
            Assert.False(DataOperation.Check_Int32("2147483648") || DataOperation.Check_MinMaxInt32("1.5", 0, 9));
            Assert.True(DataOperation.Check_MinMaxUint("4294967295", 0, 4294967295) && DataOperation.Check_MinUint("2", 2));
            Assert.False(DataOperation.Check_Uint("-1") || DataOperation.Check_MaxUint("3", 2));
            Assert.True(DataOperation.Check_MinMaxByte("0", 0, 255) && DataOperation.Check_MaxByte("9", 9));
            Assert.False(DataOperation.Check_Byte("256") || DataOperation.Check_MinByte("1", 2));

            string[] None = new string[0];
            Assert.True(DataOperation.Check_Double(None) && DataOperation.Check_MinMaxInt32(None, 1, 0) && DataOperation.Check_Uint(None) && DataOperation.Check_MinByte(None, 9));
            Assert.True(DataOperation.Check_MinMaxDouble(new[] { "1", "2" }, 1, 2));
            Assert.False(DataOperation.Check_MinMaxDouble(new[] { "1", "2.5" }, 1, 2) || DataOperation.Check_Double(new[] { "1", "a" }));
            Assert.False(DataOperation.Check_MinDouble(new[] { "5", "0" }, 1) || DataOperation.Check_MaxDouble(new[] { "3" }, 2));
            Assert.False(DataOperation.Check_Int32(new[] { "1", "1.5" }) || DataOperation.Check_MinInt32(new[] { "0" }, 1) || DataOperation.Check_MaxInt32(new[] { "5" }, 4));
            Assert.False(DataOperation.Check_MinMaxUint(new[] { "1", "-1" }, 0, 9) || DataOperation.Check_MinUint(new[] { "0" }, 1) || DataOperation.Check_MaxUint(new[] { "5" }, 4));
            Assert.False(DataOperation.Check_Byte(new[] { "300" }) || DataOperation.Check_MinMaxByte(new[] { "3" }, 4, 5) || DataOperation.Check_MaxByte(new[] { "5" }, 4));
            Assert.True(DataOperation.Check_MinMaxByte(new[] { "4", "5" }, 4, 5));
        }

        [Fact]
        public void NextAndPreviousLine_WithoutSkipColumnStepAndStopAtTheEnds()
        {
            DataGridView DGV = Grid(3);
            DataOperation.FormOperate_DGV_Previous_Line(DGV);
            Assert.Equal(0, Row(DGV));
            DataOperation.FormOperate_DGV_Next_Line(DGV);
            DataOperation.FormOperate_DGV_Next_Line(DGV);
            DataOperation.FormOperate_DGV_Next_Line(DGV);
            Assert.Equal(2, Row(DGV));
            DataOperation.FormOperate_DGV_Previous_Line(DGV);
            Assert.Equal(1, Row(DGV));
        }

        [Fact]
        public void NextAndPreviousLine_SkipRowsGroupsAndPAPIds()
        {
            DataGridView DGV = Grid(12, new[] { 1, 2, 9 }, i => i % 2 == 0 ? "A" : "B");
            DataOperation.FormOperate_DGV_Next_Line(DGV, 1);
            Assert.Equal(3, Row(DGV));
            DataOperation.FormOperate_DGV_Previous_Line(DGV, 1);
            Assert.Equal(0, Row(DGV));
            DataOperation.FormOperate_DGV_Previous_Line(DGV, 1);
            Assert.Equal(0, Row(DGV));

            DataOperation.FormOperate_DGV_Next_Line(DGV, 1, 1, 4);
            Assert.Equal(5, Row(DGV));
            DataOperation.FormOperate_DGV_Next_Line(DGV, 1, 1, 4);
            Assert.Equal(5, Row(DGV));
            DataOperation.FormOperate_DGV_Previous_Line(DGV, 1, 0, 4);
            Assert.Equal(4, Row(DGV));

            DataOperation.FormOperate_DGV_Next_Line(DGV, 1, PAPId: "A", PAPId_Cols_ID: 2);
            Assert.Equal(6, Row(DGV));
            DataOperation.FormOperate_DGV_Previous_Line(DGV, 1, PAPId: "A", PAPId_Cols_ID: 2);
            Assert.Equal(4, Row(DGV));

            DataOperation.FormOperate_DGV_Next_Line(DGV, 1, 2, 3, "A", 2);
            Assert.Equal(8, Row(DGV));
            DataOperation.FormOperate_DGV_Next_Line(DGV, 1, 2, 3, "B", 2);
            Assert.Equal(11, Row(DGV));
            DataOperation.FormOperate_DGV_Previous_Line(DGV, 1, 2, 3, "A", 2);
            Assert.Equal(8, Row(DGV));
        }

        [Fact]
        public void PageUpAndDown_MoveAPageOrToTheEnds()
        {
            DataGridView DGV = Grid(30);
            DGV.CurrentCell = DGV[0, 12];
            DataOperation.FormOperate_DGV_Page_Down(DGV, 10);
            Assert.Equal(22, Row(DGV));
            DataOperation.FormOperate_DGV_Page_Down(DGV, 10);
            Assert.Equal(29, Row(DGV));
            DataOperation.FormOperate_DGV_Page_Down(DGV, 10);
            Assert.Equal(29, Row(DGV));
            DataOperation.FormOperate_DGV_Page_Up(DGV, 10);
            Assert.Equal(19, Row(DGV));
            DGV.CurrentCell = DGV[0, 7];
            DataOperation.FormOperate_DGV_Page_Up(DGV, 10);
            Assert.Equal(0, Row(DGV));
            DataOperation.FormOperate_DGV_Page_Up(DGV, 10);
            Assert.Equal(0, Row(DGV));
        }

        [DllImport("user32.dll")]
        private static extern short GetAsyncKeyState(int vKey);

        [Fact]
        public void CtrlKey_PressAndRelease()
        {
            DataOperation.Keys_Ctrl_Down();
            Assert.Equal(unchecked((short)0x8000), GetAsyncKeyState(DataOperation.vbKeyControl));
            DataOperation.Keys_Ctrl_Up();
            Assert.Equal(0, GetAsyncKeyState(DataOperation.vbKeyControl));
        }
    }
}
