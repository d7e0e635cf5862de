/*
 * Drives the main form's calculator tabs by control name and checks the texts, colours and message
 * boxes that each input produces. Every test first lets Host.Relaunch end it, then builds a fresh
 * form with Open or OpenWithConfig. That form sits in the shared form field that C, Set, Check,
 * Select, Click, Expect and Red all read, so one of the two must run before any helper. Inputs go
 * through Text, Checked and SelectedIndex so the form's own change handlers do the recomputing.
 * Steps that may pop up a message run inside Modal.Run, and its returned list is compared with the
 * expected message texts.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace TALTEVO.Tests
{
    public class CalculatorTests
    {
        /// <summary>
        /// The form under test, replaced by each Open or OpenWithConfig call and null before the
        /// first.
        /// </summary>
        main form;

        /// <summary>
        /// A name whose first character is a digit becomes textBox plus that name, so "137" finds
        /// textBox137; any other name is used as it stands. The search covers nested containers,
        /// and [0] throws when nothing matches, so the test fails at the lookup.
        /// </summary>
        Control C(string name) => form.Controls.Find(char.IsDigit(name[0]) ? "textBox" + name : name, true)[0];

        /// <summary>
        /// The tab change happens after Show. DoEvents then pumps queued messages so that handlers
        /// tied to showing the form or switching the page have finished before the test reads any
        /// box.
        /// </summary>
        void Open(int page)
        {
            form = new main();
            form.Show();
            ((TabControl)C("tabControl1")).SelectedIndex = page;
            Application.DoEvents();
        }

        /// <summary>
        /// Assigning a different Text raises TextChanged, so every Set runs the form's
        /// recomputation for that box; assigning the text a box already holds raises nothing.
        /// </summary>
        void Set(string name, string text) => C(name).Text = text;

        /// <summary>
        /// A RadioButton is set through its own Checked, which for auto-check buttons unchecks the
        /// others in the same container. Anything else is cast to CheckBox, so any other control
        /// type throws.
        /// </summary>
        void Check(string name, bool on = true)
        {
            if (C(name) is RadioButton r) r.Checked = on;
            else ((CheckBox)C(name)).Checked = on;
        }

        /// <summary>
        /// Setting SelectedIndex raises the combo box's index-change handlers just as a user's
        /// choice does.
        /// </summary>
        void Select(string name, int index) => ((ComboBox)C(name)).SelectedIndex = index;

        void Click(string button) => ((Button)C(button)).PerformClick();

        /// <summary>Checks "name=text" pairs, a bare number meaning textBoxN.</summary>
        void Expect(string pairs)
        {
            // Items are split at spaces and then at '=', so an expected text can contain neither,
            // and "name=" expects an empty text. On failure the message names the control and
            // gives both texts.
            foreach (string[] p in pairs.Split(' ').Select(p => p.Split('=')))
                Assert.True(p[1] == C(p[0]).Text, p[0] + ": expected " + p[1] + ", got " + C(p[0]).Text);
        }

        /// <summary>Checks that the named boxes are red, or have the normal colour of the given box.</summary>
        void Red(bool red, string normal, string names)
        {
            // When red is true the comparison is with Color.Red and normal is never read, which is
            // why callers pass an empty string. When red is false, normal's current BackColor is
            // read each time as the unchanged reference.
            foreach (string n in names.Split(' '))
                Assert.True(C(n).BackColor == (red ? Color.Red : C(normal).BackColor), n + (red ? " not red" : " red"));
        }

        static string NewDir()
        {
            // A GUID-named folder under the temp path gives each test its own place for input
            // files.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            return dir;
        }

        static string Write(string dir, string name, string text)
        {
            string file = Path.Combine(dir, name);
            // Encoding.UTF8 writes a byte-order mark first, so non-ASCII content such as the
            // Chinese comment in the asm file keeps its encoding. The full path is returned for
            // use in config lines and labels.
            File.WriteAllText(file, text, Encoding.UTF8);
            return file;
        }

        [Fact]
        public void MotorCalculatorRecomputesAndMarksChangedOutputs()
        {
            // A true result from Host.Relaunch ends the test at once; every test begins with this
            // check.
            if (Host.Relaunch(this)) return;
            Open(1);
            // Tab page 1 holds the motor calculator. A PWM of 20000 gives a loop period of 1/20000
            // = 0.0000500 s. txt_irp_percalc is PWM over the speed-loop rate, 20000/800 = 25, as
            // 16000/800 = 20 later and 20000/500 = 40 in the config test also show.
            Set("txt_FREQ_PWM", "20000");
            Expect("txt_looptimeinsec=0.0000500 txt_locktime=5000 txt_irp_percalc=25 txt_endspeedopen=5726623 txt_delta_startup_ramp=36 "
                + "txt_filtomcoef=275 txt_kslf=275 txt_kslff=275 txt_fsmopos=30226 txt_gsmopos=4539 txt_omega5=7646 txt_potsshift=3");
            // Every output whose text moved is painted red. Outputs left as they were, such as
            // txt_omega5 still at 7646, keep the colour of txt_locktimeinsec, an input the PWM
            // change does not touch.
            Red(true, "", "txt_looptimeinsec txt_locktime txt_irp_percalc txt_endspeedopen txt_delta_startup_ramp txt_filtomcoef txt_kslf txt_kslff txt_fsmopos txt_gsmopos");
            Red(false, "txt_locktimeinsec", "txt_speed0 txt_omega5 txt_potsshift txt_constant_phase_sheft txt_kslide txt_scaling1");
            // step (3300 - 800) / 5 = 500; omega = speed·2·2/60/800·32768
            Set("txt_max_speed", "3300");
            // Speed 1 is 800 + 500 = 1300, and 1300·4/60/800·32768 ≈ 3549.9 shows as 3550. Speed 5
            // gives 0.275·32768 ≈ 9011.2, shown as 9011, so results are rounded, not cut off.
            Expect("txt_speed1=1300 txt_speed5=3300 txt_omega1=3550 txt_omega5=9011 txt_potsshift=2");
            // a zero speed-loop rate or a non-number Ls recomputes nothing
            Set("txt_FREQ_SPEEDLOOP", "0");
            Set("txt_FREQ_PWM", "16000");
            // The period is still 1/20000 although PWM now reads 16000, so the change made while
            // the speed-loop rate was zero left the outputs stale.
            Expect("txt_looptimeinsec=0.0000500");
            Set("txt_Ls", "x");
            // Putting 800 back while Ls holds x still recomputes nothing, so the bad Ls blocks
            // changes coming from other inputs too.
            Set("txt_FREQ_SPEEDLOOP", "800");
            Expect("txt_looptimeinsec=0.0000500 txt_irp_percalc=25");
            // button17 restores a full default set, among them PWM 16000, maximum speed 2800 and
            // Ls 0.00165, and recomputes. The stale outputs then catch up: 1/16000 = 0.0000625 and
            // 16000/800 = 20.
            Click("button17");
            Expect("txt_FREQ_PWM=16000 txt_max_speed=2800 txt_Ls=0.00165 txt_unknow=未知 txt_looptimeinsec=0.0000625 txt_locktime=4000 "
                + "txt_irp_percalc=20 txt_speed5=2800 txt_omega5=7646 txt_filtomcoef=343 txt_fsmopos=29590 txt_gsmopos=5674 txt_potsshift=3");
        }

        [Fact]
        public void MotorCalculatorModesGsmoposAndAngles()
        {
            if (Host.Relaunch(this)) return;
            Open(1);
            // rb15: speed·71582788·2/1000
            Check("radioButton15");
            Expect("txt_omega0=114532461 txt_omega5=400863613");
            // rb17: 7158278 >> 16
            Check("radioButton17");
            Expect("txt_omega0=2185 txt_endspeedopen=109");
            // rb18: speed·65536/60/500·65536·2
            Set("137", "500");
            Check("radioButton18");
            Expect("txt_omega0=229064922 txt_omega5=801727229 txt_endspeedopen=7158278");
            // rb19: speed·65536/60/16000·2
            Check("radioButton19");
            Expect("txt_omega0=109 txt_omega5=382");
            // radioButton16 gives 2185 and 7646 again, the same txt_omega5 the form showed on
            // opening.
            Check("radioButton16");
            Expect("txt_omega0=2185 txt_omega5=7646");
            // 32768/16000/(0.00165/2), then ·3/2
            Assert.False(C("checkBox4").Enabled);
            Check("checkBox2");
            // 32768/16000 = 2.048, and divided by 0.000825 that is about 2482.4, shown as 2482.
            Expect("txt_gsmopos=2482");
            Assert.True(C("checkBox4").Enabled);
            Check("checkBox4");
            // With checkBox4 on, textBox6 and textBox9 supply the 3 and 2 of the extra factor:
            // 2482.4·3/2 ≈ 3723.6, shown as 3724.
            Set("6", "3");
            Set("9", "2");
            Expect("txt_gsmopos=3724");
            Check("checkBox2", false);
            Assert.False(((CheckBox)C("checkBox4")).Checked || C("checkBox4").Enabled);
            // With checkBox2 off the value returns to 5674, the one shown after button17's
            // defaults.
            Expect("txt_gsmopos=5674");
            Set("txt_constant_phase_sheft", "-16384");
            // button41 turns the negative shift -16384 into -16384 + 65536 = 49152 and shows it in
            // degrees, 49152/65536·360 = 270.0.
            Click("button41");
            Expect("txt_theta_at_all_speed=270.0 txt_constant_phase_sheft=49152");
            Set("110", "8192");
            // button42 converts textBox110 into degrees in textBox109 the same way: 8192/65536·360
            // = 45.0.
            Click("button42");
            Expect("109=45.0");
        }

        [Fact]
        public void PllCalculatorRecomputesAndMarksChangedBoxes()
        {
            if (Host.Relaunch(this)) return;
            // Tab page 3 is the PLL calculator. 20000 in textBox162 gives textBox165 = 1/20000 and
            // a chain of outputs, all red except the four checked afterwards.
            Open(3);
            Set("162", "20000");
            Expect("165=0.0000500 177=0.000406 180=0.000305 183=24616 181=492327 179=1929 178=683904 175=655 151=3495 "
                + "167=24616 155=492327 153=1929 154=1500 173=20 176=0 174=5");
            Red(true, "", "165 177 183 181 179 178 175 151 167 155 153 173");
            Red(false, "162", "180 154 176 174");
            // retyped key by key: "" and "-" are no number yet, show nothing and change nothing
            Assert.Empty(Modal.Run(() => { Set("156", ""); Set("156", "-"); }));
            Expect("154=1500 174=5");
            // (4·6000) >> 3 = 3000, ceil(log2(32768/3000)) = 4
            foreach (string t in new[] { "", "6", "60", "600", "6000" })
                Set("156", t);
            // textBox175 goes from 655 to 1310 as textBox154 doubles from 1500 to 3000.
            Expect("154=3000 174=4 175=1310");
        }

        [Fact]
        public void OvercurrentPoint()
        {
            if (Host.Relaunch(this)) return;
            Open(3);
            // (int)(2·10·0.01·gain/3.3·32767)
            Expect("143=15887");
            Select("comboBox3", 1);
            Expect("143=3971");
            // A result above 32767, 4/3.3·32767 ≈ 39717.6, is still shown, along with one message.
            Assert.Equal(new[] { "超出最大电流值" }, Modal.Run(() => Set("144", "100")));
            Expect("143=39717");
            Assert.Empty(Modal.Run(() => Set("144", "x")));
            // A current that is not a number fills the result with asterisks and raises no
            // message.
            Expect("143=*****");
            Set("144", "10");
            // A non-number in textBox142 raises its own message and leaves the last result in
            // place, 3971 for textBox144 = 10.
            Assert.Equal(new[] { "采样电阻输入有误" }, Modal.Run(() => Set("142", "x")));
            Expect("143=3971");
        }

        [Fact]
        public void CurrentSense()
        {
            if (Host.Relaunch(this)) return;
            Open(6);
            // 5/(0.1·2)/2; (int)(2·1.25·0.1·2/5·32767)
            Expect("label222=12.50");
            Set("114", "1.25");
            // 2·1.25·0.1·2/5·32767 ≈ 3276.7 is cut to 3276.
            Expect("115=3276");
            // After checkBox16 is checked, comboBox1 is at index 0, which halves the factor of 2
            // in both formulas. The maximum doubles to 25.00, and the point halves to 0.05·32767 ≈
            // 1638.4, cut to 1638.
            Check("checkBox16");
            Assert.Equal(0, ((ComboBox)C("comboBox1")).SelectedIndex);
            Expect("label222=25.00 115=1638");
            // 30 gives 2·30·0.1/5·32767 ≈ 39320.4, above 32767: one message, and the result is
            // still shown.
            Assert.Equal(new[] { "超出最大电流值" }, Modal.Run(() => Set("114", "30")));
            Expect("115=39320");
            Assert.Empty(Modal.Run(() => Set("114", "x")));
            // A non-number current shows asterisks without a message, while a non-number
            // textBox111 raises its own message.
            Expect("115=*****");
            Assert.Equal(new[] { "参考电压输入有误" }, Modal.Run(() => Set("111", "x")));
        }

        [Fact]
        public void Q15Converter()
        {
            if (Host.Relaunch(this)) return;
            Open(1);
            // Forward conversion multiplies by 32768: 0.5 gives 16384 and 0x4000. -0.5 gives
            // -16384, shown in textBox5 as the 16-bit two's complement 0xc000 in lower case.
            Set("1", "0.5");
            Expect("2=16384 5=0x4000");
            Set("1", "-0.5");
            Expect("2=-16384 5=0xc000");
            // A text that is not a number puts the same marker text into both outputs.
            Set("1", "x");
            Expect("2=无效值 5=无效值");
            Set("4", "0x4000");
            // Back-conversion accepts hex digits of either case or a signed decimal. The results
            // fit positive words divided by 32767 (16384/32767 ≈ 0.5000153) and negative ones
            // divided by 32768 (-16384 gives -0.5 and -32768 gives -1).
            Expect("3=0.5000153");
            Set("4", "0xC000");
            Expect("3=-0.5");
            Set("4", "-32768");
            Expect("3=-1");
            // 40000 lies outside the 16-bit range and gets the marker text.
            Set("4", "40000");
            Expect("3=无效值");
        }

        [Fact]
        public void HexPairsToDecimal()
        {
            if (Host.Relaunch(this)) return;
            Open(2);
            // Each two hex bytes form one word, high byte first: 01 02 is 258 and 0A FF is 2815.
            // The lone 7 has no partner and is dropped, and every word is followed by a space.
            Set("7", "01 02 0A FF 7");
            Assert.Equal("258 2815 ", C("textBox8").Text);
            // button31 empties both boxes.
            Click("button31");
            Assert.Equal("", C("textBox7").Text + C("textBox8").Text);
        }

        [Fact]
        public void DebugTips()
        {
            if (Host.Relaunch(this)) return;
            Open(6);
            // Each comboBox2 index replaces the whole tip text in richTextBox15. The checks cover
            // a prefix, one contained line and two exact texts.
            Assert.StartsWith("1 . 如果这个时候有大电流", C("richTextBox15").Text);
            Select("comboBox2", 1);
            Assert.Contains("8 . 是不是过冲了", C("richTextBox15").Text);
            Select("comboBox2", 4);
            Assert.Equal("1 . 可能电机的3相线中的某相没有接好，万用表分别量2相之间的电压，看是否都一致", C("richTextBox15").Text.Trim());
            Select("comboBox2", 9);
            Assert.Equal("加大MAXLINEARSMC", C("richTextBox15").Text);
        }

        [Fact]
        public void HexFileDate()
        {
            if (Host.Relaunch(this)) return;
            Open(2);
            string hex = Write(NewDir(), "FOC_FAN.hex", ":00000001FF\n");
            // Selecting the hex path shows the file's last-write time in label154 as
            // year-month-day with 24-hour time.
            File.SetLastWriteTime(hex, new DateTime(2021, 3, 4, 5, 6, 7));
            var box = (ComboBox)C("comboBox_hexFilePath");
            box.Items.Add(hex);
            box.SelectedIndex = 0;
            Assert.Equal("2021-03-04 05:06:07", C("label154").Text);
            // Label has no PerformClick, so the protected OnClick is called by reflection. A click
            // on label154 or on label108 reads the file's time again and picks up the changed
            // stamp.
            MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            File.SetLastWriteTime(hex, new DateTime(2022, 11, 12, 13, 14, 15));
            onClick.Invoke(C("label154"), new object[] { EventArgs.Empty });
            Assert.Equal("2022-11-12 13:14:15", C("label154").Text);
            File.SetLastWriteTime(hex, new DateTime(2023, 1, 2, 23, 59, 58));
            onClick.Invoke(C("label108"), new object[] { EventArgs.Empty });
            Assert.Equal("2023-01-02 23:59:58", C("label154").Text);
        }

        /// <summary>Writes thisConfig.txt beside the program (lines 0..37), opens the form, deletes the file.</summary>
        void OpenWithConfig(string[] lines)
        {
            // The lines are joined with '\n' and have no final newline. The form must read the
            // file during construction, because it is already gone by Show. The finally removes it
            // even when the constructor throws, so no later test starts with it.
            string config = Application.StartupPath + "/thisConfig.txt";
            File.WriteAllText(config, string.Join("\n", lines), Encoding.UTF8);
            try
            {
                form = new main();
            }
            finally
            {
                File.Delete(config);
            }
            form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// The array indices are what the form's config reader expects. As the next test's checks
        /// show, 0 is the asm, 1 the offset shown as 0x1A0, 4 the register .c file, 10
        /// motorConfig.h, 24 the capture file, 25 the tab page and 26 the hex file.
        /// </summary>
        static string[] ConfigLines(string dir, string captureFile)
        {
            string asm = Write(dir, "a.asm", "; 中文注释\nNOP\n");
            // SPEED_L at 0x4010 lands in dataGridView2 and W_H at 0x5005 in dataGridView3; the int
            // x line adds no row.
            string regs = Write(dir, "SMC_PLL_VARS.c", "volatile u8 xdata SPEED_L _at_ 0x4010;\nvolatile u8 xdata W_H _at_ 0x5005;\nint x;\n");
            // The second define has a leading tab, extra spaces and a tab before its value, and a
            // bare #define ends the file. The replay must therefore find both names through uneven
            // whitespace and pass over the other lines.
            string h = Write(dir, "motorConfig.h", "#define FREQ_PWM 20000\n\t#define  FREQ_SPEEDLOOP\t500\n#define OTHER 1\n#define\n");
            string hex = Write(dir, "FOC_FAN.hex", ":00000001FF\n");
            // This stamp is what label154 must show once loading has finished.
            File.SetLastWriteTime(hex, new DateTime(2020, 1, 2, 3, 4, 5));
            return new[] { asm, "1A0", "7", "3", regs, "b.bin", "c.c", "1", "9", "", h, "d.txt", "e.asm", "2", "1", "1", "2", "4", "12",
                "1", "1", "1", "1", "f.m", captureFile, "6", hex, "1", "0", "0", "1", "0", "0", "MotorPara.h", "1", "1", "3", "2" };
        }

        [Fact]
        public void ConfigRestoresSettingsAndReplaysMotorConfigH()
        {
            if (Host.Relaunch(this)) return;
            string dir = NewDir();
            string[] lines = ConfigLines(dir, "cap.txt");
            // Loading replays motorConfig.h, giving txt_irp_percalc 20000/500 = 40 and txt_gsmopos
            // 1.6384/0.000825·3/2 ≈ 2978.9, shown as 2979.
            OpenWithConfig(lines);
            // Path labels take the configured entries as written, label4 shows the offset from
            // lines[1], and textBox6 and textBox9 come out as 3 and 2.
            Expect("label22=" + lines[0] + " label163=" + lines[4] + " label20=b.bin label21=c.c label104=" + lines[10]
                + " label153=d.txt label162=e.asm label168=f.m label33=cap.txt label374=MotorPara.h 6=3 9=2");
            Assert.Equal("当前偏移:0x1A0", C("label4").Text);
            Assert.StartsWith("; 中文注释", C("richTextBox2").Text);
            // All thirteen named radio buttons and check boxes must be checked after loading, and
            // checkBox4 must also be enabled because checkBox2 is on.
            foreach (string n in "radioButton7 radioButton9 radioButton4 radioButton12 radioButton18 checkBox7 checkBox1 checkBox10 checkBox3 checkBox8 checkBox14 checkBox2 checkBox4".Split(' '))
                Assert.True(C(n) is RadioButton r ? r.Checked : ((CheckBox)C(n)).Checked, n);
            Assert.True(C("checkBox4").Enabled);
            Assert.Equal(new[] { 3, 2, 1, 1, 2 }, new[] { "comboBox15", "comboBox10", "comboBox11", "comboBox12", "comboBox14" }.Select(n => ((ComboBox)C(n)).SelectedIndex));
            Assert.Equal(6, ((TabControl)C("tabControl1")).SelectedIndex);
            Assert.Equal(lines[26], C("comboBox_hexFilePath").Text);
            Assert.Equal("2020-01-02 03:04:05", C("label154").Text);
            var x = (DataGridView)C("dataGridView2");
            var y = (DataGridView)C("dataGridView3");
            // SPEED_L's second cell is 0x10/2 = 0x08, while the _H register W_H has null there;
            // both have 0x00 in the third cell.
            Assert.Equal(new object[] { "SPEED_L", "0x08", "0x00" }, x.Rows.Cast<DataGridViewRow>().Single().Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            Assert.Equal(new object[] { "W_H", null, "0x00" }, y.Rows.Cast<DataGridViewRow>().Single().Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            // motorConfig.h: FREQ_PWM 20000, FREQ_SPEEDLOOP 500; GSMOPOS 32768/20000/(0.00165/2)·3/2
            Expect("txt_FREQ_PWM=20000 txt_FREQ_SPEEDLOOP=500 txt_looptimeinsec=0.0000500 txt_irp_percalc=40 txt_gsmopos=2979");
        }

        [Fact]
        public void ConfigForcesCaptureOptionsOffWithoutCaptureFile()
        {
            if (Host.Relaunch(this)) return;
            // With an empty capture-file entry, checkBox7 keeps its configured check, while the
            // five capture options come out unchecked although the config lines set them.
            OpenWithConfig(ConfigLines(NewDir(), ""));
            Assert.True(((CheckBox)C("checkBox7")).Checked);
            foreach (string n in "checkBox1 checkBox10 checkBox3 checkBox8 checkBox14".Split(' '))
                Assert.False(((CheckBox)C(n)).Checked, n);
        }
    }
}
