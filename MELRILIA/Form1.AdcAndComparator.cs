/*
 * Generates C source text for a microcontroller's ADC and analog comparator from the form's
 * settings, and keeps related controls in step while the user edits them. For the ADC,
 * button27_Click validates the inputs and clears the code box richTextBox18 and the prototype box
 * richTextBox17. It then appends one read function for each checked single-ended or differential
 * channel, through GetVoltageValue or GetVoltageValueCHAFEN, and both builders read the reference
 * choice from comboBox82. The checkbox handlers preset or clear each channel's combo boxes, and
 * some second combo boxes, such as comboBox60, are driven by both a single-ended and a
 * differential checkbox, so whichever handler ran last decides their value. For the comparator,
 * button33_Click validates the voltage boxes, derives the CMPVDD and CMPREF values, and writes
 * CMP_Init into richTextBox20 and its prototype into richTextBox19.
 */
using System;
using System.Windows.Forms;


namespace MELRILIA
{
    public partial class Form1 : Form
    {
        #region  ADC模块

        /// <summary>
        /// Output follows a fixed order: all single-ended functions in checkbox order, then the
        /// differential ones, so PC0 (code 07) is emitted after PB4 (code 0A). The boxes are
        /// cleared only after adc合法性判断 passes, so a failed check leaves the previous output in
        /// place.
        /// </summary>
        private void button27_Click(object sender, EventArgs e)
        {
            if (!adc合法性判断()) return;
            richTextBox18.Text = "";
            richTextBox17.Text = "";

            if (checkBox120.Checked)
            {
                // Arguments are the function name, the description handed to StandHead, the two
                // hex digits placed after 0x in ADCCON0, the pin label for the inline comment, and
                // the combo box whose index picks single or continuous mode.
                GetVoltageValue("GetPA0VoltageValue", "获得PA0电压", "00", "PA0", comboBox18);
            }
            if (checkBox121.Checked)
            {
                GetVoltageValue("GetPA1VoltageValue", "获得PA1电压", "01", "PA1", comboBox19);
            }
            if (checkBox122.Checked)
            {
                GetVoltageValue("GetPA2VoltageValue", "获得PA2电压", "02", "PA2", comboBox20);
            }
            if (checkBox123.Checked)
            {
                GetVoltageValue("GetPA3VoltageValue", "获得PA3电压", "03", "PA3", comboBox21);
            }
            if (checkBox124.Checked)
            {
                GetVoltageValue("GetPA4VoltageValue", "获得PA4电压", "04", "PA4", comboBox22);
            }
            if (checkBox125.Checked)
            {
                GetVoltageValue("GetPA5VoltageValue", "获得PA5电压", "05", "PA5", comboBox23);
            }
            if (checkBox126.Checked)
            {
                GetVoltageValue("GetPA6VoltageValue", "获得PA6电压", "06", "PA6", comboBox24);
            }
            if (checkBox127.Checked)
            {
                // Channel codes are not in pin order: PB2, PB3 and PB4 use 08, 09 and 0A, while
                // PC0 further down uses 07.
                GetVoltageValue("GetPB2VoltageValue", "获得PB2电压", "08", "PB2", comboBox25);
            }
            if (checkBox128.Checked)
            {
                GetVoltageValue("GetPB3VoltageValue", "获得PB3电压", "09", "PB3", comboBox26);
            }
            if (checkBox129.Checked)
            {
                GetVoltageValue("GetPB4VoltageValue", "获得PB4电压", "0A", "PB4", comboBox27);
            }
            if (checkBox130.Checked)
            {
                GetVoltageValue("GetPC0VoltageValue", "获得PC0电压", "07", "PC0", comboBox28);
            }
            if (checkBox1.Checked)
            {
                // Every differential pair uses the same ADCCON0 code 0b. The pair is told apart
                // only by the last argument, which GetVoltageValueCHAFEN writes into bits 4 and 5
                // of ADCPGAC. The three combo boxes are passed as mode, phase and gain, in that
                // order.
                GetVoltageValueCHAFEN("GetPA0PB2VoltageValue", "获得PA0,PB2 差分电压", "0b", "PA0,PB2", comboBox91, comboBox90, comboBox92, 0);
            }
            if (checkBox3.Checked)
            {
                GetVoltageValueCHAFEN("GetPA1PA2VoltageValue", "获得PA1,PA2 差分电压", "0b", "PA1,PA2", comboBox94, comboBox93, comboBox95, 1);
            }
            if (checkBox6.Checked)
            {
                GetVoltageValueCHAFEN("GetPA6PA5VoltageValue", "获得PA6,PA5 差分电压", "0b", "PA6,PA5", comboBox97, comboBox96, comboBox98, 2);
            }
            if (checkBox7.Checked)
            {
                GetVoltageValueCHAFEN("GetPB3PB4VoltageValue", "获得PB3,PB4 差分电压", "0b", "PB3,PB4", comboBox80, comboBox99, comboBox79, 3);
            }
            // When no pair is checked, a note is appended asking for a write of 0x80 to ADCPGAC in
            // main, which the emitted comment labels as turning the PGA off. When any pair is
            // checked, the note is skipped, because each differential function writes ADCPGAC
            // itself.
            if (!checkBox1.Checked && !checkBox3.Checked && !checkBox6.Checked && !checkBox7.Checked)
            {
                richTextBox18.Text += "//////在Main函数中找个地方加上\r\n";
                richTextBox18.Text += "SFRPAGE   = 0x00;   \r\n";
                richTextBox18.Text += "ADCPGAC   = 0x80;   //关闭PGA\r\n";
            }

        }


        //获得差分电压
        private void GetVoltageValueCHAFEN(string functionName, string description, string channelCode, string pinName, ComboBox modeBox, ComboBox phaseBox, ComboBox gainBox, int pairIndex)
        {
            // Appends one u16 function that configures a differential read and busy-waits for the
            // result. The text is appended in emission order, and each multi-line register
            // expression is closed by the ';' on its last term only.
            StandHead(richTextBox18, functionName, description);
            richTextBox18.Text += "u16 " + functionName + "()\r\n";
            richTextBox18.Text += "{\r\n";
            richTextBox18.Text += "     u16 ADC_Value = 0;\r\n\r\n";
            richTextBox18.Text += "     SFRPAGE   = 0x00;\t    \r\n";
            richTextBox18.Text += "     ADCCON0   = 0x" + channelCode + "\t   // " + pinName + "\r\n";
            // Only index 0 gives single mode. Any other index, including -1 when nothing is
            // selected, emits the continuous-mode bit.
            if (modeBox.SelectedIndex == 0)
            {
                richTextBox18.Text += "                      | 0 << 5\t   //单次模式 \r\n";
            }
            else
            {
                richTextBox18.Text += "                      | 1 << 5\t   //连续模式 \r\n";
            }
            // The ';' here closes the ADCCON0 expression begun two lines up, whose later terms
            // each start with '|'.
            richTextBox18.Text += "                      | 1 << 4;\t   //打开ADC \r\n";
            // ADCPGAC is also one expression. It runs until the gain line, which carries the ';'.
            // When pairIndex is not 0 to 3, no pair line is written.
            richTextBox18.Text += "     ADCPGAC   = 0x00\t    \r\n";
            if (pairIndex == 0)
            {
                richTextBox18.Text += "                      | 0 << 4\t   //选择PA0,PB2 \r\n";
            }
            else if (pairIndex == 1)
            {
                richTextBox18.Text += "                      | 1 << 4\t   //选择PA1,PA2 \r\n";
            }
            else if (pairIndex == 2)
            {
                richTextBox18.Text += "                      | 2 << 4\t   //选择PA5,PA6 \r\n";
            }
            else if (pairIndex == 3)
            {
                richTextBox18.Text += "                      | 3 << 4\t   //选择PB3,PB4 \r\n";
            }
            // Index 0 sets bit 3 to 1. Any other index, -1 included, writes 0.
            if (phaseBox.SelectedIndex == 0)
            {
                richTextBox18.Text += "                      | 1 << 3\t   //同相 \r\n";
            }
            else
            {
                richTextBox18.Text += "                      | 0 << 3\t   //反相 \r\n";
            }
            // The gain item is split at the full-width colon '：'. The part before it is read as
            // binary and written in decimal, so a prefix of 110 is emitted as "| 6 << 0". A prefix
            // that is not binary digits makes Convert.ToInt32 throw, and text without '：' makes
            // the [1] index on the next line throw.
            string gain = Convert.ToString(Convert.ToInt32(gainBox.Text.Split('：')[0], 2), 10);
            string gainNote = gainBox.Text.Split('：')[1];
            richTextBox18.Text += "                      | " + gain + " << 0;\t   //放大倍数 " + gainNote + "\r\n";
            // The reference comes from comboBox82, not from a parameter, so every function
            // generated in one click gets the same ADCCON1 value. Index 0 writes 0 << 4, index 1
            // writes 1 << 4, and every other index, -1 included, writes 2 << 4.
            if (comboBox82.SelectedIndex == 0)
            {
                richTextBox18.Text += "     ADCCON1   = 0 << 4;\t   //内部2.5V参考电压 \r\n\r\n";
            }
            else if (comboBox82.SelectedIndex == 1)
            {
                richTextBox18.Text += "     ADCCON1   = 1 << 4;\t   //模拟供电 VDDA \r\n\r\n";
            }
            else
            {
                richTextBox18.Text += "     ADCCON1   = 2 << 4;\t   //芯片外部输入参考电压(PA7 管脚) \r\n\r\n";
            }
            // The emitted code starts the conversion and polls bit 6 of ADCCON0 (mask 0x40). It
            // then clears that bit with the mask 0xbf and combines ADCRH as the high byte with
            // ADCRL as the low byte.
            richTextBox18.Text += "     ADCCON0   |= 1 << 7;\t   //启动ADC转换 \r\n\r\n";
            richTextBox18.Text += "     while(1)\t    \r\n";
            richTextBox18.Text += "     {\t    \r\n";
            richTextBox18.Text += "         if((ADCCON0&0x40) == 0x40)\r\n";
            richTextBox18.Text += "         {\r\n";
            richTextBox18.Text += "             ADCCON0 &= 0xbf;\r\n";
            richTextBox18.Text += "             ADC_Value = (ADCRH<<8) + ADCRL;\r\n";
            richTextBox18.Text += "             break;\r\n";
            richTextBox18.Text += "         }\r\n";
            richTextBox18.Text += "     }\t    \r\n\r\n";
            richTextBox18.Text += "     return ADC_Value; \r\n";
            richTextBox18.Text += "}\r\n\r\n\r\n";
            // Each function in richTextBox18 gets a matching declaration in richTextBox17, in the
            // same order.
            richTextBox17.Text += "u16 " + functionName + "();\r\n";

        }

        //生成代码
        private void GetVoltageValue(string functionName, string description, string channelCode, string pinName, ComboBox modeBox)
        {

            // Emits the same shape as GetVoltageValueCHAFEN without the ADCPGAC block, so the
            // reference and polling code follows straight after ADCCON0. The two builders keep
            // separate copies of the shared text, so an edit to one does not reach the other.
            StandHead(richTextBox18, functionName, description);
            richTextBox18.Text += "u16 " + functionName + "()\r\n";
            richTextBox18.Text += "{\r\n";
            richTextBox18.Text += "     u16 ADC_Value = 0;\r\n\r\n";
            richTextBox18.Text += "     SFRPAGE   = 0x00;\t    \r\n";
            richTextBox18.Text += "     ADCCON0   = 0x" + channelCode + "\t   // " + pinName + "\r\n";
            // As in the differential builder, only index 0 selects single mode.
            if (modeBox.SelectedIndex == 0)
            {
                richTextBox18.Text += "                      | 0 << 5\t   //单次模式 \r\n";
            }
            else
            {
                richTextBox18.Text += "                      | 1 << 5\t   //连续模式 \r\n";
            }
            richTextBox18.Text += "                      | 1 << 4;\t   //打开ADC \r\n";
            // Indexes 2 and 3, and -1, all emit 2 << 4 here.
            if (comboBox82.SelectedIndex == 0)
            {
                richTextBox18.Text += "     ADCCON1   = 0 << 4;\t   //内部2.5V参考电压 \r\n\r\n";
            }
            else if (comboBox82.SelectedIndex == 1)
            {
                richTextBox18.Text += "     ADCCON1   = 1 << 4;\t   //模拟供电 VDDA \r\n\r\n";
            }
            else
            {
                richTextBox18.Text += "     ADCCON1   = 2 << 4;\t   //芯片外部输入参考电压(PA7 管脚) \r\n\r\n";
            }
            richTextBox18.Text += "     ADCCON0   |= 1 << 7;\t   //启动ADC转换 \r\n\r\n";
            richTextBox18.Text += "     while(1)\t    \r\n";
            richTextBox18.Text += "     {\t    \r\n";
            richTextBox18.Text += "         if((ADCCON0&0x40) == 0x40)\r\n";
            richTextBox18.Text += "         {\r\n";
            richTextBox18.Text += "             ADCCON0 &= 0xbf;\r\n";
            richTextBox18.Text += "             ADC_Value = (ADCRH<<8) + ADCRL;\r\n";
            richTextBox18.Text += "             break;\r\n";
            richTextBox18.Text += "         }\r\n";
            richTextBox18.Text += "     }\t    \r\n\r\n";
            richTextBox18.Text += "     return ADC_Value; \r\n";
            richTextBox18.Text += "}\r\n\r\n\r\n";
            richTextBox17.Text += "u16 " + functionName + "();\r\n";

        }


        //内外参考电压切换处理，单片机编译时会有冲突
        private void comboBox82_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Index 0 fills textBox12 with 2.5. Indexes 2 and 3 force comboBox67 to index 1 and
            // leave textBox12 unchanged. Index 1 and any other value clear textBox12.
            if (comboBox82.SelectedIndex == 0)
            {
                textBox12.Text = "2.5";
            }
            else
                if (comboBox82.SelectedIndex == 2)
                {
                    comboBox67.SelectedIndex = 1;
                }
                else
                    if (comboBox82.SelectedIndex == 3)
                    {
                        comboBox67.SelectedIndex = 1;
                    }
                    else
                    {
                        textBox12.Text = "";
                    }

        }


        /// <summary>
        /// Checking presets the mode box to index 0, which the builders treat as single mode, and
        /// sets comboBox60 to index 1, the same index CMP合法性判断 sets on comboBox63 with the note
        /// 模拟输入. Unchecking sets both to -1, which clears the selection. The channel handlers below
        /// follow this pattern, each with its own pair of boxes.
        /// </summary>
        private void checkBox120_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox120.Checked)
            {
                comboBox18.SelectedIndex = 0;
                comboBox60.SelectedIndex = 1;

            }
            else
            {
                comboBox18.SelectedIndex = -1;
                comboBox60.SelectedIndex = -1;
            }
        }

        private void checkBox121_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox121.Checked)
            {
                comboBox19.SelectedIndex = 0;
                comboBox61.SelectedIndex = 1;
            }
            else
            {
                comboBox19.SelectedIndex = -1;
                comboBox61.SelectedIndex = -1;
            }
        }

        private void checkBox122_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox122.Checked)
            {
                comboBox20.SelectedIndex = 0;
                comboBox62.SelectedIndex = 1;
            }
            else
            {
                comboBox20.SelectedIndex = -1;
                comboBox62.SelectedIndex = -1;
            }
        }

        private void checkBox123_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox123.Checked)
            {
                comboBox21.SelectedIndex = 0;
                comboBox63.SelectedIndex = 1;
            }
            else
            {
                comboBox21.SelectedIndex = -1;
                comboBox63.SelectedIndex = -1;
            }
        }

        private void checkBox124_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox124.Checked)
            {
                comboBox22.SelectedIndex = 0;
                comboBox64.SelectedIndex = 1;
            }
            else
            {
                comboBox22.SelectedIndex = -1;
                comboBox64.SelectedIndex = -1;
            }
        }

        private void checkBox125_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox125.Checked)
            {
                comboBox23.SelectedIndex = 0;
                comboBox65.SelectedIndex = 1;
            }
            else
            {
                comboBox23.SelectedIndex = -1;
                comboBox65.SelectedIndex = -1;
            }
        }

        private void checkBox126_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox126.Checked)
            {
                comboBox24.SelectedIndex = 0;
                comboBox66.SelectedIndex = 1;
            }
            else
            {
                comboBox24.SelectedIndex = -1;
                comboBox66.SelectedIndex = -1;
            }
        }

        private void checkBox127_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox127.Checked)
            {
                comboBox25.SelectedIndex = 0;
                comboBox70.SelectedIndex = 1;
            }
            else
            {
                comboBox25.SelectedIndex = -1;
                comboBox70.SelectedIndex = -1;
            }
        }

        private void checkBox128_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox128.Checked)
            {
                comboBox26.SelectedIndex = 0;
                comboBox71.SelectedIndex = 1;

            }
            else
            {
                comboBox26.SelectedIndex = -1;
                comboBox71.SelectedIndex = -1;
            }
        }

        private void checkBox129_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox129.Checked)
            {
                comboBox27.SelectedIndex = 0;
                comboBox72.SelectedIndex = 1;

            }
            else
            {
                comboBox27.SelectedIndex = -1;
                comboBox72.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// PC0's second box is set to index 5 rather than 1.
        /// </summary>
        private void checkBox130_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox130.Checked)
            {
                comboBox28.SelectedIndex = 0;
                comboBox76.SelectedIndex = 5;
            }
            else
            {
                comboBox28.SelectedIndex = -1;
                comboBox76.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Checking a pair sets its mode, phase and gain boxes to index 0, and sets the second
        /// boxes of both pins (comboBox60 for PA0, comboBox70 for PB2) to index 1. Unchecking
        /// clears those two boxes even while checkBox120 or checkBox127 is still checked, because
        /// the boxes are shared with those handlers.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                comboBox90.SelectedIndex = 0;
                comboBox91.SelectedIndex = 0;
                comboBox92.SelectedIndex = 0;
                comboBox60.SelectedIndex = 1;
                comboBox70.SelectedIndex = 1;
            }
            else
            {
                comboBox90.SelectedIndex = -1;
                comboBox91.SelectedIndex = -1;
                comboBox92.SelectedIndex = -1;
                comboBox60.SelectedIndex = -1;
                comboBox70.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Shares comboBox61 and comboBox62 with checkBox121 and checkBox122.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox3.Checked)
            {
                comboBox93.SelectedIndex = 0;
                comboBox94.SelectedIndex = 0;
                comboBox95.SelectedIndex = 0;
                comboBox61.SelectedIndex = 1;
                comboBox62.SelectedIndex = 1;
            }
            else
            {
                comboBox93.SelectedIndex = -1;
                comboBox94.SelectedIndex = -1;
                comboBox95.SelectedIndex = -1;
                comboBox61.SelectedIndex = -1;
                comboBox62.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Shares comboBox65 and comboBox66 with checkBox125 and checkBox126.
        /// </summary>
        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox6.Checked)
            {
                comboBox96.SelectedIndex = 0;
                comboBox97.SelectedIndex = 0;
                comboBox98.SelectedIndex = 0;
                comboBox65.SelectedIndex = 1;
                comboBox66.SelectedIndex = 1;
            }
            else
            {
                comboBox96.SelectedIndex = -1;
                comboBox97.SelectedIndex = -1;
                comboBox98.SelectedIndex = -1;
                comboBox65.SelectedIndex = -1;
                comboBox66.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Shares comboBox71 and comboBox72 with checkBox128 and checkBox129. Here comboBox80 is
        /// the mode box and comboBox79 the gain box, matching the order in which button27_Click
        /// passes them.
        /// </summary>
        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox7.Checked)
            {
                comboBox99.SelectedIndex = 0;
                comboBox80.SelectedIndex = 0;
                comboBox79.SelectedIndex = 0;
                comboBox71.SelectedIndex = 1;
                comboBox72.SelectedIndex = 1;
            }
            else
            {
                comboBox99.SelectedIndex = -1;
                comboBox80.SelectedIndex = -1;
                comboBox79.SelectedIndex = -1;
                comboBox71.SelectedIndex = -1;
                comboBox72.SelectedIndex = -1;
            }
        }

        #endregion

        /////////////////////////////CMP模块////////////////////////////

        private void button30_Click(object sender, EventArgs e)
        {
            // Switches to the tab at index 7. button34_Click below goes to index 8.
            tabControl1.SelectedIndex = 7;
        }
        private bool CMP合法性判断()
        {
            if (comboBox29.SelectedIndex == 0)
            {
                if (string.IsNullOrEmpty(textBox13.Text))
                {
                    MessageBox.Show("请输入最小电压");
                    textBox13.Focus();
                    return false;
                }
                else
                {
                    try
                    {
                        Convert.ToDouble(textBox13.Text);
                    }
                    catch
                    {
                        MessageBox.Show("请正确输入最小电压");
                        textBox13.Focus();
                        return false;
                    }
                }
            }
            if (string.IsNullOrEmpty(textBox14.Text))
            {
                MessageBox.Show("请输入参考电压");
                textBox14.Focus();
                return false;
            }
            else
            {
                try
                {
                    Convert.ToDouble(textBox14.Text);
                }
                catch
                {
                    MessageBox.Show("请正确输入参考电压");
                    textBox14.Focus();
                    return false;
                }
                if (comboBox29.SelectedIndex != 0)
                {
                    if (string.IsNullOrEmpty(textBox15.Text))
                    {
                        MessageBox.Show("请输入比较电压");
                        textBox15.Focus();
                        return false;
                    }
                    else
                    {
                        try
                        {
                            Convert.ToDouble(textBox15.Text);
                        }
                        catch
                        {
                            MessageBox.Show("请正确输入比较电压");
                            textBox15.Focus();
                            return false;
                        }
                    }
                }
                // Passing validation in mode 1 also sets comboBox63 to index 1, so this check
                // changes the form as well.
                if (comboBox29.SelectedIndex == 1)
                {
                    comboBox63.SelectedIndex = 1;//模拟输入
                }
                return true;
            }
        }

        /// <summary>
        /// cmpVdd reaches the output only as CMPVDD in mode 0, while cmpRef becomes CMPREF in every
        /// mode.
        /// </summary>
        private void button33_Click(object sender, EventArgs e)
        {
            int cmpVdd, cmpRef;
            double bestRatio, targetVoltage, m3;
            int i, j;
            double ratio, reachedVoltage;
            if (!CMP合法性判断()) { return; } //检验合法性

            // Both start at 0, and 0 is what gets written when the mode-0 search finds no
            // qualifying ratio.
            cmpVdd = 0; cmpRef = 0;
            bestRatio = 1000;

            if (comboBox29.SelectedIndex == 0)
            {
                targetVoltage = Convert.ToDouble(textBox13.Text);
                m3 = Convert.ToDouble(textBox14.Text);
                // m3 now holds min/ref. If it is below 1/64, no (i+1)/(j+1) qualifies, so
                // bestRatio stays 1000 and both values stay 0. With a positive min and ref 0 the
                // ratio is infinite, every pair qualifies, and the largest, 64/1, leaves i=63 and
                // j=0.
                m3 = targetVoltage / m3;
                // This searches every (i+1)/(j+1) with i and j from 0 to 63 for the largest ratio
                // that does not exceed min/ref. bestRatio = 1000 means nothing has been found yet.
                // Because the comparison is strict (>), the first pair found wins a tie. Example:
                // min 1.0 and ref 2.5 give 0.4, found first as i=1, j=4, so CMPVDD = 0x04 and
                // cmpRef = 1.
                for (i = 0; i < 64; i++)
                {
                    for (j = 0; j < 64; j++)
                    {
                        ratio = (double)(i + 1) / (double)(j + 1);
                        if (ratio <= m3)
                        {
                            if (bestRatio == 1000)
                            {
                                bestRatio = ratio;
                                cmpVdd = j;
                                cmpRef = i;
                            }
                            else
                            {
                                if (ratio > bestRatio)
                                {
                                    bestRatio = ratio;
                                    cmpVdd = j;
                                    cmpRef = i;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // In this branch m3 is the reference voltage itself, not a ratio.
                targetVoltage = Convert.ToDouble(textBox15.Text);
                m3 = Convert.ToDouble(textBox14.Text);
                // The step count is truncated. If ref*cmpRef/64, rounded to two decimals, does not
                // equal the requested voltage, cmpRef+1 is tried. If that also misses, the box is
                // overwritten with the cmpRef+1 voltage. cmpRef ends one higher in both cases.
                // Example: ref 2.5 and cmp 1.0 give 25, which rounds to 0.98; 26 rounds to 1.02, so
                // the box shows 1.02 and cmpRef = 26.
                cmpRef = (int)((64 * targetVoltage) / m3);
                // Math.Round rounds half to even here, and the check compares doubles exactly, so
                // a target typed with more than two decimals never matches and always takes the
                // cmpRef+1 path.
                reachedVoltage = Math.Round((m3 * cmpRef / 64), 2);
                if (reachedVoltage != targetVoltage)
                {
                    reachedVoltage = Math.Round((m3 * (cmpRef + 1) / 64), 2);
                    if (reachedVoltage != targetVoltage)
                    {
                        // The message and the overwrite happen only when both cmpRef and cmpRef+1
                        // miss. The new text then appears in the CMPREF comment below.
                        MessageBox.Show("设置的值，不能到达，系统自动取附件的值");
                        textBox15.Text = reachedVoltage.ToString("0.00");
                    }
                    cmpRef++;
                }
            }
            // Only the comparison-voltage branch leaves cmpRef one above the value to write (mode 0
            // already holds i). Example: 32 steps becomes 31, and CMPREF is written as 0x1f.
            if (comboBox29.SelectedIndex != 0) { cmpRef--; }

            // Both output boxes are reset on each click, so each click yields a single CMP_Init
            // and its declaration.
            richTextBox20.Text = "";
            richTextBox19.Text = "";
            StandHead(richTextBox20, "CMP_Init", "CMP 初始化");
            richTextBox20.Text += "void CMP_Init()\n";
            richTextBox20.Text += "{\n";
            richTextBox20.Text += "      SFRPAGE = 0x00;\n";
            // The binary prefix of the comboBox29 item is shifted left by one and printed in
            // decimal after "0x0". A prefix of 10 gives 4, written as 0x04.
            richTextBox20.Text += "      CMPEN   = 0x0" + (Convert.ToInt32(comboBox29.Text.Split('：')[0], 2) << 1) + ";   //模拟比较器输入源 " + comboBox29.Text.Split('：')[1] + "\n";
            // The binary prefix of comboBox30 is printed in decimal after 0x, and the text after
            // '：' becomes the comment. An item without '：' throws on the [1] index.
            richTextBox20.Text += "      CMPFT   = 0x" + Convert.ToInt32(comboBox30.Text.Split('：')[0], 2) + ";// " + comboBox30.Text.Split('：')[1] + ";\n";
            if (comboBox29.SelectedIndex == 0)
            {
                // CMPVDD is written only in mode 0, where cmpVdd comes from the ratio search.
                richTextBox20.Text += "      CMPVDD   = 0x" + Convert.ToString(cmpVdd, 16).PadLeft(2, '0') + ";\n";
            }
            // cmpRef is written as at least two hex digits, so 26 becomes 0x1a.
            richTextBox20.Text += "      CMPREF   = 0x" + Convert.ToString(cmpRef, 16).PadLeft(2, '0') + "; // 比较电压 =" + textBox15.Text + "\n";

            // comboBox31's index goes straight into bit 6. Choosing index 1 also fills textBox14
            // with 2.5 through comboBox31_SelectedIndexChanged.
            richTextBox20.Text += "      CMPREF   |=" + comboBox31.SelectedIndex + " << 6; // 0外部参考电压, 1 内部参考电压\n";

            richTextBox20.Text += "      CMPINT   = 0x00 ;\n";
            richTextBox20.Text += "      CMPFLAG  = 0x00 \n";
            // CMPFLAG, BKPRSEL and the second terms of OCPRSEL and ODPRSEL use the raw
            // SelectedIndex as the field value. The item order in those boxes is therefore the
            // encoding, and an index of -1 would be printed as is.
            richTextBox20.Text += "               | " + comboBox32.SelectedIndex + "     // " + comboBox32.Text.Split('：')[1] + "\n";
            richTextBox20.Text += "               | " + comboBox33.SelectedIndex + " << 1 ;   // " + comboBox33.Text.Split('：')[1] + "\n";
            richTextBox20.Text += "      OCPRSEL  = 0x00 \n";
            // The first terms of OCPRSEL and ODPRSEL instead read the binary prefix of the item
            // text and print it in decimal after 0x, as for CMPFT.
            richTextBox20.Text += "               | 0x" + Convert.ToInt32(comboBox117.Text.Split('：')[0], 2) + "     // " + comboBox117.Text.Split('：')[1] + "\n";
            richTextBox20.Text += "               | " + comboBox118.SelectedIndex + " << 2 ;   // " + comboBox118.Text.Split('：')[1] + "\n";
            richTextBox20.Text += "      ODPRSEL  = 0x00 \n";
            richTextBox20.Text += "               | 0x" + Convert.ToInt32(comboBox119.Text.Split('：')[0], 2) + "     // " + comboBox119.Text.Split('：')[1] + "\n";
            richTextBox20.Text += "               | " + comboBox120.SelectedIndex + " << 2 ;   // " + comboBox120.Text.Split('：')[1] + "\n";
            richTextBox20.Text += "      BKPRSEL  = 0x00 \n";
            richTextBox20.Text += "               | " + comboBox121.SelectedIndex + " ;   // " + comboBox121.Text.Split('：')[1] + "\n";
            richTextBox20.Text += "}\n\n";


            richTextBox19.Text += "void CMP_Init();\n";

        }

        /// <summary>
        /// Only index 1 changes textBox14. Other indexes keep the last typed or filled value.
        /// </summary>
        private void comboBox31_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox31.SelectedIndex == 1)
            {
                textBox14.Text = "2.5";
            }
        }

        /// <summary>
        /// Mode 0 shows textBox13 with its labels and hides textBox15. Every other index, -1
        /// included, does the reverse, matching the box CMP合法性判断 requires and the branch
        /// button33_Click takes.
        /// </summary>
        private void comboBox29_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox29.SelectedIndex == 0)
            {
                label158.Visible = false;
                label159.Visible = false;
                textBox15.Visible = false;
                label146.Visible = true;
                label147.Visible = true;
                textBox13.Visible = true;
            }
            else
            {
                label158.Visible = true;
                label159.Visible = true;
                textBox15.Visible = true;
                label146.Visible = false;
                label147.Visible = false;
                textBox13.Visible = false;
            }

            // button34 is visible only in mode 2 and leads to the tab at index 8.
            if (comboBox29.SelectedIndex == 2)
            {
                button34.Visible = true;
            }
            else
            {
                button34.Visible = false;
            }
        }

        private void button34_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 8;
        }
    }
}
