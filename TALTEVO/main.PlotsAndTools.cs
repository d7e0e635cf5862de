/*
 * Handlers on the main form that load a capture text file into the shared sample list fileF and
 * page it into chart2, convert 16-bit phase values to degrees, and turn reference voltage, sense
 * resistor and gain into a current scale. Others locate project files on disk, plot a curve beside
 * a piecewise-linear version of it, edit register values from a grid, show troubleshooting text
 * and refresh an omega table. Paging shares fileF, the 1-based pageIndex and pageCount.
 * GetFileData must fill fileF before the page buttons, the page box or printPic do anything
 * useful. Every page change ends in printPic, which reads pageIndex and pageCount to pick the
 * slice it draws.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace TALTEVO
{
    public partial class main : Form {
            private void button20_Click(object sender, EventArgs e)
            {
                try {
                    // Steps back one page. The index is lowered first and then tested, so at page
                    // 1 it briefly becomes 0, is restored to 1, and the method returns without
                    // redrawing.
                    pageIndex = pageIndex - 1;
                    if (pageIndex == 0) {
                        pageIndex = 1;
                        return;
                    }
                    this.textBox65.Text = pageIndex.ToString();
                    // The total is (Count - 1) / pageCount + 1 in integer division, at least 1. For
                    // example, 250 samples at 100 per page gives "/3", 200 gives "/2".
                    this.label107.Text = "/" + ((fileF.Count - 1) / pageCount + 1).ToString();
                    // Any exception, such as fileF not loaded yet, is swallowed and the page stays
                    // as set above.
                    printPic();
                } catch {
                }
            }

            private void button40_Click(object sender, EventArgs e)
            {
                try {
                    // Steps forward one page, the mirror of button20_Click.
                    pageIndex = pageIndex + 1;
                    // The upper bound is the same page total as the label. With 250 samples at 100
                    // a page the total is 3, so pressing at page 3 makes 4, which is clamped back
                    // to 3 and returns without redrawing.
                    if (pageIndex > (fileF.Count - 1) / pageCount + 1) {
                        pageIndex = (fileF.Count - 1) / pageCount + 1;
                        return;
                    }
                    this.textBox65.Text = pageIndex.ToString();
                    this.label107.Text = "/" + ((fileF.Count - 1) / pageCount + 1).ToString();
                    printPic();
                } catch {
                }
            }

            private void button25_Click(object sender, EventArgs e)
            {
                // Reads the whole file named in label153 and plots every sample at once rather
                // than one page, leaving pageIndex and the page label untouched.
                System.IO.StreamReader reader = new System.IO.StreamReader(this.label153.Text, System.Text.Encoding.Default);
                string allToStr = reader.ReadToEnd();
                fileF = ReadSamples(allToStr);
                reader.Close();
                // An axis interval of 0 lets the chart choose its own label spacing for however
                // many points are bound.
                this.chart2.ChartAreas[0].AxisX.Interval = 0;
                this.chart2.Series[0].Points.Clear();
                this.chart2.Series[0].Color = System.Drawing.Color.Red;
                this.chart2.Series[0].Points.DataBindY(fileF);
            }

            /// <summary>
            /// Reads the samples of a capture text: one 16-bit word, then 20 skipped tokens.
            /// </summary>
            private List<short> ReadSamples(string str)
            {
                // Each sample takes two tokens, then 20 tokens are skipped, so every sample uses a
                // stride of 22 tokens. Samples start at tokens 0, 22, 44 and so on.
                List<short> samples = new List<short>();
                // Both spaces and commas split tokens. An empty token from a repeated separator
                // still counts as a token, and a pair of two empty tokens stops the read.
                string[] array = str.Split(' ', ',');
                int index = 0;
                // The loop has no count check of its own. It ends only when an exception is
                // thrown, such as an index past the array end or a token pair that is not valid
                // hex.
                while (true) {
                    try {
                        // C# evaluates operands left to right, so the first index++ reads token n
                        // and the second reads token n+1. Their joined text is parsed as up to
                        // four hex digits in two's complement: "12" and "AB" give 0x12AB = 4779,
                        // and "FF" and "FF" give -1. More than four digits overflows and also ends
                        // the read.
                        samples.Add(System.Convert.ToInt16(array[index++].Trim() + array[index++].Trim(), 16));
                    } catch {
                        break;
                    }
                    // After each sample, 20 more tokens are skipped. The token layout of the
                    // file must match this stride, or samples come out misaligned.
                    index += 20;
                }
                return samples;
            }

            /// <summary>
            /// Reads the data file named in label153 and plots its first page.
            /// </summary>
            private void GetFileData()
            {
                // Reads the whole file into memory and closes the reader before parsing, then
                // hands the text to the overload below.
                System.IO.StreamReader reader = new System.IO.StreamReader(this.label153.Text, System.Text.Encoding.Default);
                string allToStr = reader.ReadToEnd();
                reader.Close();
                GetFileData(allToStr);
            }

            /// <summary>
            /// Reads the samples of the given text as button25_Click does, then shows page 1 of
            /// them.
            /// </summary>
            private void GetFileData(string text)
            {
                // The reset to page 1 must come before printPic, which slices by pageIndex. With
                // an empty list the label reads "/1", because (0 - 1) / pageCount truncates to 0,
                // and printPic binds an empty range, clearing the chart. pageCount must be
                // positive or the divisions throw.
                fileF = ReadSamples(text);
                pageIndex = 1;
                this.textBox65.Text = pageIndex.ToString();
                this.label107.Text = "/" + ((fileF.Count - 1) / pageCount + 1).ToString();
                printPic();
            }

            /// <summary>
            /// Draws page pageIndex (from 1) of fileF, pageCount samples a page, into Series[0].
            /// </summary>
            private void printPic()
            {
                // Pages are 1-based. For pageIndex 3, pageCount 100 and 250 samples, start is 200
                // and the count is Min(100, 50) = 50, so samples 200 to 249 are drawn. A start
                // past the end throws, so callers must keep pageIndex within the page total.
                int start = (pageIndex - 1) * pageCount;
                List<short> page = fileF.GetRange(start, Math.Min(pageCount, fileF.Count - start));
                this.chart2.Series[0].Points.Clear();
                this.chart2.Series[0].Color = System.Drawing.Color.Red;
                // The slice replaces the previous page, because the points are cleared first.
                this.chart2.Series[0].Points.DataBindY(page);
            }

            private void textBox65_TextChanged(object sender, EventArgs e)
            {
                try {
                    // A page outside 1 to the total is refused and pageIndex keeps its old value.
                    // Text that is empty or not a number throws and is silently ignored.
                    int page = System.Convert.ToInt16(textBox65.Text);
                    // The page total here is the same formula the buttons use, so typed pages and
                    // button pages share the same range.
                    if (page < 1 || page > (fileF.Count - 1) / pageCount + 1) {
                        System.Windows.Forms.MessageBox.Show("输入的页数不符合逻辑");
                        return;
                    }
                    pageIndex = page;
                    // Writing the parsed number back normalizes the text, so "03" is shown as "3".
                    this.textBox65.Text = pageIndex.ToString();
                    printPic();
                } catch {
                }
            }

            private void button41_Click(object sender, EventArgs e)
            {
                // Treats the text as a 16-bit phase in which 32768 equals 180 degrees. Negative
                // values are first wrapped into 0 to 65535, so -16384 becomes 49152 and shows
                // "270.0", while 16384 shows "90.0".
                int phase = System.Convert.ToInt32(this.txt_constant_phase_sheft.Text);
                if (phase < 0) {
                    phase = (phase + 65536);
                }
                double degrees = phase * 180.0 / 32768.0;
                this.txt_theta_at_all_speed.Text = degrees.ToString("0.0");
            }

            private void button42_Click(object sender, EventArgs e)
            {
                // Same conversion as button41_Click, from textBox110 into textBox109.
                int phase = System.Convert.ToInt32(this.textBox110.Text);
                if (phase < 0) {
                    phase = (phase + 65536);
                }
                double degrees = phase * 180.0 / 32768.0;
                this.textBox109.Text = degrees.ToString("0.0");
            }

            private void button43_Click(object sender, EventArgs e)
            {
                // Drops the first three characters of the trimmed file text and writes the rest
                // back to the same path with the same encoding. The file is read completely and
                // closed before it is deleted and recreated, so the content survives in memory.
                // Text shorter than three characters throws.
                System.IO.StreamReader reader = new System.IO.StreamReader(this.label153.Text, System.Text.Encoding.Default);
                string allToStr = reader.ReadToEnd();
                reader.Close();
                // fileF is replaced by an empty list, but the chart is not redrawn here.
                fileF = new List<short>();
                string content = allToStr;
                content = content.Trim().Substring(3);
                if (System.IO.File.Exists(this.label153.Text)) {
                    System.IO.File.Delete(this.label153.Text);
                }
                System.IO.FileStream aFileStream = new System.IO.FileStream(this.label153.Text, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                System.IO.StreamWriter aStreamWriter = new System.IO.StreamWriter(aFileStream, System.Text.Encoding.Default);

                aStreamWriter.Write(content);
                aStreamWriter.Flush();

                aStreamWriter.Close();
                aFileStream.Close();
                System.Windows.Forms.MessageBox.Show("删除完成");
            }

            private void label108_Click(object sender, EventArgs e)
            {
                try {
                    // Shows the last write time of the path in the hex combo. An empty or invalid
                    // path throws, and the exception is swallowed, leaving label154 as it was.
                    System.IO.FileInfo fi = new System.IO.FileInfo(comboBox_hexFilePath.Text.Trim());
                    label154.Text = fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss");
                } catch {
                }
            }

            private void button44_Click(object sender, EventArgs e)
            {
                // After a Yes, deletes every .txt file in the folder of the path in label153.
                if (string.IsNullOrEmpty(this.label153.Text))
                    return;
                System.Windows.Forms.DialogResult resule = System.Windows.Forms.MessageBox.Show("确定要删除所有的TXT吗", "注意", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk);
                if (resule == System.Windows.Forms.DialogResult.Yes) {
                    // Keeps the path up to and including its last slash or backslash, so
                    // "C:\data\cap.txt" gives "C:\data\".
                    string filePath = this.label153.Text.Substring(0, this.label153.Text.LastIndexOfAny(new[] { '\\', '/' }) + 1);
                    // GetFiles with a pattern searches only the top folder, not subfolders.
                    string[] fileArray = System.IO.Directory.GetFiles(filePath, "*.txt");
                    foreach (string fileName in fileArray) {
                        // Each delete has its own try, so one failure shows its exception and the
                        // loop goes on to the next file.
                        try {
                            System.IO.File.Delete(fileName);
                        } catch (System.Exception ex) {
                            System.Windows.Forms.MessageBox.Show(ex.ToString());
                        }
                    }
                }
            }

            private void button45_Click(object sender, EventArgs e)
            {
                // Fills the path labels from a chosen folder. A label is set only when its file
                // exists there, so labels for missing files keep their old values. label162
                // mirrors label22, and the hex combo is reduced to the single found file and
                // selected.
                System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog();
                fbd.Description = ("请选择文件路径");
                if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    this.label159.Text = fbd.SelectedPath;
                    if (System.IO.File.Exists(fbd.SelectedPath + "\\VELVIREX1808R_FOC.asm")) {
                        this.label22.Text = fbd.SelectedPath + "\\VELVIREX1808R_FOC.asm";
                        this.label162.Text = this.label22.Text;

                    }
                    if (System.IO.File.Exists(fbd.SelectedPath + "\\DSP.c"))
                        this.label21.Text = fbd.SelectedPath + "\\DSP.c";
                    if (System.IO.File.Exists(fbd.SelectedPath + "\\VELVIREX1808R_FOC.bin"))
                        this.label20.Text = fbd.SelectedPath + "\\VELVIREX1808R_FOC.bin";
                    if (System.IO.File.Exists(fbd.SelectedPath + "\\motorConfig.h"))
                        this.label104.Text = fbd.SelectedPath + "\\motorConfig.h";
                    if (System.IO.File.Exists(fbd.SelectedPath + "\\SMC_PLL_VARS.c"))
                        this.label163.Text = fbd.SelectedPath + "\\SMC_PLL_VARS.c";
                    if (System.IO.File.Exists(fbd.SelectedPath + "\\FOC_FAN.hex")) {
                        comboBox_hexFilePath.Items.Clear();
                        comboBox_hexFilePath.Items.Add(fbd.SelectedPath + "\\FOC_FAN.hex");
                        comboBox_hexFilePath.SelectedIndex = 0;
                    }
                    // 当前状态 is set to 当前的状态.普通 only when the dialog returns OK, whether or not any
                    // file was found.
                    当前状态 = 当前的状态.普通;
                }
            }

            private void textBox111_TextChanged(object sender, EventArgs e)
            {
                // Each input change recomputes the current scale and, through it, the count box.
                CalcTorque();
            }

            private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
            {
                CalcTorque();
            }

            /// <summary>
            /// Full-scale current is Vref / (RS * gain) / 2. For example, Vref 5, RS 0.1 and gain 5
            /// give 5 / 0.5 = 10, halved to 5, shown as "5.00". These are double divisions, so a
            /// zero RS or gain gives infinity instead of throwing.
            /// </summary>
            private void CalcTorque()
            {
                double Vref = 0, RS = 0;
                double Fangda = 0.0;
                try {
                    Vref = System.Convert.ToDouble(textBox111.Text);
                } catch {
                    System.Windows.Forms.MessageBox.Show("参考电压输入有误");
                    this.textBox111.Focus();
                    // On bad input the message is shown, focus returns to the box, and no later
                    // value is read.
                    return;
                }
                // The gain comes from the combo text without its own try block, unlike the two
                // text boxes.
                Fangda = System.Convert.ToDouble(comboBox1.Text);
                try {
                    RS = System.Convert.ToDouble(this.textBox66.Text);
                } catch {
                    System.Windows.Forms.MessageBox.Show("采样电阻输入有误");
                    textBox66.Focus();
                    return;
                }
                double dMaxValue = Vref / (RS * Fangda);
                dMaxValue = dMaxValue / 2;
                label222.Text = dMaxValue.ToString("0.00");
                // The count in textBox115 depends on the same three inputs, so it is refreshed
                // only when a current has been entered.
                if (!string.IsNullOrEmpty(this.textBox114.Text)) {
                    textBox114_TextChanged(null, null);
                }
            }

            /// <summary>
            /// Converts the current in textBox114 into a count scaled so that the full-scale
            /// current from CalcTorque maps to 32767.
            /// </summary>
            private void textBox114_TextChanged(object sender, EventArgs e)
            {
                double RS = 0;
                double Fangda = 0.0;
                double dDianLiu = 0;
                double dVref = 0;
                try {
                    dDianLiu = System.Convert.ToDouble(this.textBox114.Text);
                } catch {
                    // The current is checked first, and bad or partial text shows "*****" without
                    // a message box, so typing a number digit by digit does not raise pop-ups.
                    this.textBox115.Text = "*****";
                    this.textBox114.Focus();
                    return;
                }
                try {
                    RS = System.Convert.ToDouble(this.textBox66.Text);
                } catch {
                    System.Windows.Forms.MessageBox.Show("采样电阻输入有误");
                    textBox66.Focus();
                    return;
                }
                try {
                    dVref = System.Convert.ToDouble(this.textBox111.Text);
                } catch {
                    System.Windows.Forms.MessageBox.Show("参考电压输入有误");
                    textBox111.Focus();
                    return;
                }
                Fangda = System.Convert.ToDouble(comboBox1.Text);
                // dValue is the current divided by CalcTorque's full scale. With Vref 5, RS 0.1
                // and gain 5, a current of 2.5 gives 2 * 2.5 * 0.1 * 5 / 5 = 0.5, and 0.5 * 32767
                // truncates to 16383.
                double dValue = 2 * dDianLiu * RS * Fangda / dVref;
                // Above 1 the warning is shown, but the count is still written. For example, 1.2
                // gives 39320, past the 16-bit signed range.
                if (dValue > 1)
                    System.Windows.Forms.MessageBox.Show("超出最大电流值");
                textBox115.Text = ((int)(dValue * 32767)).ToString();
            }

            private void textBox66_TextChanged(object sender, EventArgs e)
            {
                CalcTorque();
            }

            private void button50_Click(object sender, EventArgs e)
            {
                if (string.IsNullOrEmpty(this.label22.Text))
                    return;
                // Takes the folder of the path in label22, without its trailing separator.
                string sFilePath = this.label22.Text.Substring(0, this.label22.Text.LastIndexOfAny(new[] { '\\', '/' }));
                // Backslashes and forward slashes are treated alike only for this test. A match
                // must start after index 0, so a path that begins with "\Document\DSP" takes the
                // else branch.
                if (sFilePath.Replace('/', '\\').IndexOf("\\Document\\DSP") > 0) {
                    // Replace keeps the string length, so the index from the normalized copy also
                    // cuts the original. "D:\proj\Document\DSP" gives the root "D:\proj".
                    this.label159.Text = sFilePath.Substring(0, sFilePath.Replace('/', '\\').IndexOf("\\Documen"));
                    // The asm and bin files are looked up in the DSP folder itself, before
                    // sFilePath is switched to the root.
                    if (System.IO.File.Exists(sFilePath + "\\VELVIREX1808R_FOC.asm")) {
                        this.label22.Text = sFilePath + "\\VELVIREX1808R_FOC.asm";
                        this.label162.Text = this.label22.Text;

                    }
                    if (System.IO.File.Exists(sFilePath + "\\VELVIREX1808R_FOC.bin"))
                        this.label20.Text = sFilePath + "\\VELVIREX1808R_FOC.bin";
                    // From here on, the source, header and hex files are looked up in the root
                    // folder.
                    sFilePath = this.label159.Text;
                    if (System.IO.File.Exists(sFilePath + "\\DSP.c"))
                        this.label21.Text = sFilePath + "\\DSP.c";
                    if (System.IO.File.Exists(sFilePath + "\\motorConfig.h"))
                        this.label104.Text = sFilePath + "\\motorConfig.h";
                    if (System.IO.File.Exists(sFilePath + "\\SMC_PLL_VARS.c"))
                        this.label163.Text = sFilePath + "\\SMC_PLL_VARS.c";
                    // FOC_FAN.hex wins, and Objects\demo.hex is used only when it is absent. If
                    // neither exists, the combo keeps its old items.
                    if (System.IO.File.Exists(sFilePath + "\\FOC_FAN.hex")) {
                        comboBox_hexFilePath.Items.Clear();
                        comboBox_hexFilePath.Items.Add(sFilePath + "\\FOC_FAN.hex");
                        comboBox_hexFilePath.SelectedIndex = 0;
                    } else if (System.IO.File.Exists(sFilePath + "\\Objects\\demo.hex")) {
                        comboBox_hexFilePath.Items.Clear();
                        comboBox_hexFilePath.Items.Add(sFilePath + "\\Objects\\demo.hex");
                        comboBox_hexFilePath.SelectedIndex = 0;
                    }
                    if (System.IO.File.Exists(sFilePath + "\\MotorPara.h")) {
                        this.label374.Text = sFilePath + "\\MotorPara.h";
                    }
                } else {
                    // Without the Document\DSP layout, every file is looked up in the folder that
                    // holds the label22 file.
                    this.label159.Text = sFilePath;
                    if (System.IO.File.Exists(sFilePath + "\\VELVIREX1808R_FOC.asm")) {
                        this.label22.Text = sFilePath + "\\VELVIREX1808R_FOC.asm";
                        this.label162.Text = this.label22.Text;

                    }
                    if (System.IO.File.Exists(sFilePath + "\\DSP.c"))
                        this.label21.Text = sFilePath + "\\DSP.c";
                    if (System.IO.File.Exists(sFilePath + "\\VELVIREX1808R_FOC.bin"))
                        this.label20.Text = sFilePath + "\\VELVIREX1808R_FOC.bin";
                    if (System.IO.File.Exists(sFilePath + "\\motorConfig.h"))
                        this.label104.Text = sFilePath + "\\motorConfig.h";
                    if (System.IO.File.Exists(sFilePath + "\\SMC_PLL_VARS.c"))
                        this.label163.Text = sFilePath + "\\SMC_PLL_VARS.c";
                    if (System.IO.File.Exists(sFilePath + "\\FOC_FAN.hex")) {
                        comboBox_hexFilePath.Items.Clear();
                        comboBox_hexFilePath.Items.Add(sFilePath + "\\FOC_FAN.hex");
                        comboBox_hexFilePath.SelectedIndex = 0;
                    } else if (System.IO.File.Exists(sFilePath + "\\Objects\\demo.hex")) {
                        comboBox_hexFilePath.Items.Clear();
                        comboBox_hexFilePath.Items.Add(sFilePath + "\\Objects\\demo.hex");
                        comboBox_hexFilePath.SelectedIndex = 0;
                    }
                    if (System.IO.File.Exists(sFilePath + "\\MotorPara.h")) {
                        this.label374.Text = sFilePath + "\\MotorPara.h";
                    }

                }
                当前状态 = 当前的状态.普通;
            }

            private void textBox66_TextChanged_1(object sender, EventArgs e)
            {
                CalcTorque();
            }

            private void checkBox16_CheckedChanged(object sender, EventArgs e)
            {
                // Setting the index raises the combo's SelectedIndexChanged event only when the
                // index actually changes.
                comboBox1.SelectedIndex = 当前ADC放大倍数;
            }

            private void textBox127_TextChanged(object sender, EventArgs e)
            {
                CalcTorque();
            }

            private void button60_Click(object sender, EventArgs e)
            {
                // Series[0] gets the curve sqrt(0.9025 - FQ15(a)^2) and Series[1] an eight-segment
                // straight-line version of it. Series[2] and Series[3] only get colors here.
                this.chart2.Series[0].Points.Clear();
                this.chart2.Series[0].Color = System.Drawing.Color.Red;
                this.chart2.Series[1].Color = System.Drawing.Color.Green;
                this.chart2.Series[2].Color = System.Drawing.Color.Black;
                this.chart2.Series[3].Color = System.Drawing.Color.Blue;
                List<double> pointerList = new List<double>();
                int segmentStart = 0;
                int segmentEnd = 0;
                double PointValue = 0;
                double A1 = 0.9025;
                // Stepping by 11 from 0 to 32758 gives 2979 points. Every a stays below 32767, so
                // the cast to short cannot wrap.
                for (int a = 0 ; a < 32767 ; a += 11) {
                    double value = Math.Sqrt(A1 - FQ15((short)a) * FQ15((short)a));
                    pointerList.Add(value);
                }
                this.chart2.Series[0].Points.DataBindY(pointerList);
                pointerList.Clear();
                // The segment bounds are 0, 6000, 10000, 16000, 20000, 24000, 26000, 28000 and
                // 31000. Each case reuses the previous end as its start, so the cases must run in
                // this order.
                for (int i = 0 ; i < 8 ; i += 1) {
                    switch (i) {
                        case 0:
                            segmentStart = 0;
                            segmentEnd = 6000;
                            break;
                        case 1:
                            segmentStart = segmentEnd;
                            segmentEnd = 10000;
                            break;
                        case 2:
                            segmentStart = segmentEnd;
                            segmentEnd = 16000;
                            break;
                        case 3:
                            segmentStart = segmentEnd;
                            segmentEnd = 20000;
                            break;
                        case 4:
                            segmentStart = segmentEnd;
                            segmentEnd = 24000;
                            break;
                        case 5:
                            segmentStart = segmentEnd;
                            segmentEnd = 26000;
                            break;
                        case 6:
                            segmentStart = segmentEnd;
                            segmentEnd = 28000;
                            break;
                        case 7:
                            segmentStart = segmentEnd;
                            segmentEnd = 31000;
                            break;
                    }

                    // A and B are the curve values at the segment ends.
                    double A = Math.Sqrt(A1 - FQ15((short)segmentStart) * FQ15((short)segmentStart));
                    double B = Math.Sqrt(A1 - FQ15((short)segmentEnd) * FQ15((short)segmentEnd));
                    double k = (A - B) / (segmentStart - segmentEnd);
                    // k is the chord slope, and A - k*start equals B - k*end for a chord, so b,
                    // the average of the two, is that shared intercept. The line passes through
                    // both segment ends.
                    double b = (A + B - (segmentStart * k + segmentEnd * k)) / 2;

                    // The step of 11 restarts at each segment start, giving 546, 364, 546, 364,
                    // 364, 182, 182 and 273 points, 2821 in all.
                    for (int a = segmentStart ; a < segmentEnd ; a += 11) {
                        PointValue = k * a + b;
                        pointerList.Add(PointValue);
                    }
                }
                // DataBindY plots against point position, not a. The 2821 linear points and the
                // 2979 curve points therefore line up only roughly, and the linear series stops at
                // 31000.
                this.chart2.Series[1].Points.DataBindY(pointerList);

            }

            private void dataGridView1_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
            {
                // Cells 0 and 1 of the clicked row give the name and current value shown in the
                // modal 修改值 dialog.
                string sFc = this.dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString();
                string sVal = this.dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString();
                string rAC = "";
                修改值 frm = new 修改值("寄存器", sFc, rAC, sVal);
                frm.Owner = this;
                frm.ShowDialog();
                // setValue is read after the dialog closes. When it is not empty, it is written
                // back in upper case and parsed as hex into the core_status field chosen by the
                // row number.
                if (!string.IsNullOrEmpty(setValue)) {
                    this.dataGridView1.Rows[e.RowIndex].Cells[1].Value = setValue.ToUpper();
                    // Rows 0 to 7 go to r[0] to r[7]. The remaining rows are matched against
                    // GridRow values.
                    if (e.RowIndex < 8)
                        core_status.r[e.RowIndex] = System.Convert.ToUInt16(setValue.ToUpper(), 16);
                    else if (e.RowIndex == (int)GridRow.dp0)
                        core_status.dp0 = System.Convert.ToUInt16(setValue.ToUpper(), 16);
                    else if (e.RowIndex == (int)GridRow.dp1)
                        core_status.dp1 = System.Convert.ToUInt16(setValue.ToUpper(), 16);
                    else if (e.RowIndex == (int)GridRow.pc)
                        core_status.PC = System.Convert.ToUInt16(setValue.ToUpper(), 16);
                    else if (e.RowIndex == (int)GridRow.lnkr)
                        core_status.lnkr = System.Convert.ToUInt16(setValue.ToUpper(), 16);

                    else if (e.RowIndex == (int)GridRow.loop)
                        core_status.loop = System.Convert.ToUInt16(setValue.ToUpper(), 16);
                    else if (e.RowIndex == (int)GridRow.lir)
                        core_status.lir = System.Convert.ToUInt16(setValue.ToUpper(), 16);
                    else if (e.RowIndex == (int)GridRow.psr) {
                        // The binary text is padded to five digits so the positions from the end
                        // always exist. Bit 0 sets c, bit 1 ov, bit 2 z and bit 4 cf, and bit 3 is
                        // not read. For example, 0x13 gives "10011", so c=1, ov=1, z=0 and cf=1.
                        string bits = System.Convert.ToString(System.Convert.ToUInt16(setValue.ToUpper(), 16), 2).PadLeft(5, '0');
                        // Subtracting 48, the code of '0', turns the digit character into 0 or 1.
                        core_status.psr.c_flag = bits[bits.Length - 1] - 48;
                        core_status.psr.ov_flag = bits[bits.Length - 2] - 48;
                        core_status.psr.z_flag = bits[bits.Length - 3] - 48;
                        core_status.psr.cf_flag = bits[bits.Length - 5] - 48;
                    } else if (e.RowIndex == (int)GridRow.pmr) {
                        // Bit 0 sets rf, bit 1 sd and bit 2 sat. For example, 0x5 gives "101", so
                        // rf=1, sd=0 and sat=1.
                        string bits = System.Convert.ToString(System.Convert.ToUInt16(setValue.ToUpper(), 16), 2).PadLeft(3, '0');
                        core_status.pmr.rf_flag = bits[bits.Length - 1] - 48;
                        core_status.pmr.sd_flag = bits[bits.Length - 2] - 48;
                        core_status.pmr.sat_flag = bits[bits.Length - 3] - 48;
                    } else if (e.RowIndex == (int)GridRow.a0) {
                        core_status.areg.a0 = System.Convert.ToUInt16(setValue.ToUpper(), 16);
                    } else if (e.RowIndex == (int)GridRow.a1) {
                        core_status.areg.a1 = System.Convert.ToUInt16(setValue.ToUpper(), 16);
                    } else if (e.RowIndex == (int)GridRow.a2)
                        core_status.areg.a2 = (char)System.Convert.ToByte(setValue.ToUpper(), 16);
                    // Called only after a non-empty value, to redraw the grid values.
                    进制显示();
                }
            }

            private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
            {
                // Builds the help text for the chosen problem. iCount numbers the items from 1 and
                // resets on each call, because it is a local.
                string strSolution = "";
                int iCount = 1;
                if (comboBox2.SelectedIndex == 0) {
                    strSolution = "1 . 如果这个时候有大电流 ，是不是电流采样有问题，因为采样出来的电流超过了最大值，导致其他的参数算错，比方说电流太大，就多缩小放大倍数" + "\r\n";
                    strSolution += "2 . 如果这个时候有大电流 ，是不是初始力矩太大，可以缩小试试，先可以很小，例：0.01" + "\r\n";
                    strSolution += "3 . 试试加大开环时间，如果开环时间很小，那么每次增加的角度就会很大，容易出错，加大时间，减小每次增加的角度" + "\r\n";
                    strSolution += "4 . 看左边的方法，计算出合适的放大电阻和放大倍数" + "\r\n";
                    strSolution += "5 . 电机吱吱的叫，但是不转，可以增加力矩试试" + "\r\n";
                } else if (comboBox2.SelectedIndex == 1) {
                    strSolution = iCount++ + " . THETA_ERROR 有问题 ,通过打印 THETA_ERROR，求出正确的值" + "\r\n";
                    strSolution += iCount++ + " . 求出的THETA_ERROR 可能有问题 ,这个时候只能人工增加或者减小THETA_ERR，直到猜出正确的值" + "\r\n";
                    strSolution += iCount++ + " . THETA_ERROR 范围在-32767~32767中，增加 MAXLINEARSMC" + "\r\n";
                    strSolution += iCount++ + " . THETAERR如果是常数，看下IAIB" + "\r\n";
                    strSolution += iCount++ + " . 电机转的太快了(太慢)，可以减小（增大）最小转速试试" + "\r\n";
                    strSolution += iCount++ + " . 如果电机无论什么补偿角度都无法进入闭环，可能是放大倍数太小，导致采样电流小，可以增加放大倍数或者增大采样电阻阻值" + "\r\n";
                    strSolution += iCount++ + " . 查看IA等信息，看电流是不是超出了最大保护电流值，或者直接超出了32767" + "\r\n";
                    strSolution += iCount++ + " . 是不是过冲了？EnterCloseInit()，将力减小点" + "\r\n";
                } else if (comboBox2.SelectedIndex == 2) {
                    strSolution = iCount++ + " . 定子转一转，转子也要转一转，如果不是，查看2硬件连接是否松了" + "\r\n";
                    strSolution += iCount++ + " . 修改THETA_ERROR 试试" + "\r\n";
                    strSolution += iCount++ + " . 可以看下IA什么的，如果比较小，可以增加放大倍数，或者更改采样电阻，变大试试" + "\r\n";

                } else if (comboBox2.SelectedIndex == 3) {
                    strSolution = iCount++ + " . 调死区，记得.H中PWM_SEVEN_LIMIT也要改=死区时间*73728000,算出的值在加大一点点" + "\r\n";
                    strSolution += iCount++ + " . 修改THETA_ERROR 试试" + "\r\n";
                    strSolution += iCount++ + " . 降低PWM频率 试试" + "\r\n";
                    strSolution += iCount++ + " . 如果电机一直到不了额定最高转速，查看主板上电源电压是否在转速较高时被拉低，若是可提高电源电压，此时电机可能会达到最高转速" + "\r\n";
                    strSolution += iCount++ + " . 可能是D轴、Q轴、或W的PI参数限制，可以尝试调整他们的MAX、MIN值，若依然不行，且没有其他错误导致，可以降低PWM频率，减小死区（同时减小PWM保护值，但保护值计算出的时间需比死区时间略长），增大开方值" + "\r\n";
                    strSolution += iCount++ + " .打印THETAERR看看，或者直接改成90度" + "\r\n";
                    strSolution += iCount++ + " .打印winref,woutmax,pwm占空比有没有到最大，都看看" + "\r\n";

                } else if (comboBox2.SelectedIndex == 4) {
                    strSolution = iCount++ + " . 可能电机的3相线中的某相没有接好，万用表分别量2相之间的电压，看是否都一致" + "\r\n";

                } else if (comboBox2.SelectedIndex == 5) {
                    strSolution = iCount++ + " . 单电阻滑模程序，顺时针堵转OK，实际估计转速超过最大设定转速时，将最大转 速赋值给估计Omega" + "\r\n";
                    strSolution += "myOmegaValue = (Omega_H << 8) + (Omega_L);" + "\r\n";
                    strSolution += "if(myOmegaValue > OMEGA5)" + "\r\n";
                    strSolution += "{" + "\r\n";
                    strSolution += "\tOmega_H = 0x7a;\t//omega5" + "\r\n";
                    strSolution += "\tOmega_L = 0xab;" + "\r\n";

                } else if (comboBox2.SelectedIndex == 6) {
                    strSolution = iCount++ + " . SFRPAGE  这个很重要，在配置寄存器的时候，需要增加，中断里的时候，PAGE 是自动赋值的，其他的时候，需要手动赋值" + "\r\n";
                    strSolution += iCount++ + " . 电机堵转时候，电机重启，可以打印 RSTFLAG，这个寄存器，如果是掉电保护，查看5V有没有掉电，如果有，用好点的LDO，HT7550" + "\r\n";
                    strSolution += iCount++ + " . 电机稍微加点力就停，可以增大采样电阻试试，怀疑是采的反电动势太小" + "\r\n";
                    strSolution += iCount++ + " . 电机出现电磁声，考虑是否参考电压2.5V不准" + "\r\n";

                } else if (comboBox2.SelectedIndex == 7) {
                    strSolution = iCount++ + " . 试试调节 W的PI，I小的时候，力会慢慢增加，I大的时候，力会加的很快，容易过流" + "\r\n";

                } else if (comboBox2.SelectedIndex == 8) {
                    strSolution = iCount++ + " . 在开机的一瞬间，电流很大，电机不转，考虑改下  S16_PHASE_SHIFT，这个不一定是 0" + "\r\n";
                    strSolution += iCount++ + " . 在开机的一瞬间，电流很大，过流保护，开了改下 WPI，原因是PI调节【0-OMEGA】，OMEGA太大，算出的WOUT比较大，这样算出的力矩就比较大，造成过流" + "\r\n\r\n";
                    strSolution += iCount++ + " . 如何确定状态值: " + "\r\n"
                    + "  在FOC代码下，让电机转动，设置好CW或者CCW，打印2次，1次打印THETA或者ANGLE，这样可以知道电机在某方向转的时候，电机角度是增加还是减小的. ";
                    strSolution += @"HALLValue = HallA + (HallB<<1) + (HallC<<2)，2 打印HALLVALUE，看出状态的顺序，例513264还是462315. 找到下面的定义，按顺序换值，最多6次就可以找到正确的状态" + "\r\n";
                    strSolution += "#define STATE_0 (u8)0" + "\r\n";
                    strSolution += "#define STATE_5 (u8)4" + "\r\n";
                    strSolution += "#define STATE_1 (u8)5" + "\r\n";
                    strSolution += "#define STATE_3 (u8)1" + "\r\n";
                    strSolution += "#define STATE_2 (u8)3" + "\r\n";
                    strSolution += "#define STATE_6 (u8)2" + "\r\n";
                    strSolution += "#define STATE_4 (u8)6" + "\r\n";
                    strSolution += "或者在无感的软件中，先看下HALL的值，还要看这个时候软件中是正转还是反转，如果是设置是正转，但是电机的反转，还要多调下\n现在电机是反转，设置是正转的方法: 看 函数 HallEstimateSpeed的最后一句话，看CW是加，还是CCW是加THETA\n这个时候打印THETA，";



                } else if (comboBox2.SelectedIndex == 9)
                    strSolution += "加大MAXLINEARSMC";
                this.richTextBox15.Text = strSolution;
            }

            private void radioButton15_CheckedChanged(object sender, EventArgs e)
            {
                // Runs only when this radio becomes checked; unchecking falls through to calc().
                if (radioButton15.Checked) {
                    // The lock-time box's back color is kept as the normal color, used to
                    // un-highlight omega boxes that already match.
                    System.Drawing.Color perColor = txt_locktimeinsec.BackColor;
                    int iPair = 0;
                    int.TryParse(txt_pole_pairs.Text, out iPair);
                    double dRs = 0;
                    double.TryParse(txt_Rs.Text, out dRs);
                    double dLs = System.Convert.ToDouble(txt_Ls.Text);
                    int iMinSpeed = 0;
                    int.TryParse(txt_min_speed.Text, out iMinSpeed);
                    int iMaxSpeed = 0;
                    int.TryParse(txt_max_speed.Text, out iMaxSpeed);
                    double dLockTimeInSec = 0;
                    double.TryParse(txt_locktimeinsec.Text, out dLockTimeInSec);
                    double dOpenloopTimeInSec = 0;
                    double.TryParse(txt_openlooptimeinsec.Text, out dOpenloopTimeInSec);
                    double dTheta = 0;
                    double.TryParse(txt_theta_at_all_speed.Text, out dTheta);
                    double dSMCGain = 0;
                    double.TryParse(txt_smcgain.Text, out dSMCGain);
                    double dMaxLinearSMC = 0;
                    double.TryParse(txt_maxlinearsmc.Text, out dMaxLinearSMC);

                    double dScale = 0;
                    double.TryParse(txt_scaling.Text, out dScale);
                    int iSpeed4 = 0;
                    int.TryParse(txt_speed4.Text, out iSpeed4);
                    double iTheta = 0;
                    double.TryParse(textBox109.Text, out iTheta);
                    int iSpeed0 = 0;
                    int.TryParse(txt_speed0.Text, out iSpeed0);
                    int iSpeed3 = 0;
                    int.TryParse(txt_speed3.Text, out iSpeed3);
                    int iSpeed2 = 0;
                    int.TryParse(txt_speed2.Text, out iSpeed2);
                    int iSpeed1 = 0;
                    int.TryParse(txt_speed1.Text, out iSpeed1);
                    int iOmega0 = 0;
                    int iOmega5 = 0;

                    // omegaPerSpeed is the omega per unit of speed. With 2 pole pairs and 10000 in
                    // textBox116 it is 143165576 / 10000 = 14316.5576.
                    double omegaPerSpeed = 71582788 * iPair / System.Convert.ToDouble(this.textBox116.Text);

                    int.TryParse(txt_speed5.Text, out iOmega5);

                    int iFREQ_SPEEDLOOP = 0;
                    int.TryParse(this.txt_FREQ_SPEEDLOOP.Text, out iFREQ_SPEEDLOOP);

                    string sOmega0val = txt_omega0.Text;
                    string sOmega = "";

                    // Speed 100 with that factor gives 1431655.76, which rounds to 1431656.
                    // Math.Round rounds exact halves to even. Each speed box is parsed here with
                    // Convert.ToInt32, so each must hold an integer.
                    sOmega = Math.Round(omegaPerSpeed * System.Convert.ToInt32(txt_speed0.Text)).ToString();
                    // The comparison is on text, so a box holding "01431656" counts as different,
                    // is painted red and is overwritten.
                    if (string.Equals(sOmega0val, sOmega)) {
                        txt_omega0.BackColor = perColor;
                    } else {
                        txt_omega0.BackColor = System.Drawing.Color.Red;
                        txt_omega0.Text = sOmega;
                    }
                    // Only omega0 is read back as a number after its update. The other five boxes
                    // are only checked and rewritten.
                    int.TryParse(txt_omega0.Text, out iOmega0);
                    sOmega0val = txt_omega1.Text;
                    sOmega = Math.Round(omegaPerSpeed * System.Convert.ToInt32(txt_speed1.Text)).ToString();
                    if (string.Equals(sOmega0val, sOmega)) {
                        txt_omega1.BackColor = perColor;
                    } else {
                        txt_omega1.BackColor = System.Drawing.Color.Red;
                        txt_omega1.Text = sOmega;
                    }
                    sOmega0val = txt_omega2.Text;
                    sOmega = Math.Round(omegaPerSpeed * System.Convert.ToInt32(txt_speed2.Text)).ToString();
                    if (string.Equals(sOmega0val, sOmega)) {
                        txt_omega2.BackColor = perColor;
                    } else {
                        txt_omega2.BackColor = System.Drawing.Color.Red;
                        txt_omega2.Text = sOmega;
                    }
                    sOmega0val = txt_omega3.Text;
                    sOmega = Math.Round(omegaPerSpeed * System.Convert.ToInt32(txt_speed3.Text)).ToString();
                    if (string.Equals(sOmega0val, sOmega)) {
                        txt_omega3.BackColor = perColor;
                    } else {
                        txt_omega3.BackColor = System.Drawing.Color.Red;
                        txt_omega3.Text = sOmega;
                    }
                    sOmega0val = txt_omega4.Text;
                    sOmega = Math.Round(omegaPerSpeed * System.Convert.ToInt32(txt_speed4.Text)).ToString();
                    if (string.Equals(sOmega0val, sOmega)) {
                        txt_omega4.BackColor = perColor;
                    } else {
                        txt_omega4.BackColor = System.Drawing.Color.Red;
                        txt_omega4.Text = sOmega;
                    }
                    sOmega0val = txt_omega5.Text;
                    sOmega = Math.Round(omegaPerSpeed * System.Convert.ToInt32(txt_speed5.Text)).ToString();
                    if (string.Equals(sOmega0val, sOmega)) {
                        txt_omega5.BackColor = perColor;
                    } else {
                        txt_omega5.BackColor = System.Drawing.Color.Red;
                        txt_omega5.Text = sOmega;
                    }
                } else {
                    // Unchecking this option recomputes through calc(), the same call the other
                    // radio buttons make.
                    calc();
                }
            }

            private void radioButton17_CheckedChanged(object sender, EventArgs e)
            {
                // Each of these radio changes, checked or unchecked, reruns calc().
                calc();
            }

            private void radioButton18_CheckedChanged(object sender, EventArgs e)
            {
                calc();
            }

            private void radioButton19_CheckedChanged(object sender, EventArgs e)
            {
                calc();
            }

            private void radioButton16_CheckedChanged(object sender, EventArgs e)
            {
                calc();
            }
    }
}
