/*
 * Checks the form's file tools, which read and rewrite C headers, assembly files and C arrays
 * built from a binary dump, and fill path labels from file and folder pickers. Each test builds
 * the form on one tab page and writes inputs into a fresh temp folder. It then sets the path
 * labels directly or answers the picker through Click's callback, and presses the tool's button.
 * Click returns the messages Modal.Run gathered, compared in order with the expected list, and
 * written files are checked with Has or read back whole. Defines turns a comma list into #define
 * lines so a header holds exactly the names a case needs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TALTEVO.Tests
{
    public class FileToolTests
    {
        main form;

        /// <summary>
        /// Plain lookup by full name; here only Expect maps a leading digit to textBoxN.
        /// </summary>
        Control C(string name) => form.Controls.Find(name, true)[0];

        void Open(int page)
        {
            form = new main();
            form.Show();
            ((TabControl)C("tabControl1")).SelectedIndex = page;
            Application.DoEvents();
        }

        /// <summary>
        /// answer, when given, handles the dialog the click opens, and the returned list holds
        /// whatever Modal.Run gathered while the click ran.
        /// </summary>
        List<string> Click(string button, Action<Form> answer = null) => Modal.Run(() => ((Button)C(button)).PerformClick(), answer);

        static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Checks "name=text" pairs, a bare number meaning textBoxN.</summary>
        void Expect(string pairs)
        {
            // Items are split at spaces and '=', so expected texts hold neither, and "label163="
            // expects an empty label.
            foreach (string[] p in pairs.Split(' ').Select(p => p.Split('=')))
                Assert.Equal(p[1], C(char.IsDigit(p[0][0]) ? "textBox" + p[0] : p[0]).Text);
        }

        /// <summary>
        /// Each wanted line must equal one whole line of the file, trailing spaces included; order
        /// and other lines are ignored.
        /// </summary>
        static void Has(string file, params string[] lines)
        {
            string[] all = File.ReadAllLines(file);
            foreach (string line in lines)
                Assert.Contains(line, all);
        }

        /// <summary>
        /// Names "A,B" with value 0 give "#define A 0\n#define B 0\n"; a name may contain a space,
        /// as Peak voltage does.
        /// </summary>
        static string Defines(string names, string value) => string.Join("\n", names.Split(',').Select(n => "#define " + n + " " + value)) + "\n";

        [Fact]
        public void ReadMotorParaH()
        {
            if (Host.Relaunch(this)) return;
            Open(3);
            // Every define the reader looks for appears once, one with a leading tab, except
            // OVERCURRENTVALUE, whose absence raises the one missing-name message.
            string h = Path.Combine(NewDir(), "MotorPara.h");
            File.WriteAllText(h, "#define PWM_FRE 20000\n#define INITOFFSET_TRANS_OPEN_CLSD_SOURCE 90\n#define SCALING 16384\n\t#define POLESPAIRS 2\n"
                + "#define NOMINAL_SPEED_RPM 1500\n#define MAXIMUM_SPEED_RPM 4000\n"
                + Defines("NORM_RS,NORM_LSDTBASE,NORM_INVKFIBASE,D_ILIMIT_HS,D_ILIMIT_LS,NORM_DELTAT,NORM_CURRENT_CONST,IRP_PERCALC,POTSHIFT", "1")
                + "#define LOCKTIMEINSEC 0.25\n#define OPENLOOPTIMEINSEC 3\n#define SPEED_RSHIFT_FAC 4\n#define MODE_201\n#define current_real (1.5f)\n"
                + "#define ADCEXTREF 0\n#define END_SPEED_RPM 800\n#define DELTA_STARTUP_RAMP 50\n#define SPEEDREFRAMP 2\n#define SPEEDLOOPTIME (0.002f)\n"
                + "#define MULTIPLEPGA4\n#define Peak voltage 36\n#define Peak current 20\n#define Deat time (0.000001f)\n#define RSHUNT (0.005f)\n#define VDD (5.0f)\n");
            // button63's picker puts the chosen path in label374, the file button64 then reads.
            Click("button63", f => Modal.Choose(f, h));
            Assert.Equal(h, C("label374").Text);
            // The missing define produces its own message before the final one.
            Assert.Equal(new[] { "OVERCURRENTVALUE 没有找到\n", "完成" }, Click("button64"));
            // MULTIPLEPGA4 puts 4 in comboBox3 and MODE_201 goes to comboBox4. Values written in
            // parentheses with an f suffix, such as (1.5f), come out as bare numbers.
            Expect("162=20000 139=90 148=0.50 160=2 157=1500 156=4000 149=0.25 150=3 152=4 138=1.5 140=800 141=50 168=2 170=0.002 "
                + "163=36 164=20 166=0.000001 142=0.005 147=5.0 comboBox4=MODE_201 comboBox3=4");
            Assert.True(((RadioButton)C("radioButton21")).Checked);
            // CALC_PLL ran on the values read: 1/20000, 32767·90/180, (2·4000)>>4, ceil(log2(32768/500)),
            // 0.002·20000, 20/32768, and the overcurrent point (int)(2·10·0.005·4/5·32767).
            Expect("165=0.0000500 176=16384 154=500 174=7 173=40 180=0.000610 143=2621");
            // Each missing define is named by the tag that is searched for.
            File.WriteAllText(h, "#define PWM_FRE 20000\n");
            // Only PWM_FRE remains, so every other searched tag gets its own message; the checks
            // cover the long INITOFFSET name and the lower-case current_real.
            List<string> missing = Click("button64");
            Assert.Contains("INITOFFSET_TRANS_OPEN_CLSD_SOURCE 没有找到\n", missing);
            Assert.Contains("current_real 没有找到\n", missing);

            File.WriteAllText(h, "#define SCALING x\n");
            // A SCALING value that is not a number ends the read with one failure message and no
            // missing-name list.
            Assert.Equal(new[] { "获取文件失败" }, Click("button64"));
        }

        [Fact]
        public void WriteMotorParaH()
        {
            if (Host.Relaunch(this)) return;
            Open(3);
            string dir = NewDir(), h = Path.Combine(dir, "MotorPara.h");
            // Every define is present with 0 except LOCKTIME, and the file opens with an indented
            // comment line.
            File.WriteAllText(h, "   // header\n" + Defines("PWM_FRE,INITOFFSET_TRANS_OPEN_CLSD,INITOFFSET_TRANS_OPEN_CLSD_SOURCE,SCALING,POLESPAIRS,NOMINAL_SPEED_RPM,"
                + "MAXIMUM_SPEED_RPM,NORM_RS,NORM_LSDTBASE,NORM_INVKFIBASE,D_ILIMIT_HS,D_ILIMIT_LS,NORM_DELTAT,LOOPTIMEINSEC,LOCKTIMEINSEC,"
                + "OPENLOOPTIMEINSEC,NORM_CURRENT_CONST,SPEED_RSHIFT_FAC,MODE_012,Q_CURRENT_REF_OPENLOOP,current_real,ADCEXTREF,END_SPEED_RPM,"
                + "ENDSPEED_ELECTR,MAXIMUMSPEED_ELECTR,NOMINALSPEED_ELECTR,DELTA_STARTUP_RAMP,SPEEDREFRAMP,SPEEDLOOPTIME,IRP_PERCALC,POTSHIFT,"
                + "END_SPEED,MULTIPLEPGA8,Peak voltage,Peak current,Deat time,RSHUNT,VDD,OVERCURRENTVALUE", "0"));
            // These four inputs are set directly; the rest keep the form's opening values.
            C("textBox148").Text = "0.5";
            ((ComboBox)C("comboBox4")).SelectedIndex = 3;
            ((ComboBox)C("comboBox3")).SelectedIndex = 4;
            ((RadioButton)C("radioButton21")).Checked = true;
            // button65 writes into the file named by label374.
            C("label374").Text = h;
            // Only LOCKTIME is missing, so one message precedes the final one. The indented
            // comment returns without its leading spaces, comboBox4 index 3 gives MODE_120, and
            // comboBox3 index 4 turns MULTIPLEPGA8 into MULTIPLEPGA16. Q_CURRENT_REF_OPENLOOP 3279
            // fits 1 A over the rounded 0.000305 (≈ 3278.7) rather than over 10/32768 (3276.8).
            // ENDSPEED_ELECTR is (500·4)>>3 = 250, and END_SPEED is 500·4·0.0000625·65536·65536/60
            // ≈ 8947848.5, written as 8947849.
            Assert.Equal(new[] { "LOCKTIME 没有找到\n", "完成" }, Click("button65"));
            // Defaults: PWM 16000, 4 pole pairs, shift 3, END_SPEED_RPM 500, current 1 A, 10 A peak (180 = 0.000305).
            Has(h, "// header", "#define PWM_FRE 16000", "#define SCALING 16384", "#define MODE_120   //换相方式",
                "#define LOOPTIMEINSEC (0.0000625f)         // PWM Period = 1.0 / PWMFREQUENCY",
                "#define Q_CURRENT_REF_OPENLOOP 3279 //current_real/NORM_CURRENT_CONST", "#define ADCEXTREF 0",
                "#define ENDSPEED_ELECTR 250 //((END_SPEED_RPM*POLESPAIRS)>>SPEED_RSHIFT_FAC)",
                "#define END_SPEED 8947849//((END_SPEED_RPM * POLESPAIRS * LOOPTIMEINSEC * 65536*65536 / 60.0)) ",
                "#define MULTIPLEPGA16    //ADC放大倍数 16 ", "#define Deat time (0.000002f) //Deat time ");

            // A file not named MotorPara.h is refused with a message.
            string other = Path.Combine(dir, "Other.h");
            File.WriteAllText(other, "");
            C("label374").Text = other;
            Assert.Equal(new[] { "请选择 MotorPara.h文件" }, Click("button65"));
        }

        [Fact]
        public void BiquadEightFieldsFromClipboard()
        {
            if (Host.Relaunch(this)) return;
            Open(2);
            string asm = Path.Combine(NewDir(), "f.asm");
            // Eight defines set to 0, plus one code line that must survive the rewrite.
            string text = Defines("BA1,BA2,BA3,BB1,BB2,BB3,HBA1N,HBA1P", "0") + "  mov r0,r1\n";
            File.WriteAllText(asm, text);
            C("label162").Text = asm;
            Clipboard.SetText("1\t2\t3\t4\t5\t6\t7\t8");
            Assert.Equal(new[] { "完成" }, Click("button27"));
            // The clipboard text is shown unchanged in textBox67.
            Assert.Equal("1\t2\t3\t4\t5\t6\t7\t8", C("textBox67").Text);
            // The first two fields go to HBA1P and HBA1N, the other six to BA1 through BB3 in
            // order, and the code line stays.
            Has(asm, "#define HBA1P 1", "#define HBA1N 2", "#define BA1 3", "#define BA2 4", "#define BA3 5", "#define BB1 6", "#define BB2 7", "#define BB3 8", "mov r0,r1");

            File.WriteAllText(asm, text);
            Clipboard.SetText("1\t2");
            // Two fields instead of eight raise a message, and the file stays as it was, byte for
            // byte.
            Assert.Equal(new[] { "拷贝的值有误，请重新拷贝" }, Click("button27"));
            Assert.Equal(text, File.ReadAllText(asm));
        }

        [Fact]
        public void BiquadSixteenFieldsReportsTheMissingName()
        {
            if (Host.Relaunch(this)) return;
            Open(2);
            string asm = Path.Combine(NewDir(), "f.asm");
            C("label162").Text = asm;
            string[] names = "LA11,LA12,LA13,LA21,LA22,LA23,LB11,LB12,LB13,LB21,LB22,LB23,HLA11P,HLA11N,HLA21P,HLA21N".Split(',');
            // Sixteen values from 10 to 25, in the order of names.
            Clipboard.SetText(string.Join("\t", Enumerable.Range(10, 16)));
            foreach (string missing in new[] { "HLA11P", "HLA21N", "HLA21P" })
            {
                // Each run leaves out one of the three names and expects that name, with a " \r\n"
                // tail, as the only message.
                File.WriteAllText(asm, Defines(string.Join(",", names.Where(n => n != missing)), "0"));
                Assert.Equal(new[] { missing + " 没有定义，标准格式  #define " + missing + " \r\n" }, Click("button28"));
                // The other fifteen names still get their values, 10 plus their place in the list;
                // lines with the missing name followed by a space are left out of the check.
                Has(asm, names.Select((n, i) => "#define " + n + " " + (10 + i)).Where(l => !l.Contains(missing + " ")).ToArray());
            }
        }

        [Fact]
        public void SineSettings()
        {
            if (Host.Relaunch(this)) return;
            Open(2);
            string asm = Path.Combine(NewDir(), "s.asm");
            // sinRang, Fsin, PWM_FREQ and deltaTime describe the first sine; the five names ending
            // in 1 describe the second and start at 0.
            File.WriteAllText(asm, "#define sinRang 16384\n#define Fsin 50\n#define PWM_FREQ 10000\n#define deltaTime 3\n" + Defines("deltaTime1,Fsin1,PWM_FREQ1,sinRang1,deltaStep1", "0"));
            C("label162").Text = asm;
            // button34 reads the first sine into textBox11 to textBox14 without a message, and the
            // amplitude 16384 reads back as 0.500.
            Assert.Empty(Click("button34"));
            Expect("13=0.500 11=50 12=10000 14=3");
            C("textBox75").Text = "5";
            C("textBox76").Text = "0.5";
            C("textBox77").Text = "8000";
            C("textBox78").Text = "100";
            // button37 writes the second sine from textBox75 to textBox78, and sinRang keeps
            // 16384.
            Assert.Equal(new[] { "完成" }, Click("button37"));
            // PWM_FREQ1 from textBox77, not sine-0's textBox12; round(0.5·32767) = 16384, round(65536/8000·100) = 819.
            Has(asm, "#define sinRang 16384", "#define deltaTime1     5     //生成COS之后多久生成 SIN", "#define Fsin1          100     //sin 的频率",
                "#define PWM_FREQ1      8000     //采样的频率", "#define sinRang1       16384     //sin的幅度", "#define deltaStep1     819     //每个周期角度增加的值");
            foreach (string n in new[] { "75", "76", "77", "78" })
                C("textBox" + n).Text = "";
            // With the boxes emptied, button36 reads the second sine back; the amplitude now shows
            // two decimals, 0.50.
            Assert.Empty(Click("button36"));
            Expect("76=0.50 78=100 77=8000 75=5");

            string text = File.ReadAllText(asm);
            C("textBox76").Text = "x";
            // A non-number amplitude raises a message and leaves the file unchanged.
            Assert.Equal(new[] { "拷贝失败，请查看路径和数据" }, Click("button37"));
            Assert.Equal(text, File.ReadAllText(asm));
        }

        [Fact]
        public void BinToIncludeTwoArraysWithPickers()
        {
            if (Host.Relaunch(this)) return;
            Open(2);
            string dir = NewDir(), bin = Path.Combine(dir, "code.bin"), c = Path.Combine(dir, "code.c"), h = Path.Combine(dir, "code.h");
            // 514 words, one "0xNNNN," per line, two more than the 0x200 = 512 that fit the first
            // array.
            string[] words = Enumerable.Range(0, 514).Select(i => "0x" + i.ToString("X4") + ",").ToArray();
            File.WriteAllLines(bin, words);
            // The .c file holds two placeholder arrays and a trailing line, and the header
            // declares both sizes.
            File.WriteAllText(c, "#include \"code.h\"\nu16 code FOC_CODE1[0x200] =\n{\n0x0000,\n};\nu16 code FOC_CODE2[0x1] =\n{\n0x0000\n};\nint x;\n");
            File.WriteAllText(h, "extern u16 code FOC_CODE1[0x200];\nextern u16 code FOC_CODE2[0x1];\n");
            // Each picker stores its choice in its own label: button15 the .bin, button16 the .c
            // and button19 the header.
            Click("button15", f => Modal.Choose(f, bin));
            Click("button16", f => Modal.Choose(f, c));
            Click("button19", f => Modal.Choose(f, h));
            Expect("label20=" + bin + " label21=" + c + " label104=" + h);
            ((RadioButton)C("radioButton9")).Checked = true;
            // radioButton9 is checked before this click, and the output below is two arrays.
            Assert.Equal(new[] { "完成" }, Click("button14"));
            var expected = new List<string> { "#include \"code.h\"", "u16 code FOC_CODE1[0x200] =", "{" };
            expected.AddRange(words.Take(511));
            // FOC_CODE1 takes the first 512 words, and its last word, 0x01FF, loses its comma and
            // gains a space. FOC_CODE2 takes the remaining two with their commas and is resized to
            // 0x2. The line after the arrays is kept.
            expected.AddRange(new[] { "0x01FF ", "};", "u16 code FOC_CODE2[0x2] =", "{", words[512], words[513], "};", "int x;" });
            Assert.Equal(expected, File.ReadAllLines(c));
            // Only the changed declaration gains a trailing space; FOC_CODE1's line matches
            // without one.
            Has(h, "extern u16 code FOC_CODE1[0x200];", "extern u16 code FOC_CODE2[0x2]; ");

            File.WriteAllLines(bin, words.Take(512));
            // With exactly 512 words no second array is needed, and the tool says so.
            Assert.Equal(new[] { "BIN文件长度小于等于 512，不需要数组FOC_CODE2" }, Click("button14"));
            File.WriteAllText(h, "extern u16 code FOC_CODE1[0x200];\n");
            // A header declaring one array stops the two-array mode with a count message.
            Assert.Equal(new[] { "只找到 1个FOC_CODE数组,请确认数据保存方式" }, Click("button14"));
        }

        [Fact]
        public void BinToIncludeOneArrayUpdatesHeaderDefines()
        {
            if (Host.Relaunch(this)) return;
            Open(2);
            string dir = NewDir(), bin = Path.Combine(dir, "fw.bin"), c = Path.Combine(dir, "fw.c"), h = Path.Combine(dir, "fw.h"), disas = Path.Combine(dir, "fw.disas");
            // CRLF line ends in the .c and header files.
            string cText = "u16 code FOC_CODE0[0x10] =\r\n{\r\n0x0000\r\n};\r\n";
            File.WriteAllText(c, cText);
            File.WriteAllText(h, "extern u16 code FOC_CODE0[0x10];\r\nextern u16 code FOC_CODE1[0x10];\r\n");
            // 513 words and two declared arrays, for the two refusals that follow.
            File.WriteAllLines(bin, Enumerable.Repeat("0x0000,", 513));
            File.WriteAllText(disas, "FUNC_A 0012\n0000 41A0 movl r0,#0x34\n0001 0001 nop\n0002 0002 nop\n");
            C("label20").Text = bin;
            C("label21").Text = c;
            // Before a one-array mode is picked, the header's two arrays stop the tool with a
            // message.
            Assert.Equal(new[] { "找到2个FOC_CODE数组,请确认数据保存方式" }, Click("button14"));
            ((RadioButton)C("radioButton10")).Checked = true;
            // In radioButton10's mode 513 words exceed 512, and the .c file is left exactly as
            // written.
            Assert.Equal(new[] { "BIN文件超过 512" }, Click("button14"));
            Assert.Equal(cText, File.ReadAllText(c));

            File.WriteAllText(bin, "0x41A0,\n0x0001,\n0x0002\n");
            // The header now carries defines for the tool to update: the code length, the address
            // offset and one define per function name. FUNC_A is present in the .disas file and
            // MISSING is not.
            File.WriteAllText(h, "extern u16 code FOC_CODE0[0x10];\r\n#define CODE_LENGTH 16\r\n  #define addressOffset 0\r\n#define FUNC_A 0x0000\r\n#define MISSING 0x0000\r\n");
            ((RadioButton)C("radioButton8")).Checked = true;
            ((CheckBox)C("checkBox7")).Checked = true;
            // With radioButton8 and checkBox7 on, the header defines are rewritten, and
            // addressOffset takes label4's 0x10.
            C("label4").Text = "当前偏移:0x10";
            // The .disas file is looked up beside the .bin with the same base name, as the message
            // shows; MISSING is not found and keeps 0x0000.
            Assert.Equal(new[] { "函数名 MISSING 没有在" + disas + "中找到", "完成" }, Click("button14"));
            // The array is resized to the 3 words read, and the last word keeps no comma.
            Assert.Equal(new[] { "u16 code FOC_CODE0[0x3] =", "{", "0x41A0,", "0x0001,", "0x0002", "};" }, File.ReadAllLines(c));
            // FUNC_A takes the 0012 that follows its name in the .disas file, written as 0x0012.
            Has(h, "extern u16 code FOC_CODE0[0x3]; ", "#define CODE_LENGTH 3 ", "#define addressOffset 0x10 ", "#define FUNC_A 0x0012 ", "#define MISSING 0x0000");

            // a code array named without a number, in both one-array modes
            foreach (string mode in new[] { "radioButton8", "radioButton10" })
            {
                // FOC_CODE0 becomes FOC_CODE, so the array name has no digit after CODE.
                File.WriteAllText(c, cText.Replace("CODE0", "CODE"));
                File.WriteAllText(h, "extern u16 code FOC_CODE[0x10];\r\n");
                ((RadioButton)C(mode)).Checked = true;
                Assert.Equal(new[] { "完成" }, Click("button14"));
                Assert.Equal(new[] { "u16 code FOC_CODE[0x3] =", "{", "0x41A0,", "0x0001,", "0x0002", "};" }, File.ReadAllLines(c));
                Has(h, "extern u16 code FOC_CODE[0x3]; ");
            }
        }

        /// <summary>Answers Mono's folder browser as a user does: opens the tree down to dir, selects it, presses OK.</summary>
        static void PickFolder(Form dialog, string dir)
        {
            // The first TreeView anywhere in the dialog is taken as the folder tree.
            var tree = (TreeView)Modal.All(dialog).First(c => c is TreeView);
            // The target path is split on '/', so the walk expects a '/'-separated path.
            string[] parts = dir.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            TreeNode node = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "My Computer");
            node.Expand();
            // Each node under My Computer is expanded before its children are searched. The first
            // one whose children include the path's first folder becomes the starting point.
            node = node.Nodes.Cast<TreeNode>().First(n => { n.Expand(); return n.Nodes.Cast<TreeNode>().Any(m => m.Text == parts[0]); });
            // Each part is then matched by exact text below the current node, which is expanded
            // first.
            foreach (string part in parts)
            {
                node.Expand();
                node = node.Nodes.Cast<TreeNode>().First(n => n.Text == part);
            }
            tree.SelectedNode = node;
            // OK is pressed only after the node is selected, so the dialog returns that folder.
            Modal.Press(dialog, "OK");
        }

        [Fact]
        public void ProjectFolderPicked()
        {
            if (Host.Relaunch(this)) return;
            Open(2);
            string dir = NewDir();
            foreach (string f in new[] { "VELVIREX1808R_FOC.asm", "DSP.c", "motorConfig.h", "FOC_FAN.hex" })
                File.WriteAllText(Path.Combine(dir, f), "");
            C("label20").Text = "old";
            Click("button45", f => PickFolder(f, dir));
            // Found files are joined to the folder with a backslash, so the expected paths mix
            // separators. label20 keeps old because no .bin exists, and label163 ends empty.
            string asm = dir + "\\VELVIREX1808R_FOC.asm";
            Expect("label159=" + dir + " label22=" + asm + " label162=" + asm + " label21=" + dir + "\\DSP.c label104=" + dir + "\\motorConfig.h label20=old label163= comboBox_hexFilePath=" + dir + "\\FOC_FAN.hex");
        }

        [Fact]
        public void ProjectFolderFromOpenAsm()
        {
            if (Host.Relaunch(this)) return;
            Open(0);
            // Builds root/Document/DSP with the asm files and the bin, plus DSP.c,
            // Objects/demo.hex and MotorPara.h at the root.
            string root = NewDir(), dsp = Path.Combine(root, "Document", "DSP");
            Directory.CreateDirectory(dsp);
            Directory.CreateDirectory(Path.Combine(root, "Objects"));
            foreach (string f in new[] { "Document/DSP/main.asm", "Document/DSP/VELVIREX1808R_FOC.asm", "Document/DSP/VELVIREX1808R_FOC.bin", "DSP.c", "Objects/demo.hex", "MotorPara.h" })
                File.WriteAllText(Path.Combine(root, f), "");
            // button3 opens main.asm from the DSP folder on tab page 0, before the test moves to
            // tab 2 where button50 sits.
            Click("button3", f => Modal.Choose(f, dsp + "/main.asm"));
            ((TabControl)C("tabControl1")).SelectedIndex = 2;
            string d = dsp + "\\";
            // The folder two levels above DSP becomes the root. No motorConfig.h exists, so
            // label104 is empty, and the hex is found in Objects.
            string found = "label159=" + root + " label22=" + d + "VELVIREX1808R_FOC.asm label162=" + d + "VELVIREX1808R_FOC.asm label20=" + d + "VELVIREX1808R_FOC.bin label21="
                + root + "\\DSP.c label104= label163= comboBox_hexFilePath=" + root + "\\Objects\\demo.hex label374=" + root + "\\MotorPara.h";
            Assert.Empty(Click("button50"));
            Expect(found);
            // label22 now holds the asm as button45 names it in a picked DSP folder.
            C("label159").Text = "";
            Click("button50");
            Expect(found);

            // Any other layout: the .asm's own folder is the root.
            string src = Path.Combine(root, "Src");
            Directory.CreateDirectory(src);
            File.WriteAllText(Path.Combine(src, "VELVIREX1808R_FOC.asm"), "");
            // main.asm in Src, a folder outside the Document/DSP layout, makes Src itself the
            // root.
            C("label22").Text = src + "/main.asm";
            Click("button50");
            Expect("label159=" + src + " label22=" + src + "\\VELVIREX1808R_FOC.asm");
        }
    }
}
