/*
 * Drives the form's input dialogs: the hex offset entered from a button, a menu item or Ctrl+P,
 * and the values typed in after a double-click on the register or memory grids. Each step runs
 * inside Modal.Run with a callback, Answer or Modal.Choose, that fills the dialog that opens and
 * presses one of its buttons. Double-clicks and key presses are raised through protected On
 * methods by reflection. Cell then reads back the value a test checks.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TALTEVO.Tests
{
    public class DialogTests
    {
        main form;

        /// <summary>
        /// Casts the first match found anywhere in the form; a missing name throws at [0] and a
        /// wrong type throws at the cast.
        /// </summary>
        T Find<T>(string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        void Open()
        {
            form = new main();
            form.Show();
        }

        // Types v into the dialog's textBox1 and presses 确定 (or the given button).
        static Action<Form> Answer(string v, string button = "确定") => d =>
        {
            // The text is set before the press so the dialog has it when closed; in every test
            // here, pressing 取消 instead leaves the form's value untouched.
            d.Controls.Find("textBox1", true)[0].Text = v;
            Modal.Press(d, button);
        };

        /// <summary>
        /// Calls the named protected raiser declared on type, firing the event as a user's action
        /// would.
        /// </summary>
        static void Raise(object target, Type type, string method, EventArgs e) =>
            type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { e });

        /// <summary>
        /// Column 1 is passed with every double-click; only the grid and row change.
        /// </summary>
        void DoubleClick(string grid, int row, Action<Form> answer) =>
            Modal.Run(() => Raise(Find<DataGridView>(grid), typeof(DataGridView), "OnCellContentDoubleClick", new DataGridViewCellEventArgs(1, row)), answer);

        /// <summary>
        /// dataGridView1 keeps the checked value in column 1, the memory grids in column 2.
        /// </summary>
        string Cell(string grid, int row) => Find<DataGridView>(grid).Rows[row].Cells[grid == "dataGridView1" ? 1 : 2].Value.ToString();

        [Fact]
        public void OffsetFromButtonMenuAndCtrlPSetsLabelAndPc()
        {
            if (Host.Relaunch(this)) return;
            Open();
            Label label4 = Find<Label>("label4");
            // All three routes read the answer as hex, drop a 0x prefix of either case, and show
            // the digits as typed, so 0X1a0 appears as 0x1a0.
            Modal.Run(() => Find<Button>("button5").PerformClick(), Answer("100"));
            Assert.Equal("当前偏移:0x100", label4.Text);
            Modal.Run(() => ((ToolStripMenuItem)form.MainMenuStrip.Items["调试ToolStripMenuItem"]).DropDownItems["偏移地址ToolStripMenuItem"].PerformClick(), Answer("0X1a0"));
            Assert.Equal("当前偏移:0x1a0", label4.Text);
            Modal.Run(() => Raise(form, typeof(Control), "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.P)), Answer("fff"));
            Assert.Equal("当前偏移:0xfff", label4.Text);
            Modal.Run(() => Find<Button>("button5").PerformClick(), Answer("200", "取消"));
            Assert.Equal("当前偏移:0xfff", label4.Text);
            // button5 sets the PC without redrawing; the radix change redraws the grid.
            Find<RadioButton>("radioButton7").Checked = true;
            // Row 10 holds 0xfff, shown as the five-digit decimal 04095 once radioButton7 switches
            // the radix.
            Assert.Equal("04095", Cell("dataGridView1", 10));
        }

        [Fact]
        public void RegisterDoubleClickSetsGridAndCancelKeepsIt()
        {
            if (Host.Relaunch(this)) return;
            Open();
            // 1234 is read as hex and shown as 0x1234.
            DoubleClick("dataGridView1", 0, Answer("1234"));
            Assert.Equal("0x1234", Cell("dataGridView1", 0));
            // psr keeps c, ov, z and cf; bit 3 is not stored.
            DoubleClick("dataGridView1", 14, Answer("0x1F"));
            // 0x1F is 0b11111; dropping bit 3 (0x08) leaves 0x17.
            Assert.Equal("0x0017", Cell("dataGridView1", 14));
            DoubleClick("dataGridView1", 1, Answer("5555", "取消"));
            Assert.Equal("0x0000", Cell("dataGridView1", 1));
        }

        [Fact]
        public void MemoryDoubleClickSetsBothBytesOfTheWord()
        {
            if (Host.Relaunch(this)) return;
            string c = Path.GetTempPath() + Guid.NewGuid() + ".c";
            File.WriteAllText(c, "volatile u8 xdata A_L _at_ 0x4002;\nvolatile u8 xdata A_H _at_ 0x4003;\n" +
                "volatile u8 xdata B_L _at_ 0x5004;\nvolatile u8 xdata B_H _at_ 0x5005;\n");
            Open();
            // Loading the .c file fills both grids, and the second cell is the low address byte
            // halved: 0x02/2 = 0x01 and 0x04/2 = 0x02.
            Modal.Run(() => Find<Button>("button29").PerformClick(), d => Modal.Choose(d, c));
            Assert.Equal("0x01", Find<DataGridView>("dataGridView2").Rows[0].Cells[1].Value);
            Assert.Equal("0x02", Find<DataGridView>("dataGridView3").Rows[0].Cells[1].Value);
            // Four digits: the first two go to the odd (_H) row, whichever row was clicked.
            string shown = null;
            // The dialog's label1 names the clicked register and shows its 0x01 cell; the text is
            // captured before the answer closes the dialog.
            DoubleClick("dataGridView2", 0, d => { shown = d.Controls.Find("label1", true)[0].Text; Answer("12ab")(d); });
            Assert.Contains("A_L", shown);
            Assert.Contains("0x01", shown);
            // 12ab puts AB in the _L row and 12 in the _H row, both shown in upper case.
            Assert.Equal(new[] { "0xAB", "0x12" }, new[] { Cell("dataGridView2", 0), Cell("dataGridView2", 1) });
            DoubleClick("dataGridView3", 1, Answer("5678"));
            Assert.Equal(new[] { "0x78", "0x56" }, new[] { Cell("dataGridView3", 0), Cell("dataGridView3", 1) });
            // Two digits change the clicked byte only.
            DoubleClick("dataGridView2", 1, Answer("cd"));
            Assert.Equal(new[] { "0xAB", "0xCD" }, new[] { Cell("dataGridView2", 0), Cell("dataGridView2", 1) });
            DoubleClick("dataGridView3", 0, Answer("9999", "取消"));
            Assert.Equal(new[] { "0x78", "0x56" }, new[] { Cell("dataGridView3", 0), Cell("dataGridView3", 1) });
            File.Delete(c);
        }
    }
}
