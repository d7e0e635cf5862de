/*
 * Exercises the main form's serial capture page end to end, against a real stream: either a Python
 * board script or a socat pty whose far end runs a shell command. Each test relaunches through
 * Host, calls Open to build the form inside a fresh temporary directory, and then drives buttons
 * and check boxes. It then asserts on the messages collected by Modal.Run, the chart points, the
 * saved capture file and the patched MATLAB script. Capture is the shared path: start a stream,
 * wait for its link, press start, let data flow, then stop by button or by killing the stream.
 * Sample and Records rebuild what the board sends, so saved text and plotted values can be
 * compared exactly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace TALTEVO.Tests
{
    /// <summary>
    /// xUnit creates a new instance for every test, so each test gets its own directory, form and
    /// board counter, and Dispose removes that directory afterwards.
    /// </summary>
    public class SerialTests : IDisposable
    {
        main form;
        /// <summary>
        /// Makes each pty link name unique within the process; for example, the second Capture in a
        /// test uses /tmp/ttyT&lt;pid&gt;_1.
        /// </summary>
        int boards;
        // The current directory during each test; label33 is "sub\cap.txt" or, as the dialog gives it, dir + "sub/cap.txt".
        readonly string dir = Path.GetTempPath() + Guid.NewGuid() + "/";

        public void Dispose()
        {
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        /// <summary>
        /// Searches the whole control tree and takes the first match, so a name that matches no
        /// control throws instead of returning null.
        /// </summary>
        T Find<T>(string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        void Check(string name, bool on) => Find<CheckBox>(name).Checked = on;

        string Label33 { set => Find<Label>("label33").Text = value; }

        /// <summary>
        /// An empty result means the click raised no message box.
        /// </summary>
        List<string> Click(string button) => Modal.Run(() => Find<Button>(button).PerformClick());

        DataPointCollection Points => Find<Chart>("chart2").Series[0].Points;

        /// <summary>
        /// One period every 100 samples with amplitude 10000: n=0 gives 0, n=25 gives
        /// sin(π/2)·10000 = 10000, n=50 rounds to 0.
        /// </summary>
        static short Sample(int n) => (short)Math.Round(10000 * Math.Sin(2 * Math.PI * n / 100));

        // The board's first records as hex text: sample, then n ten times.
        static string Records(int count) => string.Concat(Enumerable.Range(0, count).SelectMany(n =>
            new[] { (ushort)Sample(n) }.Concat(Enumerable.Repeat((ushort)n, 10))).Select(w => (w >> 8).ToString("X2") + " " + (w & 0xFF).ToString("X2") + " "));

        void Open()
        {
            // The sub folder must exist before the directory change, because relative label33
            // values such as sub\cap.txt resolve against the current directory.
            Directory.CreateDirectory(dir + "sub");
            Directory.SetCurrentDirectory(dir);
            form = new main();
            form.Show();
            // Index 4 is the fifth tab, the page that holds every control these tests look up.
            Find<TabControl>("tabControl1").SelectedIndex = 4;
        }

        static void Pump(Func<bool> until, double seconds = 5)
        {
            // Never throws on timeout; a stall shows up in the caller's next assertion, and
            // Pump(() => false, 0.3) serves as a fixed wait that keeps the UI processing events.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        // Starts a board (or a pty pair whose far end runs the shell command stream), presses 开始, lets ≈0.3 s
        // stream after the first data, presses 停止 (or ends the board: port lost); check (if given) runs on
        // the first data shown. Returns the messages shown.
        List<string> Capture(Action<string> check = null, bool lose = false, string stream = null)
        {
            string link = "/tmp/ttyT" + Process.GetCurrentProcess().Id + "_" + boards++;
            // With wait-slave, socat starts the SYSTEM command only once the form opens the pty,
            // so the stream cannot begin before the port is listening.
            var info = stream == null ? new ProcessStartInfo("python3", Host.Stubs + "/board/board.py " + link)
                : new ProcessStartInfo("socat", "PTY,link=" + link + ",raw,echo=0,wait-slave \"SYSTEM:" + stream + "\"");
            info.UseShellExecute = false;
            using (Process board = Process.Start(info))
            {
                // Waits up to five seconds for the link to appear before the form tries to open
                // it.
                Pump(() => File.Exists(link));
                Find<ComboBox>("comboBox13").Text = link;
                Button start = Find<Button>("button38");
                RichTextBox shown = Find<RichTextBox>("richTextBox1");
                try
                {
                    // Running inside Modal.Run collects any message box raised during start or
                    // stop instead of letting it block the test.
                    return Modal.Run(() =>
                    {
                        start.PerformClick();
                        // The caption switches only when the port opened; an open failure leaves
                        // it at 开始.
                        Assert.Equal("停止", start.Text);
                        Pump(() => shown.TextLength > 0);
                        check?.Invoke(shown.Text);
                        Pump(() => false, 0.3);
                        if (lose)
                        {
                            // Killing the stream closes the pty, and the form must notice this
                            // itself and reset its button, which the next Pump waits for.
                            board.Kill();
                            board.WaitForExit();
                            Pump(() => start.Text == "开始");
                            Pump(() => false, 0.3);
                        }
                        else start.PerformClick();
                        Assert.Equal("开始", start.Text);
                    });
                }
                finally
                {
                    // Runs even when an assertion threw, so no stream process or link outlives the
                    // test.
                    if (!board.HasExited) board.Kill();
                    File.Delete(link);
                }
            }
        }

        // Every sample but the last, which may be cut off by the stop.
        void AssertSine()
        {
            // More than ten points ensures the comparison covers a real stretch of the sine rather
            // than a few values.
            Assert.True(Points.Count > 10, Points.Count.ToString());
            // Point n must equal Sample(n) from n=0 onward, so any dropped, duplicated or shifted
            // byte breaks the match.
            Assert.Equal(Enumerable.Range(0, Points.Count - 1).Select(n => (double)Sample(n)), Points.Take(Points.Count - 1).Select(p => p.YValues[0]));
            Assert.Equal("1", Find<TextBox>("textBox65").Text);
            Assert.Equal("/1", Find<Label>("label107").Text);
        }

        [Fact]
        public void CaptureStartStopInHexAndTextAndOpenErrors()
        {
            // When Relaunch returns true, the body is skipped in this process.
            if (Host.Relaunch(this)) return;
            Open();
            Assert.Empty(Capture(t =>
            {
                // Hex mode shows each byte as two uppercase digits and a space, and the stream
                // opens with the bytes 55 00 00 06 92 01.
                Assert.StartsWith("55 00 00 06 92 01 ", t);
                Assert.Matches("^([0-9A-F]{2} )+$", t);
            }));
            // Text mode: the box shows up to the first NUL (Mono); the saved capture is whole.
            Find<RadioButton>("radioButton4").Checked = true;
            Check("checkBox1", true);
            Label33 = "sub\\text.txt";
            // Stop bits "None" opens the port with one.
            Find<ComboBox>("comboBox10").SelectedIndex = 0;
            // 0x55 is ASCII "U" and the next byte is NUL, so the box shows that single character.
            Assert.Empty(Capture(t => Assert.Equal("U", t)));
            // The saved text keeps the NULs and the 0x06 that the box cut off.
            Assert.StartsWith("U\0\0\u0006", File.ReadAllText(dir + "sub/text.txt"));
            Check("checkBox1", false);
            Button start = Find<Button>("button38");
            Find<ComboBox>("comboBox13").Text = dir + "nope";
            // A path with no device behind it yields the open-failure message, and the button
            // never switches.
            Assert.Equal(new[] { "串口打开失败" }, Click("button38"));
            Assert.Equal("开始", start.Text);
            Label33 = "";
            Check("checkBox1", true);
            // Saving is on but no file is named.
            Assert.Equal(new[] { "请输入 保存到的文件" }, Click("button38"));
            Check("checkBox1", false);
            Check("checkBox3", true);
            // Asking to plot while saving is off is refused, and the click turns saving on itself,
            // as the next line checks.
            Assert.Equal(new[] { "如果需要画图,必须保存在文档中" }, Click("button38"));
            Assert.True(Find<CheckBox>("checkBox1").Checked);
            Label33 = "sub\\cap.txt";
            // The script check box is on, but label168 still has no path.
            Assert.Equal(new[] { "请选择 MATLAB 文件路径" }, Click("button38"));
            Assert.Equal("开始", start.Text);
        }

        [Fact]
        public void SaveAppendsTheCaptureUnderATimeStampedNameOrTrimmedAfterTheMarker()
        {
            if (Host.Relaunch(this)) return;
            Open();
            Check("checkBox1", true);
            Check("checkBox10", true);
            // With checkBox10 on, the capture goes to a new time-stamped file in the folder of
            // this path, and label33 is updated to that name.
            Label33 = dir + "sub/cap.txt";
            // One second of slack covers the stamp's whole-second resolution.
            DateTime before = DateTime.Now.AddSeconds(-1);
            Assert.Empty(Capture());
            string name = Find<Label>("label33").Text;
            Assert.Matches("^" + dir + @"sub/\d{8}-\d{6}\.txt$", name);
            // "yyyyMMdd-HHmmss.txt" is 19 characters, so the stamp is the first 15 of the last 19.
            DateTime at = DateTime.ParseExact(name.Substring(name.Length - 19, 15), "yyyyMMdd-HHmmss", null);
            Assert.InRange(at, before, DateTime.Now);
            // Without plotting or the script the whole capture is kept.
            string saved = File.ReadAllText(name);
            Assert.StartsWith("55 00 00 06 92 01 " + Records(10), saved);
            // Plotting trims the marker and the byte after it; checkBox14 one byte more.
            Check("checkBox10", false);
            Check("checkBox8", true);
            Check("checkBox14", true);
            Label33 = "sub\\cap.txt";
            Assert.Empty(Capture());
            // Substring(3) drops the first "hh " group, that is, one byte of the records beyond
            // the marker trim.
            Assert.StartsWith(Records(10).Substring(3), File.ReadAllText(dir + "sub/cap.txt"));
            // Port lost after a text capture without the marker that is only a line break.
            Find<RadioButton>("radioButton4").Checked = true;
            // echo sends only a line break and cat then holds the pty open until the kill, so the
            // data holds no marker and plotting after port loss fails.
            Assert.Equal(new[] { "画图失败" }, Capture(lose: true, stream: "echo; exec cat"));
        }

        [Fact]
        public void ScriptFopenLinesPointAtTheCaptureOnStopAndOnPortLoss()
        {
            if (Host.Relaunch(this)) return;
            Open();
            Find<Label>("label168").Text = dir + "a.m";
            Check("checkBox1", true);
            Check("checkBox3", true);
            Label33 = "sub\\cap.txt";
            // Length of the capture after the previous pass; each pass appends, so the new records
            // start there.
            int size = 0;
            // button38's stop and process()'s port-lost path each save, trim and patch.
            foreach (bool lose in new[] { false, true })
            {
                // The script mixes CRLF and LF line ends, has a leading-space line and includes a
                // commented fopen.
                File.WriteAllText(dir + "a.m", "clc\r\nfile=fopen('old.txt','r');\r\n% file1=fopen('old1.txt','r');\r\ndata=fread(file);\n  x=1 ");
                Assert.Empty(Capture(lose: lose));
                // Both fopen lines, the commented one included, now name the capture and lose
                // their trailing semicolon; every line is trimmed and rejoined with CRLF.
                Assert.Equal("clc\r\nfile=fopen('sub\\cap.txt','r')\r\n% file1=fopen('sub\\cap.txt','r')\r\ndata=fread(file);\r\nx=1\r\n", File.ReadAllText(dir + "a.m"));
                string saved = File.ReadAllText(dir + "sub/cap.txt");
                Assert.StartsWith(Records(10), saved.Substring(size));
                size = saved.Length;
            }
        }

        [Fact]
        public void PlotAfterCaptureFromTheFileOrWithoutSaving()
        {
            if (Host.Relaunch(this)) return;
            Open();
            Check("checkBox1", true);
            Check("checkBox8", true);
            Label33 = "sub\\cap.txt";
            Assert.Empty(Capture());
            // Plotting records the capture's path in label153.
            Assert.Equal("sub\\cap.txt", Find<Label>("label153").Text);
            Assert.StartsWith(Records(10), File.ReadAllText(dir + "sub/cap.txt"));
            AssertSine();
            long size = new FileInfo(dir + "sub/cap.txt").Length;
            Check("checkBox1", false);
            // Turning saving off also clears plotting.
            Assert.False(Find<CheckBox>("checkBox8").Checked);
            Check("checkBox8", true);
            // Clearing the points leaves only the second, unsaved capture for AssertSine to check.
            Points.Clear();
            Assert.Empty(Capture());
            AssertSine();
            // Without saving, the earlier file is left untouched.
            Assert.Equal(size, new FileInfo(dir + "sub/cap.txt").Length);
        }

        [Fact]
        public void PortListRefreshAndBaudShortcut()
        {
            if (Host.Relaunch(this)) return;
            Open();
            ComboBox ports = Find<ComboBox>("comboBox13");
            ports.Items.Add("old");
            // OnMouseClick is protected, so reflection raises it; the click reloads the list from
            // the system ports, dropping the "old" entry.
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ports, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            Assert.Equal(SerialPort.GetPortNames(), ports.Items.Cast<string>());
            RadioButton r22 = Find<RadioButton>("radioButton22");
            // Checking this radio button fills in the baud rate and colours it red.
            r22.Checked = true;
            Assert.Equal("38400", Find<ComboBox>("comboBox14").Text);
            Assert.Equal(System.Drawing.Color.Red, r22.ForeColor);
        }

        [Fact]
        public void PickFilesDeleteTxtAndOpenFolder()
        {
            if (Host.Relaunch(this)) return;
            Open();
            File.WriteAllText(dir + "a.m", "");
            // The second argument answers the file dialog by choosing this path.
            Modal.Run(() => Find<Button>("button35").PerformClick(), d => Modal.Choose(d, dir + "a.m"));
            Assert.Equal(dir + "a.m", Find<Label>("label168").Text);
            // With no chooser the dialog is dismissed, and label168 keeps its earlier path.
            Click("button35");
            Assert.Equal(dir + "a.m", Find<Label>("label168").Text);
            Modal.Run(() => Find<Button>("button39").PerformClick(), d => Modal.Choose(d, dir + "sub/cap.txt"));
            Assert.Equal(dir + "sub/cap.txt", Find<Label>("label33").Text);
            File.WriteAllText(dir + "sub/a.txt", "");
            File.WriteAllText(dir + "sub/b.m", "");
            // Answering No keeps both files; Yes below deletes only the .txt file in label33's
            // folder.
            Assert.Equal(new[] { "确定要删除所有的TXT吗" }, Modal.Run(() => Find<Button>("button30").PerformClick(), d => Modal.Press(d, "No", "否")));
            Assert.Equal(2, Directory.GetFiles(dir + "sub").Length);
            Modal.Run(() => Find<Button>("button30").PerformClick(), d => Modal.Press(d, "Yes", "是"));
            Assert.Equal(new[] { dir + "sub/b.m" }, Directory.GetFiles(dir + "sub"));
            Assert.Empty(Click("button32"));
            Label33 = "";
            // With label33 empty there is no folder to open.
            Assert.Equal(new[] { "打开文件夹失败" }, Click("button32"));
        }
    }
}
