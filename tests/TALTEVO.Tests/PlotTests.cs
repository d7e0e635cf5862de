/*
 * Checks the chart page of the main form: plotting sample files whole and in pages, trimming and
 * deleting data files, and drawing a square-root curve with its piecewise fit. Open writes the
 * data file into a per-instance folder and a config file in the startup folder that names it. It
 * then builds the form and deletes the config even if construction throws. Tests press buttons and
 * read the Y values of chart2's series. Each deletes its folder at the end, a step that a failing
 * assert skips.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace TALTEVO.Tests
{
    public class PlotTests
    {
        main form;
        /// <summary>
        /// The trailing slash lets file names be appended directly.
        /// </summary>
        readonly string dir = Path.GetTempPath() + Guid.NewGuid() + "/";
        // One record: the sample's two tokens, then the 20 tokens the reader skips.
        static readonly string Skip = string.Concat(Enumerable.Repeat(" AA", 20)) + " ";

        T Find<T>(string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        DataPointCollection Points(int series) => Find<Chart>("chart2").Series[series].Points;

        void Click(string button) => Find<Button>(button).PerformClick();

        // Writes the data file, names it (Windows style) on config line 11 and opens the chart page.
        void Open(string data)
        {
            Directory.CreateDirectory(dir);
            File.WriteAllText(dir + "data.txt", data);
            string config = Application.StartupPath + "/thisConfig.txt";
            File.WriteAllText(config, "\n\n\n0\n\n\n\n0\n\n\n\n" + (dir + "data.txt").Replace('/', '\\'));
            try
            {
                form = new main();
                form.Show();
            }
            finally
            {
                // Show has already returned, so the config can go. finally removes it even when
                // building the form throws.
                File.Delete(config);
            }
            // Tab 5 holds the chart page.
            Find<TabControl>("tabControl1").SelectedIndex = 5;
        }

        [Fact]
        public void WholeFileIsPlotted()
        {
            if (Host.Relaunch(this)) return;
            // Each sample is two hex byte tokens, high byte first, read as signed 16 bits: FF FE
            // gives -2, 00,01 gives 1, and 7F FF gives 32767.
            Open("FF FE" + Skip + "00,01" + Skip + "7F FF" + Skip);
            Assert.Empty(Modal.Run(() => Click("button25")));
            Assert.Equal(new double[] { -2, 1, 32767 }, Points(0).Select(p => p.YValues[0]));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void PagesOf5000WithPreviousNextAndPageBox()
        {
            if (Host.Relaunch(this)) return;
            var data = new StringBuilder();
            for (int i = 0; i < 5003; i++)
            {
                // Sample 0 is -2 and the rest equal their index, so the first value on page 2 is
                // 5000.
                string h = ((ushort)(i == 0 ? -2 : i)).ToString("X4");
                data.Append(h.Substring(0, 2) + " " + h.Substring(2) + Skip);
            }
            Open(data.ToString());
            TextBox page = Find<TextBox>("textBox65");
            Click("button25");
            // button25 plots all 5003 samples; button40 then switches to pages of 5000, starting
            // at page 1 of 2.
            Assert.Equal(5003, Points(0).Count);
            Click("button40");
            Assert.Equal(new object[] { "1", "/2", 5000, -2.0 }, new object[] { page.Text, Find<Label>("label107").Text, Points(0).Count, Points(0)[0].YValues[0] });
            // More presses of button40 stop at page 2, the last one. button20 moves back and stops
            // at page 1.
            Click("button40");
            Click("button40");
            Assert.Equal(new object[] { "2", 3, 5000.0 }, new object[] { page.Text, Points(0).Count, Points(0)[0].YValues[0] });
            Click("button20");
            Click("button20");
            Assert.Equal(new object[] { "1", 5000 }, new object[] { page.Text, Points(0).Count });
            // Typing a page number redraws at once. Page 3 exceeds the two pages, so it brings a
            // message and leaves page 2 shown.
            page.Text = "2";
            Assert.Equal(3, Points(0).Count);
            Assert.Equal(new[] { "输入的页数不符合逻辑" }, Modal.Run(() => page.Text = "3"));
            Assert.Equal(3, Points(0).Count);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void TrimDropsTheFirstField()
        {
            if (Host.Relaunch(this)) return;
            Open("  12 34 56\r\n");
            // The data file is rewritten without its first field, its leading spaces and its line
            // break.
            Assert.Equal(new[] { "删除完成" }, Modal.Run(() => Click("button43")));
            Assert.Equal("34 56", File.ReadAllText(dir + "data.txt"));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void DeleteTxtAsksThenDeletesEveryTxtOfTheFolder()
        {
            if (Host.Relaunch(this)) return;
            Open("12 34");
            File.WriteAllText(dir + "b.txt", "");
            File.WriteAllText(dir + "c.c", "");
            // As a capture names it from button39's dialog.
            Find<Label>("label153").Text = dir + "data.txt";
            // Answering No keeps all three files. Yes deletes both .txt files in the labelled
            // file's folder and leaves c.c.
            Assert.Equal(new[] { "确定要删除所有的TXT吗" }, Modal.Run(() => Click("button44"), d => Modal.Press(d, "No", "否")));
            Assert.Equal(3, Directory.GetFiles(dir).Length);
            Assert.Equal(new[] { "确定要删除所有的TXT吗" }, Modal.Run(() => Click("button44"), d => Modal.Press(d, "Yes", "是")));
            Assert.Equal(new[] { dir + "c.c" }, Directory.GetFiles(dir));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SquareRootCurveAndItsEightSegmentFit()
        {
            if (Host.Relaunch(this)) return;
            Open("");
            // button60 needs no data file, so Open("") only builds the form.
            Click("button60");
            // Curve sqrt(0.9025 - x^2), x = a/32767, a = 0, 11, ... < 32767.
            Assert.Equal(2979, Points(0).Count);
            // 2979 is 32767 / 11 rounded up, the last sample being a = 32758. At a = 0 the value
            // is sqrt(0.9025) = 0.95.
            Assert.Equal(0.95, Points(0)[0].YValues[0], 6);
            // Chords 0-6000-10000-16000-20000-24000-26000-28000-31000, each sampled from its start
            // every 11: 546+364+546+364+364+182+182+273 points.
            Assert.Equal(2821, Points(1).Count);
            // The fit starts at the same point as the curve, 0.95.
            Assert.Equal(0.95, Points(1)[0].YValues[0], 6);
            // Point 546 starts the second chord at a = 6000: sqrt(0.9025 - (6000/32767)^2).
            Assert.Equal(0.93219, Points(1)[546].YValues[0], 5);
            // Last point, a = 30992 on the 28000-31000 chord: 0.41509 + 2992/3000 * (0.08628 - 0.41509).
            Assert.Equal(0.08716, Points(1)[2820].YValues[0], 5);
            Directory.Delete(dir, true);
        }
    }
}
