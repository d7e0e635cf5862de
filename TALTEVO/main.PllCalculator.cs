/*
 * Derives fixed-point motor-control constants from the numeric inputs on the fourth tab page, and
 * writes selected inputs and results into a C header that the user picks. CALC_PLL runs on each
 * edit of the input boxes handled here. It computes each output in turn and paints a box red
 * whenever its new text differs from what it showed. Several later results read back the rounded
 * text of earlier ones. button63_Click stores the chosen header path in label374, and
 * button65_Click needs that path: it rewrites each recognised #define line from the current box
 * values, warns about each expected key it did not find, and saves the file in place.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace TALTEVO
{
    public partial class main : Form
    {
        /// <summary>
        /// Each output is computed, turned into text and compared as a string with what its box
        /// shows. A match restores the normal back color; a difference paints the box red and
        /// replaces its text. Because several results are read back from their boxes, later steps
        /// use the formatted or truncated text rather than the full double, so the order of the
        /// blocks below matters.
        /// </summary>
        private  void CALC_PLL()
        {
            // Text that is no number yet, such as "" or "-" while a box is retyped, leaves every
            // output as it is until the number is complete.
            double typed;
            // These are the seventeen boxes the formulas read as inputs. Every other box read
            // below is written earlier in this method before it is read, so it is not checked
            // here.
            foreach (TextBox box in new TextBox[] { this.textBox162, this.textBox163, this.textBox164, this.textBox166, this.textBox156, this.textBox157,
                this.textBox158, this.textBox159, this.textBox161, this.textBox160, this.textBox182, this.textBox172, this.textBox171, this.textBox169,
                this.textBox152, this.textBox170, this.textBox139 })
            {
                if (!double.TryParse(box.Text, out typed))
                {
                    return;
                }
            }
            // The back color of textBox162 is captured before anything is painted, and every
            // matching output is reset to it.
            Color textbox颜色前 = this.textBox162.BackColor;//正常颜色
            this.TEXTBOX恢复颜色(this.tabControl1.TabPages[3], textbox颜色前);
            double PWM频率 = System.Convert.ToDouble(this.textBox162.Text);
            double 电机相电压峰值 = System.Convert.ToDouble(this.textBox163.Text);
            double 电机额定相电流峰值 = System.Convert.ToDouble(this.textBox164.Text);
            double deat_time = System.Convert.ToDouble(this.textBox166.Text);
            double 电机最大转速 = System.Convert.ToDouble(this.textBox156.Text);
            double 电机额定转速 = System.Convert.ToDouble(this.textBox157.Text);
            double 电机定子电阻 = System.Convert.ToDouble(this.textBox158.Text);
            double br = System.Convert.ToDouble(this.textBox159.Text);
            double s = System.Convert.ToDouble(this.textBox161.Text);
            double pp = System.Convert.ToDouble(this.textBox160.Text);
            string a0, a1;

            a0 = this.textBox165.Text;
            // The PWM period is 1 / frequency at seven decimals; for 16000 Hz that gives
            // 0.0000625.
            a1 = (1 / PWM频率).ToString("0.0000000");
            if (string.Equals(a0, a1))
            {
                // A match keeps the text and only resets the color, so a box painted red in an
                // earlier pass turns normal once its value stops changing.
                this.textBox165.BackColor = textbox颜色前;
            }
            else
            {
                this.textBox165.BackColor = Color.Red;
                this.textBox165.Text = a1;
            }

            // The period is read back from the box, so all later formulas use the seven-decimal
            // value. A period that needs more digits is rounded here, for example 1/30000 becomes
            // 0.0000333.
            double PWM周期 = System.Convert.ToDouble(this.textBox165.Text);

            a0 = this.textBox177.Text;
            // Peak phase voltage divided by √3 and by 32768, then reduced by the share of each
            // period lost to dead time: a dead time of one tenth of the period gives a factor of
            // 0.9.
            a1 = (电机相电压峰值 / System.Math.Sqrt(3.0) / 32768.0 * (1.0 - deat_time / PWM周期)).ToString("0.000000");
            if (string.Equals(a0, a1))
            {
                this.textBox177.BackColor = textbox颜色前;
            }
            else
            {
                this.textBox177.BackColor = Color.Red;
                this.textBox177.Text = a1;
            }

            a0 = this.textBox180.Text;
            // Rated peak phase current divided by 32768 at six decimals; 16.384 gives 0.000500.
            a1 = (电机额定相电流峰值 / 32768.0).ToString("0.000000");
            if (string.Equals(a0, a1))
            {
                this.textBox180.BackColor = textbox颜色前;
            }
            else
            {
                this.textBox180.BackColor = Color.Red;
                this.textBox180.Text = a1;
            }

            // Both scale factors are taken back from their boxes at six decimals, and they feed
            // the three constants computed next.
            double 霍尔低通滤波的二乘数 = System.Convert.ToDouble(this.textBox177.Text);
            double NORM_CURRENT_CONST = System.Convert.ToDouble(this.textBox180.Text);
            double 定子相间电感 = System.Convert.ToDouble(this.textBox182.Text);
            // s / textBox177 × textBox180 × 32768 is turned into text and cut at the first '.',
            // which drops the fraction toward zero without rounding: 1234.9 becomes 1234 and -2.7
            // becomes -2.
            a0 = this.textBox183.Text; a1 = (s / 霍尔低通滤波的二乘数 * NORM_CURRENT_CONST * 32768.0).ToString().Split('.')[0];
            if (string.Equals(a0, a1))
            {
                this.textBox183.BackColor = textbox颜色前;
            }
            else
            {
                this.textBox183.BackColor = Color.Red;
                this.textBox183.Text = a1;
            }

            // Same truncation as above, with br in place of s and an extra division by the PWM
            // period, so a shorter period gives a proportionally larger result.
            a0 = this.textBox181.Text; a1 = (br / 霍尔低通滤波的二乘数 * NORM_CURRENT_CONST / PWM周期 * 32768.0).ToString().Split('.')[0];
            if (string.Equals(a0, a1))
            {
                this.textBox181.BackColor = textbox颜色前;
            }
            else
            {
                this.textBox181.BackColor = Color.Red;
                this.textBox181.Text = a1;
            }

            // Voltage scale factor × √3 × 2·3.14·1000/60 × 32768 × pole pairs, divided by the
            // inductance and the stator resistance, then truncated like the values above.
            a0 = this.textBox179.Text; a1 = (霍尔低通滤波的二乘数 / 定子相间电感 * System.Math.Sqrt(3.0) * 2.0 * 3.14 * 1000.0 / 60.0 / 电机定子电阻 * 32768.0 * pp).ToString().Split('.')[0];
            if (string.Equals(a0, a1))
            {
                this.textBox179.BackColor = textbox颜色前;
            }
            else
            {
                this.textBox179.BackColor = Color.Red;
                this.textBox179.Text = a1;
            }

            // This first value of textBox178 is period × inductance / 3.14 × 32768². The shift
            // step further down reads it back and multiplies it by 2 to the power of textBox152.
            a0 = this.textBox178.Text; a1 = (PWM周期 * 定子相间电感 / 3.14 * 32768.0 * 32768.0).ToString().Split('.')[0];
            if (string.Equals(a0, a1))
            {
                this.textBox178.BackColor = textbox颜色前;
            }
            else
            {
                this.textBox178.BackColor = Color.Red;
                this.textBox178.Text = a1;
            }

            // Maximum speed × 2 / 60 × pole pairs × period × 32768, truncated. With 3000 rpm, 4
            // pole pairs and 0.0000625 s: 3000×2/60 = 100, ×4 = 400, ×0.0000625 = 0.025, ×32768 =
            // 819.2, giving 819.
            a0 = this.textBox175.Text; a1 = (电机最大转速 * 2.0 / 60.0 * pp * PWM周期 * 32768.0).ToString().Split('.')[0];
            if (string.Equals(a0, a1))
            {
                this.textBox175.BackColor = textbox颜色前;
            }
            else
            {
                this.textBox175.BackColor = Color.Red;
                this.textBox175.Text = a1;
            }

            // This uses the same scaling as the maximum-speed limit above, but with the rated
            // speed and an extra factor of 8.
            a0 = this.textBox151.Text; a1 = (电机额定转速 * 2.0 / 60.0 * pp * PWM周期 * 32768.0 * 8.0).ToString().Split('.')[0];
            if (string.Equals(a0, a1))
            {
                this.textBox151.BackColor = textbox颜色前;
            }
            else
            {
                this.textBox151.BackColor = Color.Red;
                this.textBox151.Text = a1;
            }

            a0 = this.textBox167.Text;
            // textBox183 over textBox172 is computed in decimal from the truncated text, then
            // rounded with Math.Round's default half-to-even rule, so 2.5 gives 2 and 3.5 gives 4.
            // The header receives this value as NORM_RS.
            a1 = System.Math.Round(System.Convert.ToDecimal(this.textBox183.Text) / System.Convert.ToDecimal(this.textBox172.Text)).ToString();
            if (string.Equals(a0, a1))
            {
                this.textBox167.BackColor = textbox颜色前;
            }
            else
            {
                this.textBox167.BackColor = Color.Red;
                this.textBox167.Text = a1;
            }

            a0 = this.textBox155.Text;
            // textBox181 over textBox171, rounded the same way; the header receives it as
            // NORM_LSDTBASE.
            a1 = System.Math.Round(System.Convert.ToDecimal(this.textBox181.Text) / System.Convert.ToDecimal(this.textBox171.Text)).ToString();
            if (string.Equals(a0, a1))
            {
                this.textBox155.BackColor = textbox颜色前;
            }
            else
            {
                this.textBox155.BackColor = Color.Red;
                this.textBox155.Text = a1;
            }

            a0 = this.textBox153.Text;
            // textBox179 over textBox169, rounded the same way; the header receives it as
            // NORM_INVKFIBASE.
            a1 = System.Math.Round(System.Convert.ToDecimal(this.textBox179.Text) / System.Convert.ToDecimal(this.textBox169.Text)).ToString();
            if (string.Equals(a0, a1))
            {
                this.textBox153.BackColor = textbox颜色前;
            }
            else
            {
                this.textBox153.BackColor = Color.Red;
                this.textBox153.Text = a1;
            }

            // Integer pole pairs × maximum rpm, shifted right by textBox152, which divides by 2^n
            // and drops the remainder: 4 pole pairs, 3000 rpm and a shift of 2 give 12000 >> 2 =
            // 3000. The log step at the end of this method reads this box.
            a0 = this.textBox154.Text; a1 = ((System.Convert.ToInt32(this.textBox160.Text) * System.Convert.ToInt32(this.textBox156.Text)) >> System.Convert.ToInt32(this.textBox152.Text)).ToString();
            if (string.Equals(a0, a1))
            {
                this.textBox154.BackColor = textbox颜色前;
            }
            else
            {
                this.textBox154.BackColor = Color.Red;
                this.textBox154.Text = a1;
            }

            // Reads back the text just produced for textBox178 and shifts it left by textBox152,
            // so with a shift of 2 the value 1000 becomes 4000. Whenever the shift is nonzero this
            // differs from the text written above, so the box ends red and holds the shifted
            // value, which NORM_DELTAT receives.
            a0 = this.textBox178.Text; a1 = ((System.Convert.ToInt32(this.textBox178.Text)) << System.Convert.ToInt32(this.textBox152.Text)).ToString();
            if (string.Equals(a0, a1))
            {
                this.textBox178.BackColor = textbox颜色前;
            }
            else
            {
                this.textBox178.BackColor = Color.Red;
                this.textBox178.Text = a1;
            }

            // Speed-loop time from textBox170 × the integer PWM frequency; 0.125 at 16000 Hz gives
            // 2000. It is written unrounded and becomes IRP_PERCALC in the header.
            a0 = this.textBox173.Text; a1 = ((System.Convert.ToDouble(this.textBox170.Text) * System.Convert.ToInt32(this.textBox162.Text))).ToString();
            if (string.Equals(a0, a1))
            {
                this.textBox173.BackColor = textbox颜色前;
            }
            else
            {
                this.textBox173.BackColor = Color.Red;
                this.textBox173.Text = a1;
            }

            a0 = this.textBox176.Text;
            // This maps an angle in degrees onto a 16-bit scale, where 180 maps to 32767. Negative
            // angles wrap by adding 65536. For example, -90 gives Math.Round(-16383.5) = -16384
            // under the default round-half-to-even, and -16384 + 65536 = 49152.
            double scaledAngle = Math.Round(32767 * System.Convert.ToDouble(this.textBox139.Text) / 180.0);
            if (scaledAngle < 0)
            {
                scaledAngle += 65536;
            }
            a1 = scaledAngle.ToString();
            if (string.Equals(a0, a1))
            {
                this.textBox176.BackColor = textbox颜色前;
            }
            else
            {
                this.textBox176.BackColor = Color.Red;
                this.textBox176.Text = a1;
            }

            // Base-2 log of 32768 divided by textBox154, passed to RoundUp with zero digits. For
            // 3000 the ratio is about 10.92 and its log about 3.45. The result becomes POTSHIFT in
            // the header.
            a0 = this.textBox174.Text; a1 = RoundUp((decimal)Math.Log(32768.0 / System.Convert.ToDouble(this.textBox154.Text), 2), 0).ToString();
            if (string.Equals(a0, a1))
            {
                this.textBox174.BackColor = textbox颜色前;
            }
            else
            {
                this.textBox174.BackColor = Color.Red;
                this.textBox174.Text = a1;
            }


            // PLL_过流保护点 runs only after every output above has been written, and only when all
            // inputs parsed.
            PLL_过流保护点();
        }

        /// <summary>
        /// Every edit to an input box recalculates everything.
        /// </summary>
        private  void textBox162_TextChanged(object sender, EventArgs e)
        {
            CALC_PLL();
        }

        private  void textBox163_TextChanged(object sender, EventArgs e)
        {
            CALC_PLL();
        }

        private  void textBox164_TextChanged(object sender, EventArgs e)
        {
            CALC_PLL();
        }

        private  void textBox166_TextChanged(object sender, EventArgs e)
        {
            CALC_PLL();
        }

        private  void textBox160_TextChanged(object sender, EventArgs e)
        {
            CALC_PLL();
        }

        private  void textBox161_TextChanged(object sender, EventArgs e)
        {
            CALC_PLL();
        }

        private  void textBox159_TextChanged(object sender, EventArgs e)
        {
            CALC_PLL();
        }

        private  void textBox158_TextChanged(object sender, EventArgs e)
        {
            CALC_PLL();
        }

        private  void textBox157_TextChanged(object sender, EventArgs e)
        {
            CALC_PLL();
        }

        private  void textBox156_TextChanged(object sender, EventArgs e)
        {
            CALC_PLL();
        }

        /// <summary>
        /// Stores the chosen .h path in label374, which is where button65_Click looks for the file
        /// to rewrite.
        /// </summary>
        private  void button63_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.AddExtension = true;
            dialog.CheckFileExists = true;
            dialog.Filter = ".H文件 (*.h)|*.h";
            // The dialog result is ignored. Cancelling leaves FileName as the empty string, which
            // the check below turns into an early return, keeping any earlier path.
            dialog.ShowDialog();
            string filename0 = dialog.FileName;
            if (filename0 == "")
            {
                return;
            }
            this.label374.Text = filename0;
        }

        private  void button65_Click(object sender, EventArgs e)
        {
            // Stops the rewrite when no file was chosen. The next check only looks for the
            // substring MotorPara.h anywhere in the path, case-sensitively.
            if (string.IsNullOrEmpty(this.label374.Text))
            {
                MessageBox.Show("请选择 .H文件");
                return;
            }
            if (this.label374.Text.IndexOf("MotorPara.h") < 0)
            {
                MessageBox.Show("请选择 MotorPara.h文件");
                return;
            }
            // The file is read here and written back at the end with the same Encoding.Default, so
            // its text keeps one encoding across the round trip.
            StreamReader sr = new StreamReader(this.label374.Text, Encoding.Default);
            string str = sr.ReadToEnd();
            // Splitting on '\n' alone leaves a '\r' at the end of CRLF lines; the Trim on each
            // line removes it, and every output line is rejoined with "\r\n".
            string[] textline = str.Split('\n');
            sr.Close();
            string txt = "";
            // Each key that must be present sets its own slot to 1 when found. After the loop,
            // each slot that is still 0 and has a message produces a warning.
            int[] xx = new int[50];
            System.Array.Clear(xx, 0, xx.Length);
            for (int i = 0; i < textline.Length; i++)
            {
                // Each line is trimmed and matched by prefix, including the space after the macro
                // name, so '#define END_SPEED ' does not match END_SPEED_RPM and '#define LOCKTIME
                // ' does not match LOCKTIMEINSEC. The first matching branch replaces the whole
                // line, dropping whatever followed the old value.
                if (textline[i].Trim().IndexOf("#define PWM_FRE ") == 0)
                {
                    txt = txt + "#define PWM_FRE " + this.textBox162.Text + "\r\n";
                    xx[0] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define INITOFFSET_TRANS_OPEN_CLSD ") == 0)
                {
                    // INITOFFSET_TRANS_OPEN_CLSD gets the wrapped 16-bit angle from textBox176;
                    // the trailing space in the prefix keeps the _SOURCE line out of this branch.
                    txt = txt + "#define INITOFFSET_TRANS_OPEN_CLSD " + this.textBox176.Text + "\r\n";
                    xx[1] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define INITOFFSET_TRANS_OPEN_CLSD_SOURCE ") == 0)
                {
                    // The _SOURCE line keeps the raw degrees from textBox139 and sets no slot, so
                    // no warning is given if it is absent.
                    txt = txt + "#define INITOFFSET_TRANS_OPEN_CLSD_SOURCE " + this.textBox139.Text + "\r\n";
                }
                else if (textline[i].Trim().IndexOf("#define SCALING ") == 0)
                {
                    // SCALING is textBox148 × 32767 rounded half to even; 0.5 gives 16383.5, which
                    // is written as 16384.
                    txt = txt + "#define SCALING " + Math.Round((System.Convert.ToDouble(this.textBox148.Text) * 32767)) + "\r\n";
                    xx[2] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define POLESPAIRS ") == 0)
                {
                    txt = txt + "#define POLESPAIRS " + this.textBox160.Text + "\r\n";
                    xx[3] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define NOMINAL_SPEED_RPM ") == 0)
                {
                    txt = txt + "#define NOMINAL_SPEED_RPM " + this.textBox157.Text + "\r\n";
                    xx[4] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define MAXIMUM_SPEED_RPM ") == 0)
                {
                    txt = txt + "#define MAXIMUM_SPEED_RPM " + this.textBox156.Text + "\r\n";
                    xx[5] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define NORM_RS ") == 0)
                {
                    // Values taken from computed boxes are whatever the last CALC_PLL pass left in
                    // them; nothing is recalculated before writing.
                    txt = txt + "#define NORM_RS " + this.textBox167.Text + "\r\n";
                    xx[6] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define NORM_LSDTBASE ") == 0)
                {
                    txt = txt + "#define NORM_LSDTBASE " + this.textBox155.Text + "\r\n";
                    xx[7] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define NORM_INVKFIBASE ") == 0)
                {
                    txt = txt + "#define NORM_INVKFIBASE " + this.textBox153.Text + "\r\n";
                    xx[8] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define D_ILIMIT_HS ") == 0)
                {
                    txt = txt + "#define D_ILIMIT_HS " + this.textBox175.Text + "\r\n";
                    xx[9] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define D_ILIMIT_LS ") == 0)
                {
                    txt = txt + "#define D_ILIMIT_LS " + this.textBox151.Text + "\r\n";
                    xx[10] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define NORM_DELTAT ") == 0)
                {
                    txt = txt + "#define NORM_DELTAT " + this.textBox178.Text + "          //omega缩放，这边放大，保证delta_theta与之前一致   \r\n";
                    xx[11] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define LOOPTIMEINSEC ") == 0)
                {
                    double period = 1 / System.Convert.ToDouble(this.textBox162.Text);
                    // LOOPTIMEINSEC is recomputed from the frequency in the same seven-decimal
                    // format as textBox165 and wrapped as a float literal, for example
                    // (0.0000625f).
                    txt = txt + "#define LOOPTIMEINSEC (" + period.ToString("0.0000000") + "f)         // PWM Period = 1.0 / PWMFREQUENCY\r\n";
                    xx[12] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define LOCKTIMEINSEC ") == 0)
                {
                    txt = txt + "#define LOCKTIMEINSEC " + this.textBox149.Text + "        // Initial rotor lock time in seconds \r\n";
                    xx[13] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define OPENLOOPTIMEINSEC ") == 0)
                {
                    txt = txt + "#define OPENLOOPTIMEINSEC " + this.textBox150.Text + "       // Open loop time in seconds. This is the time that\r\n";
                    xx[14] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define LOCKTIME ") == 0)
                {
                    // LOCKTIME is the lock time in seconds × the PWM frequency, rounded: 0.5 s at
                    // 16000 Hz gives 8000.
                    double lockTicks = System.Convert.ToDouble(this.textBox149.Text) * System.Convert.ToDouble(this.textBox162.Text);
                    txt = txt + "#define LOCKTIME " + Math.Round(lockTicks).ToString() + "       // LOCKTIMEINSEC*PWM_FRE\r\n";
                    xx[15] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define NORM_CURRENT_CONST ") == 0)
                {
                    // This is the six-decimal text from textBox180, the same value that
                    // Q_CURRENT_REF_OPENLOOP below divides by.
                    txt = txt + "#define NORM_CURRENT_CONST " + this.textBox180.Text + "       \r\n";
                    xx[16] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define SPEED_RSHIFT_FAC ") == 0)
                {
                    txt = txt + "#define SPEED_RSHIFT_FAC " + this.textBox152.Text + "       //表示速度右移因子 \r\n";
                    xx[18] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define MODE_") == 0)
                {
                    // Any line starting '#define MODE_' is replaced by a define named by the combo
                    // box text, so every such line in the file becomes the same selected mode.
                    txt = txt + "#define " + this.comboBox4.Text + "   //换相方式\r\n";
                    xx[19] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define Q_CURRENT_REF_OPENLOOP ") == 0)
                {
                    // The open-loop current reference is textBox138 divided by the
                    // NORM_CURRENT_CONST text, rounded; 1.0 over 0.000500 gives 2000.
                    string qCurrentRef = Math.Round(System.Convert.ToDouble(this.textBox138.Text) / System.Convert.ToDouble(this.textBox180.Text)).ToString();
                    txt = txt + "#define Q_CURRENT_REF_OPENLOOP " + qCurrentRef + " //current_real/NORM_CURRENT_CONST\r\n";
                    xx[20] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define current_real ") == 0)
                {
                    // current_real keeps the raw textBox138 value as a float literal and, like the
                    // _SOURCE line, sets no slot.
                    txt = txt + "#define current_real (" + this.textBox138.Text + "f) \r\n";
                }
                else if (textline[i].Trim().IndexOf("#define ADCEXTREF ") == 0)
                {
                    // ADCEXTREF is written as 1 or 0 from radioButton20 alone.
                    if (this.radioButton20.Checked)
                    {
                        txt += "#define ADCEXTREF 1\r\n";
                    }
                    else
                    {
                        txt += "#define ADCEXTREF 0\r\n";
                    }
                    xx[21] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define END_SPEED_RPM ") == 0)
                {
                    txt = txt + "#define END_SPEED_RPM " + this.textBox140.Text + " //开环最大转速\r\n";
                    xx[22] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define ENDSPEED_ELECTR ") == 0)
                {
                    // Open-loop end rpm × pole pairs shifted right by textBox152: 600 rpm, 4 pole
                    // pairs and a shift of 2 give 2400 >> 2 = 600.
                    var electricalSpeed = (System.Convert.ToInt32(this.textBox140.Text) * System.Convert.ToInt32(this.textBox160.Text)) >> System.Convert.ToInt32(this.textBox152.Text);
                    txt = txt + "#define ENDSPEED_ELECTR " + electricalSpeed + " //((END_SPEED_RPM*POLESPAIRS)>>SPEED_RSHIFT_FAC)\r\n";
                    xx[23] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define MAXIMUMSPEED_ELECTR ") == 0)
                {
                    // This recomputes the value CALC_PLL puts in textBox154 from the same three
                    // boxes instead of reading that box.
                    var electricalSpeed = (System.Convert.ToInt32(this.textBox156.Text) * System.Convert.ToInt32(this.textBox160.Text)) >> System.Convert.ToInt32(this.textBox152.Text);
                    txt = txt + "#define MAXIMUMSPEED_ELECTR " + electricalSpeed + " //((MAXIMUM_SPEED_RPM*POLESPAIRS)>>SPEED_RSHIFT_FAC)\r\n";
                    xx[24] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define NOMINALSPEED_ELECTR ") == 0)
                {
                    var electricalSpeed = (System.Convert.ToInt32(this.textBox157.Text) * System.Convert.ToInt32(this.textBox160.Text)) >> System.Convert.ToInt32(this.textBox152.Text);
                    txt = txt + "#define NOMINALSPEED_ELECTR " + electricalSpeed + " //((NOMINAL_SPEED_RPM*POLESPAIRS)>>SPEED_RSHIFT_FAC)\r\n";
                    xx[25] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define DELTA_STARTUP_RAMP ") == 0)
                {
                    txt = txt + "#define DELTA_STARTUP_RAMP " + this.textBox141.Text + "\r\n";
                    xx[26] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define SPEEDREFRAMP ") == 0)
                {
                    txt = txt + "#define SPEEDREFRAMP " + this.textBox168.Text + " /*minimum value accepted */\r\n";
                    xx[27] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define SPEEDLOOPTIME ") == 0)
                {
                    // SPEEDLOOPTIME is the textBox170 value that CALC_PLL multiplied by the
                    // frequency for IRP_PERCALC, so the two agree while neither box has changed
                    // since the last recalculation.
                    txt = txt + "#define SPEEDLOOPTIME (" + this.textBox170.Text + "f) //Speed Control Period \r\n";
                    xx[28] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define IRP_PERCALC ") == 0)
                {
                    txt = txt + "#define IRP_PERCALC " + this.textBox173.Text + " //PWM loops per velocity calculation \r\n";
                    xx[29] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define POTSHIFT ") == 0)
                {
                    txt = txt + "#define POTSHIFT " + this.textBox174.Text + " //pot采样值右移个数 \r\n";
                    xx[30] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define END_SPEED ") == 0)
                {
                    double period = 1 / System.Convert.ToDouble(this.textBox162.Text);
                    // END_SPEED is rpm × pole pairs × period × 2^32 / 60, with the period taken
                    // unrounded from the frequency. For 600 rpm, 4 pole pairs and 16000 Hz that is
                    // 40 × 0.0000625 × 4294967296 ≈ 10737418.24, written as 10737418.
                    var endSpeed = System.Convert.ToDouble(this.textBox140.Text) * System.Convert.ToDouble(this.textBox160.Text) * period * 65536 * 65536 / 60.0;
                    txt = txt + "#define END_SPEED " + Math.Round(endSpeed) + "//((END_SPEED_RPM * POLESPAIRS * LOOPTIMEINSEC * 65536*65536 / 60.0)) \r\n";
                    xx[31] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define MULTIPLEPGA") == 0)
                {
                    // The combo index selects the PGA define. A negative index, meaning nothing is
                    // selected, or any index above 5 falls to the default, which writes the same
                    // MULTIPLEPGA16 as index 4.
                    switch (this.comboBox3.SelectedIndex)
                    {
                        case 0:
                            txt += "#define MULTIPLEPGA1   //ADC放大倍数 1 \r\n";
                            xx[32] = 1;
                            break;
                        case 1:
                            txt += "#define MULTIPLEPGA2    //ADC放大倍数 2 \r\n";
                            xx[32] = 1;
                            break;
                        case 2:
                            txt += "#define MULTIPLEPGA4    //ADC放大倍数 4 \r\n";
                            xx[32] = 1;
                            break;
                        case 3:
                            txt += "#define MULTIPLEPGA8    //ADC放大倍数 8 \r\n";
                            xx[32] = 1;
                            break;
                        case 4:
                            txt += "#define MULTIPLEPGA16    //ADC放大倍数 16 \r\n";
                            xx[32] = 1;
                            break;
                        case 5:
                            txt += "#define MULTIPLEPGA32    //ADC放大倍数 32 \r\n";
                            xx[32] = 1;
                            break;
                        default:
                            txt += "#define MULTIPLEPGA16    //ADC放大倍数 16 \r\n";
                            xx[32] = 1;
                            break;
                    }

                }
                else if (textline[i].Trim().IndexOf("#define Peak voltage ") == 0)
                {
                    txt = txt + "#define Peak voltage " + this.textBox163.Text + " //Peak voltage \r\n";
                    xx[33] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define Peak current ") == 0)
                {
                    txt = txt + "#define Peak current " + this.textBox164.Text + " //Peak current \r\n";
                    xx[34] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define Deat time ") == 0)
                {
                    txt = txt + "#define Deat time (" + this.textBox166.Text + "f) //Deat time \r\n";
                    xx[35] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define RSHUNT ") == 0)
                {
                    // RSHUNT, VDD and OVERCURRENTVALUE take textBox142, textBox147 and textBox143
                    // as typed; nothing in this method checks or recalculates them.
                    txt = txt + "#define RSHUNT (" + this.textBox142.Text + "f) //采样电阻 \r\n";
                    xx[36] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define VDD ") == 0)
                {
                    txt = txt + "#define VDD (" + this.textBox147.Text + "f) //参考电压 \r\n";
                    xx[37] = 1;
                }
                else if (textline[i].Trim().IndexOf("#define OVERCURRENTVALUE ") == 0)
                {
                    txt = txt + "#define OVERCURRENTVALUE " + this.textBox143.Text + " //过流保护点 \r\n";
                    xx[38] = 1;
                }
                else
                {
                    // Lines with no recognised prefix are kept but trimmed, so their leading
                    // indentation is lost.
                    txt = txt + textline[i].Trim() + "\r\n";
                }

            }

            // str11 is reset for each slot, so each missing key gets its own message box, shown in
            // slot order.
            for (int i = 0; i < xx.Length; i++)
            {
                string str11 = "";
                if (xx[i] == 0)
                {
                    switch (i)
                    {
                        case 0:
                            str11 += "PWM_FRE 没有找到\n";
                            break;
                        case 1:
                            str11 += "INITOFFSET_TRANS_OPEN_CLSD 没有找到\n";
                            break;
                        case 2:
                            str11 += "SCALING 没有找到\n";
                            break;
                        case 3:
                            str11 += "POLESPAIRS 没有找到\n";
                            break;
                        case 4:
                            str11 += "NOMINAL_SPEED_RPM 没有找到\n";
                            break;
                        case 5:
                            str11 += "MAXIMUM_SPEED_RPM 没有找到\n";
                            break;
                        case 6:
                            str11 += "NORM_RS 没有找到\n";
                            break;
                        case 7:
                            str11 += "NORM_LSDTBASE 没有找到\n";
                            break;
                        case 8:
                            str11 += "NORM_INVKFIBASE 没有找到\n";
                            break;
                        case 9:
                            str11 += "D_ILIMIT_HS 没有找到\n";
                            break;
                        case 10:
                            str11 += "D_ILIMIT_LS 没有找到\n";
                            break;
                        case 11:
                            str11 += "NORM_DELTAT 没有找到\n";
                            break;
                        case 12:
                            str11 += "LOOPTIMEINSEC 没有找到\n";
                            break;
                        case 13:
                            str11 += "LOCKTIMEINSEC 没有找到\n";
                            break;
                        case 14:
                            str11 += "OPENLOOPTIMEINSEC 没有找到\n";
                            break;
                        case 15:
                            str11 += "LOCKTIME 没有找到\n";
                            break;
                        case 16:
                            str11 += "NORM_CURRENT_CONST 没有找到\n";
                            break;
                        case 18:
                            str11 += "SPEED_RSHIFT_FAC 没有找到\n";
                            break;
                        case 19:
                            str11 += "换相方式 没有找到\n";
                            break;
                        case 20:
                            str11 += "Q_CURRENT_REF_OPENLOOP 没有找到\n";
                            break;
                        case 21:
                            str11 += "ADCEXTREF 没有找到\n";
                            break;
                        case 22:
                            str11 += "END_SPEED_RPM 没有找到\n";
                            break;
                        case 23:
                            str11 += "ENDSPEED_ELECTR 没有找到\n";
                            break;
                        case 24:
                            str11 += "MAXIMUMSPEED_ELECTR 没有找到\n";
                            break;
                        case 25:
                            str11 += "NOMINALSPEED_ELECTR 没有找到\n";
                            break;
                        case 26:
                            str11 += "DELTA_STARTUP_RAMP 没有找到\n";
                            break;
                        case 27:
                            str11 += "SPEEDREFRAMP 没有找到\n";
                            break;
                        case 28:
                            str11 += "SPEEDLOOPTIME 没有找到\n";
                            break;
                        case 29:
                            str11 += "IRP_PERCALC 没有找到\n";
                            break;
                        case 30:
                            str11 += "POTSHIFT 没有找到\n";
                            break;
                        case 32:
                            str11 += "ADC放大倍数 没有找到\n";
                            break;
                        case 33:
                            str11 += "Peak voltage 没有找到\n";
                            break;
                        case 34:
                            str11 += "Peak current 没有找到\n";
                            break;
                        case 35:
                            str11 += "Deat time 没有找到\n";
                            break;
                        case 36:
                            str11 += "RSHUNT 没有找到\n";
                            break;
                        case 37:
                            str11 += "VDD 没有找到\n";
                            break;
                        case 38:
                            str11 += "OVERCURRENTVALUE 没有找到\n";
                            break;
                    }
                    // Slots with no case in the switch leave str11 empty and show nothing, so
                    // slots 17 and 31 and the slots above 38 never warn.
                    if (!string.IsNullOrEmpty(str11))
                    {
                        MessageBox.Show(str11);
                    }
                }
            }
            // The file is overwritten in place even when some keys were reported missing; the
            // warnings do not stop the save.
            File.WriteAllText(this.label374.Text, txt, Encoding.Default);
            MessageBox.Show("完成");
        }
    }
}
