/*
 * Drives the main form through its buttons, menus and keys, then checks the files, editor text,
 * colours, grids and message lists that result. Each test first lets Host.Relaunch decide whether
 * to go on. Show then builds a fresh form and a folder under a new GUID, so tests share no files.
 * Click presses a button inside Modal.Run, passing an optional callback along, and the tests
 * compare the returned strings with the expected dialog texts. Step, Reg and Column read the
 * register and memory grids, so the effect of each instruction can be checked value by value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace TALTEVO.Tests
{
    public class IdeTests
    {
        /// <summary>
        /// Variable declarations for the variable table: four at 0x4000-0x4003, NOAT with no _at_
        /// address, and two at 0x5004-0x5005. The variable-table test shows the first four landing
        /// in dataGridView2, the last two in dataGridView3, and NOAT in neither.
        /// </summary>
        const string Vars = "volatile u8 xdata VA_L _at_ 0x4000;\nvolatile u8 xdata VA_H _at_ 0x4001;\nvolatile u8 xdata VB_L _at_ 0x4002;\n"
            + "volatile u8 xdata VB_H _at_ 0x4003;\nvolatile u8 xdata NOAT;\nvolatile u8 xdata VC_L _at_ 0x5004;\nvolatile u8 xdata VC_H _at_ 0x5005;\n";
        main form;
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own GUID-named folder.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Searches all child levels and takes the first match. A missing name indexes an empty
        /// array and throws, and a wrong type fails the cast.
        /// </summary>
        T C<T>(string name) where T : Control => (T)form.Controls.Find(name, true)[0];
        RichTextBox Editor => C<RichTextBox>("richTextBox2");
        string Text(string name) => C<Control>(name).Text;
        string F(string name) => Path.Combine(dir, name);
        string Write(string name, string text) { File.WriteAllText(F(name), text); return F(name); }
        /// <summary>
        /// The button press runs inside Modal.Run, with answer handed over alongside it; the
        /// returned list is what the tests compare with expected message texts.
        /// </summary>
        List<string> Click(string button, Action<Form> answer = null) => Modal.Run(() => C<Button>(button).PerformClick(), answer);
        /// <summary>
        /// Overload for file dialogs: the answer is Modal.Choose with the given path, as Open and
        /// the variable-table button use it.
        /// </summary>
        List<string> Click(string button, string path) => Click(button, f => Modal.Choose(f, path));
        /// <summary>
        /// Each cell's Value is cast to string, so empty cells come back as null, as the
        /// variable-table expectations show.
        /// </summary>
        string[] Column(string grid, int col) => C<DataGridView>(grid).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[col].Value).ToArray();
        /// <summary>
        /// Finds the row whose column 0 holds the name and returns its column 1. An unknown name
        /// gives index -1 and throws.
        /// </summary>
        string Reg(string name) => Column("dataGridView1", 1)[Array.IndexOf(Column("dataGridView1", 0), name)];
        /// <summary>
        /// All register values joined by single spaces in grid order, compared as one string by the
        /// start and run tests.
        /// </summary>
        string Regs => string.Join(" ", Column("dataGridView1", 1));
        // Each step highlights the listing line of the PC that the register grid shows.
        void Step(int n)
        {
            for (int i = 0; i < n; i++)
            {
                Assert.Empty(Click("button11"));
                // Substring(2) drops the 0x, so pc 0x0001 must match a selected listing line
                // beginning with "0001 ".
                Assert.StartsWith(Reg("pc").Substring(2) + " ", Editor.SelectedText);
            }
        }

        void Show()
        {
            Directory.CreateDirectory(dir);
            // form must be built here before any helper searches form.Controls.
            form = new main();
            form.Show();
            C<TabControl>("tabControl1").SelectedIndex = 0;
        }

        string Open(string name, string text)
        {
            // Writes the file, then picks it through button3's file dialog. label22 holding the
            // full path confirms that the open took effect.
            Click("button3", Write(name, text));
            Assert.Equal(F(name), Text("label22"));
            return F(name);
        }

        [Fact]
        public void NewFileReplacesChosenFileAndFirstSaveWritesWithoutAsking()
        {
            // When Relaunch returns true, this run does nothing more; every test in both classes
            // begins this way.
            if (Host.Relaunch(this)) return;
            Show();
            string p = Write("n.asm", "old");
            Editor.Text = "stale";
            // The timer presses OK on whichever form is last open 100 ms later, so a second dialog
            // raised while choosing the existing path is answered too. Only "Save As" is reported.
            Assert.Equal(new[] { "Save As" }, Click("button1", f =>
            {
                var t = new Timer { Interval = 100 };
                t.Tick += (s, e) => { t.Dispose(); Modal.Press(Application.OpenForms.Cast<Form>().Last(), "OK"); };
                t.Start();
                Modal.Choose(f, p);
            }));
            Assert.Equal(p, Text("label22"));
            Assert.Equal("", Editor.Text);
            // After the new-file step, the chosen path names the file, the stale editor text is
            // gone, and the old n.asm no longer exists.
            Assert.False(File.Exists(p));
            // The byte check below shows that index 1 makes the save write UTF-32 with its
            // preamble.
            C<ComboBox>("comboBox15").SelectedIndex = 1;
            Editor.Text = "nop\n";
            // The first save of a new file writes without asking and shows only its completion
            // message.
            Assert.Equal(new[] { "新建完成" }, Click("button2"));
            Assert.Equal(Encoding.UTF32.GetPreamble().Concat(Encoding.UTF32.GetBytes("nop\n")), File.ReadAllBytes(p));
        }

        [Fact]
        public void OpenShowsSourceAndSaveAsksBeforeRewritingChangedFile()
        {
            if (Host.Relaunch(this)) return;
            Show();
            string p = Open("o.asm", "nop\nret\n");
            Assert.Equal("nop\nret\n", Editor.Text);
            Assert.Contains("打开文件 " + p + "成功", Text("richTextBox13"));
            // Saving unchanged text raises no dialog.
            Assert.Empty(Click("button2"));
            Editor.Text = "stop\n";
            string ask = "是否将更改的内容,保存到文件" + p + " 中";
            // Answering No to the overwrite question leaves the file as it was.
            Assert.Equal(new[] { ask }, Click("button2", f => Modal.Press(f, "No")));
            Assert.Equal("nop\nret\n", File.ReadAllText(p));
            // The callback presses Yes only on the form captioned 提示, so the completion message
            // passes unanswered, and the file then holds the edited text.
            Assert.Equal(new[] { ask, "更改完成" }, Click("button2", f => { if (f.Text == "提示") Modal.Press(f, "Yes"); }));
            Assert.Equal("stop\n", File.ReadAllText(p));
        }

        [Fact]
        public void EncodingChoiceRereadsTheSource()
        {
            if (Host.Relaunch(this)) return;
            Show();
            string src = "; 注释 ü\nnop\n";
            Open("u.asm", src);
            var box = C<ComboBox>("comboBox15");
            // Rereading with index 1, the encoding the UTF-32 save used, garbles the multibyte
            // comment. Index 3 reads it back intact and also drops the unsaved edit.
            box.SelectedIndex = 1;
            Assert.DoesNotContain("注释", Editor.Text);
            Editor.Text = "edited";
            box.SelectedIndex = 3;
            Assert.Equal(src, Editor.Text);
        }

        [Fact]
        public void AssembleWritesOutputsBesideSourceChecksCallsAndMarksErrorLine()
        {
            if (Host.Relaunch(this)) return;
            Show();
            Open("p.asm", "#define V 0x34\nstart:\n  movl r1,#V\ncal sub\n  jmp start\nsub:\n  ret\n");
            Assert.Empty(Click("button7"));
            // Outputs go beside the source under its base name as .hex, .disas, .bin and .cpp, and
            // no a.hex appears in the startup folder. The #define puts 0x34 into movl.
            Assert.Equal(new[] { "41A1", "0803", "1000", "0058", "0048" }, File.ReadAllLines(F("p.hex")));
            Assert.Equal(7, File.ReadAllLines(F("p.disas")).Length);
            Assert.True(File.Exists(F("p.bin")) && File.Exists(F("p.cpp")));
            Assert.False(File.Exists(Application.StartupPath + "/a.hex"));

            Open("q.asm", "nop\ncal nowhere\n");
            // An undefined call target stops assembly before any hex is written, and the missing
            // name is left on the clipboard.
            Assert.Equal(new[] { "nowhere 函数没有找到,函数名保存在 剪切板中，可以直接去.ASM中寻找" }, Click("button7"));
            Assert.Equal("nowhere", Clipboard.GetText());
            Assert.False(File.Exists(F("q.hex")));

            Open("r.asm", "mov r0,r1\nbogus r2\nnop\n");
            Assert.Equal("as:error:2 unknown mnemonic 'bogus'", Click("button7").Single().Trim());
            Assert.False(File.Exists(F("r.hex")));
            // "mov r0,r1\n" is 10 characters long, so Select(10, 8) covers "bogus r2", the line
            // the error names, which is red. The first line's nine characters stay black.
            Editor.Select(10, 8);
            Assert.Equal(Color.Red, Editor.SelectionColor);
            Editor.Select(0, 9);
            Assert.Equal(Color.Black, Editor.SelectionColor);
        }

        [Fact]
        public void DisassembleRunsAssemblerOnHexOnly()
        {
            if (Host.Relaunch(this)) return;
            Show();
            Open("d.hex", "41A1\n0048\n");
            // Assembling a .hex source is refused with a message.
            Assert.Equal(new[] { "这不是ASM文件，请选择ASM文件进行编译" }, Click("button7"));
            // Disassembly succeeds silently: the editor keeps the hex source, and the log names
            // the file.
            Assert.Empty(Click("button9"));
            Assert.Equal("41A1\n0048\n", Editor.Text);
            Assert.Contains(F("d.hex") + " has been disassembly successfully !", Text("richTextBox13"));
            Open("e.hex", "41A1\nzz\n");
            // A word that is not hex fails with the number of its line.
            Assert.Equal("as:error:2 bad hex word 'zz'", Click("button9").Single().Trim());
            Open("e.asm", "nop\n");
            Assert.Equal(new[] { "这不是hex文件，请选择hex文件进行编译" }, Click("button9"));
        }

        [Fact]
        public void StartShowsListingAndFreshRegistersStopRestoresSource()
        {
            if (Host.Relaunch(this)) return;
            Show();
            string src = "  nop\nstart:\n  mov r0,#0x1234\n  jmp start\n";
            Open("s.asm", src);
            Assert.Empty(Click("button7"));
            // A listing that does not fit the hex makes start refuse. Assembling again restores a
            // matching pair, and start then succeeds.
            File.WriteAllText(F("s.disas"), "start 0001\n");
            Assert.Equal(new[] { "Hex文件与DIsas文件不匹配!" }, Click("button8"));
            Assert.Empty(Click("button7"));
            Assert.Empty(Click("button8"));
            string[] disas = File.ReadAllLines(F("s.disas"));
            // Start replaces the editor text with the .disas lines, each ending in \n, and selects
            // disas[1], the entry at address 0000.
            Assert.Equal(string.Concat(disas.Select(l => l + "\n")), Editor.Text);
            Assert.StartsWith("0000 ", disas[1]);
            Assert.Equal(disas[1], Editor.SelectedText);
            Step(4);
            Assert.Equal("0x0001", Reg("pc"));
            Assert.Equal("0x1234", Reg("r0"));
            // Stopping brings the assembly source back into the editor.
            Assert.Empty(Click("button6"));
            Assert.Equal(src, Editor.Text);
            Assert.Empty(Click("button8"));
            // Starting again shows a fresh register set: r0 no longer holds the 0x1234 left by the
            // last run.
            Assert.Equal("0x0000 0x0000 0x0000 0x0000 0x0000 0x0000 0x0000 0x0000 0x0000 0x0000 0x0000 0x0000 0x0001 0x0001 0x0000 0x0004 0x0000 0x0000 0x00", Regs);
        }

        [Fact]
        public void StepRunsOneInstructionWithShiftCarryLoopAndConditionalJump()
        {
            if (Host.Relaunch(this)) return;
            Show();
            // An arithmetic shift of 0x8005 by 1 keeps the sign bit and pushes the low 1 out,
            // giving 0xC002 with psr 0x0001.
            Open("t.asm", "  mov r3,#0x8005\n  ashr r3,#1\n  mov r0,#2\n  mov loop,r0\n  loop\n  inc r1\n  eq r1,r0\n  jcf done\n  inc r7\ndone:\n  stop\n");
            // Start is pressed here with no separate assemble click and reports nothing.
            Assert.Empty(Click("button8"));
            Step(3);
            Assert.Equal("0xC002", Reg("r3"));
            Assert.Equal("0x0001", Reg("psr"));
            Step(3);
            Assert.Equal("0x0002", Reg("loop"));
            Step(2);
            Assert.Equal("0x0001", Reg("r1"));
            Assert.Equal("0x0007", Reg("pc"));
            Step(1);
            Assert.Equal("0x0002", Reg("r1"));
            Assert.Equal("0x0008", Reg("pc"));
            // On the second pass, eq r1,r0 finds both registers equal and psr becomes 0x0011. Two
            // more steps take jcf to done at 0x000B, skipping inc r7.
            Step(1);
            Assert.Equal("0x0011", Reg("psr"));
            Step(2);
            Assert.Equal("0x000B", Reg("pc"));
            Assert.Equal("0x0000", Reg("r7"));
        }

        [Fact]
        public void RunWithOffsetStopsAtStopAndUpdatesRegistersFlagsAndMemoryThenClears()
        {
            if (Host.Relaunch(this)) return;
            Show();
            // Loading the variable table first gives the X and Y grids rows that the run can fill.
            Click("button29", Write("v.c", Vars));
            Open("r.asm", "#define N 3\n  mov r0,#N\n  mov loop,r0\n  mov r1,#1\n  mov lir,r1\n  loop\n  inc r2\n  mov r4,#0x4000\n  mov r5,#0x3000\n"
                + "  mac r4,r5\n  nop\n  jmp over\n  inc r2\nover:\n  lt r1,r0\ncal sub\n  mov dp0,#1\n  mov x[dp0],r6\n  mov dp1,#2\n  mov y[dp1++],r6\n  stop\n"
                + "sub:\n  mov r6,#0x12AB\n  ret\n");
            // button5 opens the offset dialog; 0x10 typed into its textBox1 is then reported by
            // label4.
            Assert.Equal(new[] { "偏移地址" }, Click("button5", f =>
            {
                Modal.All(f).First(c => c.Name == "textBox1").Text = "0x10";
                Modal.Press(f, "确定");
            }));
            Assert.Equal("当前偏移:0x10", Text("label4"));
            Assert.Empty(Click("button7"));
            // The stand-in has no parallel forms: the nop becomes lmacn r4,r5 with X/Y post-increment loads.
            string[] hex = File.ReadAllLines(F("r.hex"));
            // The program's only 0000 word is the nop, and it is rewritten before start.
            Assert.Single(hex, "0000");
            File.WriteAllLines(F("r.hex"), hex.Select(w => w == "0000" ? "F565" : w));
            Assert.Empty(Click("button8"));
            string first = File.ReadAllLines(F("r.disas"))[2];
            Assert.StartsWith("0010 ", first);
            Assert.Equal(first, Editor.SelectedText);
            Assert.Equal(new[] { "完成" }, Click("button10"));
            Assert.Equal("0x0003 0x0001 0x0003 0x0000 0x0000 0x0000 0x12AB 0x0000 0x0001 0x0003 0x0026 0x0022 0x0003 0x0001 0x0010 0x0004 0x0000 0x0C00 0x00", Regs);
            // Column 1 holds word indices. dp0 = 1 selects VB, so 0x12AB lands low byte first in
            // VB_L and VB_H, and dp1 = 2 selects VC in the Y grid.
            Assert.Equal(new[] { "0x00", "0x00", "0xab", "0x12" }, Column("dataGridView2", 2));
            Assert.Equal(new[] { "0xab", "0x12" }, Column("dataGridView3", 2));
            // button12 zeroes only the X grid's values; button13 then zeroes the Y grid's.
            Click("button12");
            Assert.Equal(new[] { "0x00", "0x00", "0x00", "0x00" }, Column("dataGridView2", 2));
            Assert.Equal(new[] { "0xab", "0x12" }, Column("dataGridView3", 2));
            Click("button13");
            Assert.Equal(new[] { "0x00", "0x00" }, Column("dataGridView3", 2));
            // Signed division of 0x8000:0x0000 by -1 keeps the quotient's low 32 bits.
            Open("d.asm", "  mov r0,#6\n  mov pmr,r0\n  mov r1,#0x8000\n  clr r2\n  mov r3,#0xFFFF\n  div r3,r1,r2\n  stop\n");
            Assert.Empty(Click("button8"));
            Assert.Equal(new[] { "完成" }, Click("button10"));
            Assert.Equal("0x8000 0x0000 0x0000", Reg("r1") + " " + Reg("r2") + " " + Reg("r3"));
        }

        [Fact]
        public void RadixSwitchRedrawsRegistersAndStepInBinaryFallsBackToHex()
        {
            if (Host.Relaunch(this)) return;
            Show();
            Open("x.asm", "  mov r0,#0x1234\n  mov r0,r1\n");
            Assert.Empty(Click("button8"));
            Step(2);
            // In radioButton7's radix, 0x1234 appears as 04660, five digits. pmr 4 appears as
            // 00004, and a2 gets three digits.
            C<RadioButton>("radioButton7").Checked = true;
            Assert.Equal("04660", Reg("r0"));
            Assert.Equal("00004", Reg("pmr"));
            Assert.Equal("000", Reg("a2"));
            // In binary, r0 shows 32 digits and a2 shows 16.
            C<RadioButton>("radioButton6").Checked = true;
            Assert.Equal("00000000000000000001001000110100", Reg("r0"));
            Assert.Equal("0000000000000000", Reg("a2"));
            // Stepping in binary brings up the prompt instead, switches back to radioButton5, and
            // the grid returns to hex values.
            Assert.Equal(new[] { "请改成16进制显示，10进制在完成后显示，或者请先点击 ‘启动仿真’ 按钮" }, Click("button11"));
            Assert.True(C<RadioButton>("radioButton5").Checked);
            Assert.Equal("0x1234", Reg("r0"));
            Assert.Equal("0x0002", Reg("pc"));
        }

        [Fact]
        public void VariableTableFillsXAndYGridsFromCFile()
        {
            if (Host.Relaunch(this)) return;
            Show();
            string c = Write("v.c", Vars);
            // The same file is chosen twice and the third press gives no answer. The grids still
            // hold one set of rows, and label163 keeps the chosen path.
            Click("button29", c);
            Click("button29", c);
            Click("button29");
            Assert.Equal(c, Text("label163"));
            Assert.Equal(new[] { "VA_L", "VA_H", "VB_L", "VB_H" }, Column("dataGridView2", 0));
            // Each variable pair shows its index only on the low-byte row, and the high-byte rows
            // are null. The 0x5004 pair gets index 0x02 in the Y grid.
            Assert.Equal(new[] { "0x00", null, "0x01", null }, Column("dataGridView2", 1));
            Assert.Equal(new[] { "VC_L", "VC_H" }, Column("dataGridView3", 0));
            Assert.Equal(new[] { "0x02", null }, Column("dataGridView3", 1));
            Assert.Equal(new[] { "0x00", "0x00" }, Column("dataGridView3", 2));
        }

        [Fact]
        public void MenuItemsAndKeysStartTheSameJobs()
        {
            if (Host.Relaunch(this)) return;
            Show();
            string p = Write("k.asm", "  inc r0\n");
            // OnKeyDown is protected, so it is called through reflection to feed keys straight to
            // the form.
            MethodInfo keyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            // Second-level menu items, looked up by Name as the menu text followed by
            // ToolStripMenuItem.
            var items = form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(i => i.DropDownItems.OfType<ToolStripMenuItem>()).ToList();
            // The same sequence runs first with keys, then with menu items, and must give
            // identical results each time.
            foreach (bool menu in new[] { false, true })
            {
                Func<Keys, string, Action<Form>, List<string>> Do = (k, m, a) => Modal.Run(() =>
                {
                    if (menu) items.First(i => i.Name == m + "ToolStripMenuItem").PerformClick();
                    else keyDown.Invoke(form, new object[] { new KeyEventArgs(k) });
                }, a);
                Assert.Equal(new[] { "Save As" }, Do(Keys.Control | Keys.N, "新建", null));
                Do(Keys.Control | Keys.O, "打开", f => Modal.Choose(f, p));
                Assert.Equal(p, Text("label22"));
                // Clearing the editor makes its text differ from the file, so save asks before
                // writing.
                Editor.Text = "";
                Assert.Equal(new[] { "是否将更改的内容,保存到文件" + p + " 中" }, Do(Keys.Control | Keys.S, "保存", null));
                Assert.Equal(new[] { "偏移地址" }, Do(Keys.Control | Keys.P, "偏移地址", null));
                Assert.Empty(Do(Keys.F7, "汇编", null));
                Assert.Contains(p + " has been assembly successfully !", Text("richTextBox13"));
                // k.asm is not a hex file, so disassembly is refused.
                Assert.Equal(new[] { "这不是hex文件，请选择hex文件进行编译" }, Do(Keys.F4, "反汇编F7", null));
                Assert.Empty(Do(Keys.F8, "启动仿真", null));
                Assert.StartsWith("0000 ", Editor.Text);
                Assert.Empty(Do(Keys.F11, "单步调试F9", null));
                Assert.Equal("0x0001", Reg("r0"));
                Assert.Empty(Do(Keys.F9, "退出仿真", null));
                Assert.Equal("  inc r0\n", Editor.Text);
                Assert.Empty(Do(Keys.F8, "启动仿真", null));
                Assert.Equal(new[] { "完成" }, Do(Keys.F5, "全部调试F5", null));
                Assert.Equal("0x0001", Reg("r0"));
            }
        }
    }
}
