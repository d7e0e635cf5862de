/*
 * Derives scaled integer controller parameters from motor and timing values typed into the form
 * and writes them back into output text boxes. Each TextChanged handler at the end calls calc.
 * calc parses the inputs and fills a chain of six evenly spaced speeds, converting each one to an
 * omega value. It then computes loop timing, start-up ramp, phase-shift, observer and shift
 * values. Every output follows one pattern: the new string is compared with the box's text, the
 * box keeps the normal color on a match, and otherwise it is painted red and overwritten. Later
 * radio-button and check-box sections can replace omega and gsmopos results computed earlier, so
 * the order of sections decides which formula wins.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALTEVO
{
    public partial class main : Form
    {
        /// <summary>
        /// The empty catch swallows any exception in the body, so calc simply stops. Boxes updated
        /// before the failing step keep their new text and color, and those after it keep their old
        /// state. Many steps read a value back from the box just written instead of from the local
        /// result, so a box's text feeds the next step.
        /// </summary>
        private void calc()
        {
            // The lock-time input's back color is taken as the normal color for every output that
            // matches its computed value, so that one box's color decides the "unchanged" color
            // used everywhere.
            Color StandardColor = txt_locktimeinsec.BackColor;

            try
            {
                int FREQ_PWM = 0;

                // TryParse leaves 0 when the text is empty or not an integer, so a blank input
                // silently becomes zero instead of stopping calc.
                int.TryParse(txt_FREQ_PWM.Text, out FREQ_PWM);

                int FREQ_SPEEDLOOP = 0;

                int.TryParse(txt_FREQ_SPEEDLOOP.Text, out FREQ_SPEEDLOOP);

                // The speed-loop frequency divides every omega formula and the IRP_PERCALC ratio;
                // when it is zero or unparsed, calc returns and leaves all outputs untouched.
                if (FREQ_SPEEDLOOP == 0)
                    return;

                int pole_pairs = 0;

                int.TryParse(txt_pole_pairs.Text, out pole_pairs);

                double Rs = 0;

                double.TryParse(txt_Rs.Text, out Rs);

                double Ls = Convert.ToDouble(txt_Ls.Text);

                int min_speed = 0;

                int.TryParse(txt_min_speed.Text, out min_speed);

                int max_speed = 0;

                int.TryParse(txt_max_speed.Text, out max_speed);

                double locktimeinsec = 0;

                double.TryParse(txt_locktimeinsec.Text, out locktimeinsec);

                double openlooptimeinsec = 0;

                double.TryParse(txt_openlooptimeinsec.Text, out openlooptimeinsec);

                double theta_at_all_speed = 0;

                double.TryParse(txt_theta_at_all_speed.Text, out theta_at_all_speed);

                double smcgain = 0;

                double.TryParse(txt_smcgain.Text, out smcgain);

                double maxlinearsmc = 0;

                double.TryParse(txt_maxlinearsmc.Text, out maxlinearsmc);

                double scaling = 0;

                double.TryParse(txt_scaling.Text, out scaling);

                double f轉1 = 0;

                // f轉1 comes from textBox109 and feeds the second degree-to-integer angle
                // conversion, which is written to textBox110.
                double.TryParse(textBox109.Text, out f轉1);

                #region 通用設定
                // 最小值設定基礎公式--------
                if (txt_speed0.Text == min_speed.ToString())
                    txt_speed0.BackColor = StandardColor;
                else
                {
                    txt_speed0.BackColor = Color.Red;
                    txt_speed0.Text = min_speed.ToString();
                }
                // The minimum speed is forced into txt_speed0 and then read back, so speed0 always
                // equals min_speed after this step.
                int speed0 = 0;
                int.TryParse(txt_speed0.Text, out speed0);

                // 轉速測試---

                string strDefault = txt_speed1.Text;
                // The step between speeds is (max_speed - min_speed) / 5 in integer division, so
                // the fraction is dropped. Min 1000 and max 6000 give a step of 1000 and speeds
                // 2000 to 6000. Min 0 and max 1003 give a step of 200, and speed5 ends at 1000,
                // not 1003.
                string strValue = (min_speed + (max_speed - min_speed) / 5).ToString();
                if (strDefault.Equals(strValue))
                    txt_speed1.BackColor = StandardColor;
                else
                {
                    txt_speed1.BackColor = Color.Red;
                    txt_speed1.Text = strValue;
                }

                int speed1 = 0;

                int.TryParse(txt_speed1.Text, out speed1);

                strDefault = txt_speed2.Text;
                // Each next speed adds the step to the value parsed back from the previous box, so
                // the six boxes form a chain that must be filled in this order.
                strValue = (speed1 + (max_speed - min_speed) / 5).ToString();
                if (strDefault.Equals(strValue))
                    txt_speed2.BackColor = StandardColor;
                else
                {
                    txt_speed2.BackColor = Color.Red;
                    txt_speed2.Text = strValue;
                }


                int speed2 = 0;

                int.TryParse(txt_speed2.Text, out speed2);

                strDefault = txt_speed3.Text;
                strValue = (speed2 + (max_speed - min_speed) / 5).ToString();
                if (strDefault.Equals(strValue))
                    txt_speed3.BackColor = StandardColor;
                else
                {
                    txt_speed3.BackColor = Color.Red;
                    txt_speed3.Text = strValue;
                }

                int speed3 = 0;

                int.TryParse(txt_speed3.Text, out speed3);

                strDefault = txt_speed4.Text;
                strValue = (speed3 + (max_speed - min_speed) / 5).ToString();
                if (strDefault.Equals(strValue))
                    txt_speed4.BackColor = StandardColor;
                else
                {
                    txt_speed4.BackColor = Color.Red;
                    txt_speed4.Text = strValue;
                }

                int speed4 = 0;

                int.TryParse(txt_speed4.Text, out speed4);

                strDefault = txt_speed5.Text;
                strValue = (speed4 + (max_speed - min_speed) / 5).ToString();
                if (strDefault.Equals(strValue))
                    txt_speed5.BackColor = StandardColor;
                else
                {
                    txt_speed5.BackColor = Color.Red;
                    txt_speed5.Text = strValue;
                }
                int speed5 = 0;
                int omega0 = 0, omega最大 = 0;

                double P增益 = (double)(71582788 * pole_pairs) / Convert.ToDouble(textBox116.Text);

                int.TryParse(txt_speed5.Text, out speed5);

                strDefault = txt_omega0.Text;
                // omega = speed * pole_pairs * 2 / 60 / FREQ_SPEEDLOOP * 32768, rounded. For
                // example, 3000 rpm with 4 pole pairs and a 1000 Hz loop gives 3000*4*2/60 = 400,
                // then /1000 = 0.4, then *32768 = 13107.2, shown as "13107".
                strValue = Math.Round((double)speed0 * pole_pairs * 2 / 60.0 / (double)FREQ_SPEEDLOOP * 32768.0).ToString();

                if (strDefault.Equals(strValue))
                    txt_omega0.BackColor = StandardColor;
                else
                {
                    txt_omega0.BackColor = Color.Red;
                    txt_omega0.Text = strValue;
                }

                // omega0 from this first formula is the value the filter coefficients further down
                // use, even when a radio-button block later rewrites txt_omega0.
                int.TryParse(txt_omega0.Text, out omega0);

                strDefault = txt_omega1.Text;
                strValue = Math.Round((double)speed1 * pole_pairs * 2 / 60.0 / (double)FREQ_SPEEDLOOP * 32768.0).ToString();

                if (strDefault.Equals(strValue))
                    txt_omega1.BackColor = StandardColor;
                else
                {
                    txt_omega1.BackColor = Color.Red;
                    txt_omega1.Text = strValue;
                }

                strDefault = txt_omega2.Text;
                strValue = Math.Round((double)speed2 * pole_pairs * 2 / 60.0 / (double)FREQ_SPEEDLOOP * 32768.0).ToString();

                if (strDefault.Equals(strValue))
                    txt_omega2.BackColor = StandardColor;
                else
                {
                    txt_omega2.BackColor = Color.Red;
                    txt_omega2.Text = strValue;
                }
                strDefault = txt_omega3.Text;
                strValue = Math.Round((double)speed3 * pole_pairs * 2 / 60.0 / (double)FREQ_SPEEDLOOP * 32768.0).ToString();

                if (strDefault.Equals(strValue))
                    txt_omega3.BackColor = StandardColor;
                else
                {
                    txt_omega3.BackColor = Color.Red;
                    txt_omega3.Text = strValue;
                }

                strDefault = txt_omega4.Text;
                strValue = Math.Round((double)speed4 * pole_pairs * 2 / 60.0 / (double)FREQ_SPEEDLOOP * 32768.0).ToString();
                if (strDefault.Equals(strValue))
                    txt_omega4.BackColor = StandardColor;
                else
                {
                    txt_omega4.BackColor = Color.Red;
                    txt_omega4.Text = strValue;
                }


                strDefault = txt_omega5.Text;

                // With radioButton15 checked, omega5 is already produced here as P增益 times the
                // speed5 text, so omega最大 and POTSSHIFT below use that conversion. omega0 through
                // omega4 switch to it only in the later block.
                if (radioButton15.Checked == false)
                    strValue = Math.Round((double)speed5 * pole_pairs * 2 / 60.0 / (double)FREQ_SPEEDLOOP * 32768.0).ToString();
                else
                    strValue = Math.Round(P增益 * Convert.ToInt32(txt_speed5.Text)).ToString();

                if (strDefault.Equals(strValue))
                    txt_omega5.BackColor = StandardColor;
                else
                {
                    txt_omega5.BackColor = Color.Red;
                    txt_omega5.Text = strValue;
                }

                //轉速最大值超出範圍時提示
                if (txt_max_speed.Focused || txt_pole_pairs.Focused || txt_FREQ_SPEEDLOOP.Focused || txt_min_speed.Focused)
                {
                    // The warning appears only while one of the four listed inputs has keyboard
                    // focus, so recalculations started from other boxes show no message.
                    // Convert.ToInt32 throws when the text holds a value beyond int range, which
                    // ends calc.
                    if (Convert.ToInt32(txt_omega5.Text) > 32767)
                    {
                        MessageBox.Show("注意转速最大值超出最大范围");
                    }
                }



                // omega最大 is the top omega as it stands in the box, and it sets POTSSHIFT later.
                int.TryParse(txt_omega5.Text, out omega最大);
                #endregion

                //-END-

                #region ★★★ 侦测hall loop参数是否正常, 并重新设定修正 ★★★

                //hall loop公式
                strDefault = txt_looptimeinsec.Text;
                // The loop time is the PWM period printed with seven decimals, so 20000 Hz gives
                // "0.0000500".
                strValue = (Convert.ToDouble(1) / Convert.ToDouble(FREQ_PWM)).ToString("0.0000000");


                if (strDefault.Equals(strValue))
                    txt_looptimeinsec.BackColor = StandardColor;
                else
                {
                    txt_looptimeinsec.BackColor = Color.Red;
                    txt_looptimeinsec.Text = strValue;
                }

                strDefault = txt_locktime.Text;
                // The lock time in seconds becomes a count of PWM periods, so 0.5 s at 20000 Hz
                // gives 10000.
                strValue = (locktimeinsec * FREQ_PWM).ToString();

                if (strDefault.Equals(strValue))
                    txt_locktime.BackColor = StandardColor;
                else
                {
                    txt_locktime.BackColor = Color.Red;
                    txt_locktime.Text = strValue;
                }
                #endregion

                //-END-

                #region ★★★参数设定区, 重新计算单元参数值并显示于此 ★★★

                //2014 7 8  ENDSPEEDOPEN
                strDefault = txt_endspeedopen.Text;
                // The end speed becomes a per-PWM-period increment scaled by 65536 twice (2^32),
                // computed in float. For 500 rpm, 4 pole pairs and 20000 Hz: 500*4/60 = 33.33,
                // then /20000 = 0.0016667, then *4294967296 ≈ 7158279.
                strValue = Math.Round((double)((float)min_speed * (float)pole_pairs / 60f / FREQ_PWM * 65536f * 65536f)).ToString();

                if (radioButton17.Checked == true)
                {
                    // With radioButton17 checked, only the upper 16 bits are kept. The value is
                    // written as a 32-digit binary string and its first 16 digits are parsed back,
                    // which equals a right shift by 16, so 7158279 becomes 109. Convert.ToInt32
                    // throws if the rounded value does not fit an int.
                    string strSpeed = Convert.ToString(Convert.ToInt32(strValue), 2).PadLeft(32, '0');
                    strValue = Convert.ToString(Convert.ToInt32(strSpeed.Substring(0, 16), 2));
                }
                if (strDefault.Equals(strValue))
                    txt_endspeedopen.BackColor = StandardColor;
                else
                {
                    txt_endspeedopen.BackColor = Color.Red;
                    txt_endspeedopen.Text = strValue;
                }

                //--SMO機制--
                strDefault = txt_delta_startup_ramp.Text;
                // The start-up ramp step is the end-speed increment spread over the open-loop time
                // counted in PWM periods, so FREQ_PWM divides twice. With 500 rpm, 4 pole pairs,
                // 20000 Hz and 2 s: 2000/20000/20000/60/2 ≈ 4.1667e-8, times 2^32 ≈ 179.
                strValue = Math.Round((double)((float)min_speed * pole_pairs / FREQ_PWM / FREQ_PWM / 60 / (float)openlooptimeinsec * 65536f * 65536f)).ToString();

                if (strDefault.Equals(strValue))
                    txt_delta_startup_ramp.BackColor = StandardColor;
                else
                {
                    txt_delta_startup_ramp.BackColor = Color.Red;
                    txt_delta_startup_ramp.Text = strValue;
                }

                //C_THETA 常数相位祯移计算
                strDefault = txt_constant_phase_sheft.Text;
                // The lead angle in degrees is mapped at 32768 per 180 degrees, so 30 degrees
                // gives 5461.33, rounded to 5461.
                double angleQ15 = Math.Round((double)((float)theta_at_all_speed / 180 * 32768));

                // A negative result is stored as 65535 plus the angle, so -30 degrees (-5461) is
                // written as 60074.
                if (angleQ15 < 0) strValue = (65535 + angleQ15).ToString();
                else strValue = angleQ15.ToString();

                if (strDefault.Equals(strValue))
                    txt_constant_phase_sheft.BackColor = StandardColor;
                else
                {
                    txt_constant_phase_sheft.BackColor = Color.Red;
                    txt_constant_phase_sheft.Text = strValue;
                }

                strDefault = textBox110.Text;
                // This repeats the degree-to-32768 mapping and negative offset for f轉1, with
                // textBox110 as the output box.
                angleQ15 = Math.Round((double)((float)f轉1 / 180 * 32768));

                if (angleQ15 < 0) strValue = (65535 + angleQ15).ToString();
                else strValue = angleQ15.ToString();

                if (strDefault.Equals(strValue))
                    textBox110.BackColor = StandardColor;
                else
                {
                    textBox110.BackColor = Color.Red;
                    textBox110.Text = strValue;
                }

                //IRP_PERCALC不放输入框--
                strDefault = txt_irp_percalc.Text;
                // IRP_PERCALC is PWM periods per speed-loop step, rounded, so 20000 / 1000 gives
                // 20. n is parsed back from this box and divides the two filter coefficients
                // below.
                strValue = Math.Round((double)((float)FREQ_PWM / (float)FREQ_SPEEDLOOP)).ToString();

                if (strDefault.Equals(strValue))
                    txt_irp_percalc.BackColor = StandardColor;
                else
                {
                    txt_irp_percalc.BackColor = Color.Red;
                    txt_irp_percalc.Text = strValue;
                }

                int n = 0;
                int.TryParse(txt_irp_percalc.Text, out n);

                // scaledRs is Rs divided by 0.56 and is used only in the GSMOPOS formula.
                double scaledRs = Rs / 0.56;

                //最大值输出修改
                strDefault = txt_scaling1.Text;
                // Scaling becomes an integer with 32767 as full scale, so 0.9 gives 29490.3, shown
                // as 29490.
                strValue = Math.Round(scaling * 32767).ToString();

                if (strDefault.Equals(strValue))
                    txt_scaling1.BackColor = StandardColor;
                else
                {
                    txt_scaling1.BackColor = Color.Red;
                    txt_scaling1.Text = strValue;
                }


                //--SMO机制--
                strDefault = txt_kslide.Text;
                // The SMC gain and the max linear SMC error both use 32768 as full scale, so 0.85
                // gives 27852.8, shown as 27853.
                strValue = Math.Round(smcgain * 32768.0).ToString();

                if (strDefault.Equals(strValue))
                    txt_kslide.BackColor = StandardColor;
                else
                {
                    txt_kslide.BackColor = Color.Red;
                    txt_kslide.Text = strValue;
                }

                strDefault = txt_maxsmerror.Text;
                strValue = Math.Round(maxlinearsmc * 32768.0).ToString();

                if (strDefault.Equals(strValue))
                    txt_maxsmerror.BackColor = StandardColor;
                else
                {
                    txt_maxsmerror.BackColor = Color.Red;
                    txt_maxsmerror.Text = strValue;
                }

                strDefault = txt_filtomcoef.Text;
                // This filter coefficient and KSLF below are both omega0 * 3.1416 / n, using
                // omega0 from the first formula. omega0 1000 and n 20 give 157.08, shown as 157.
                strValue = (Math.Round(omega0 * 3.1416 / n)).ToString();

                if (strDefault.Equals(strValue))
                    txt_filtomcoef.BackColor = StandardColor;
                else
                {
                    txt_filtomcoef.BackColor = Color.Red;
                    txt_filtomcoef.Text = strValue;
                }

                strDefault = txt_fsmopos.Text;
                // FSMOPOS = (1 - Rs / FREQ_PWM / Ls) * 32768. Rs 1, 20000 Hz and Ls 0.001 give 1 -
                // 0.05 = 0.95, so 31129.6, shown as 31130.
                strValue = (Math.Round((1 - Rs / FREQ_PWM / Ls) * 32768.0)).ToString();

                if (strDefault.Equals(strValue))
                    txt_fsmopos.BackColor = StandardColor;
                else
                {
                    txt_fsmopos.BackColor = Color.Red;
                    txt_fsmopos.Text = strValue;
                }

                strDefault = txt_gsmopos.Text;
                // GSMOPOS = scaledRs * 32768 / FREQ_PWM / Ls. With Rs 1 that is 1.7857 * 32768 /
                // 20000 / 0.001 ≈ 2925.7, shown as 2926. The check-box section at the end can
                // overwrite it.
                strValue = Math.Round(scaledRs * 32768.0 * 1.0 / FREQ_PWM / Ls).ToString();

                if (strDefault.Equals(strValue))
                    txt_gsmopos.BackColor = StandardColor;
                else
                {
                    txt_gsmopos.BackColor = Color.Red;
                    txt_gsmopos.Text = strValue;
                }

                strDefault = txt_kslf.Text;
                strValue = Math.Round(omega0 * 3.1416 / n).ToString();
                if (strDefault.Equals(strValue))
                    txt_kslf.BackColor = StandardColor;
                else
                {
                    txt_kslf.BackColor = Color.Red;
                    txt_kslf.Text = strValue;
                }


                strDefault = txt_kslff.Text;
                // KSLFF copies the text KSLF holds at this point, so after this step the two boxes
                // match.
                strValue = txt_kslf.Text;

                if (strDefault.Equals(strValue))
                    txt_kslff.BackColor = StandardColor;
                else
                {
                    txt_kslff.BackColor = Color.Red;
                    txt_kslff.Text = strValue;
                }

                strDefault = txt_potsshift.Text;
                // POTSSHIFT is log2(32768 / omega最大), rounded away from zero by RoundUp. omega最大
                // 13107 gives log2(2.5) ≈ 1.32, so 2, while 40000 gives -0.29, so -1. An omega最大
                // of 0 makes the log infinite, so Convert.ToDecimal throws and calc stops here.
                strValue = RoundUp(Convert.ToDecimal(Math.Log(32768.0 / omega最大, 2)), 0).ToString();

                if (strDefault.Equals(strValue))
                    txt_potsshift.BackColor = StandardColor;
                else
                {
                    txt_potsshift.BackColor = Color.Red;
                    txt_potsshift.Text = strValue;
                }

                //txt_POTSSHIFT 值不正確時提示並顯示紅色
                if (txt_max_speed.Focused || txt_pole_pairs.Focused)
                {
                    // Like the speed warning, this check runs only while max speed or pole pairs
                    // has focus. The box is set red here because the match check above may have
                    // left it in the normal color.
                    if (Convert.ToInt32(txt_potsshift.Text) < 0)
                    {
                        MessageBox.Show("请注意:txt_potsshift的值不正确");
                        txt_potsshift.BackColor = Color.Red;
                    }
                }
                #endregion
                #region === 重新计算角度和速度转速值 ===

                // With radioButton15 checked, all six omega boxes are recomputed as P增益 times the
                // speed text, overwriting the first formula's results. omega0 is read again, but
                // the filter coefficients above have already used the earlier value.
                if (radioButton15.Checked == true)
                {
                    //驅動器轉換處理
                    strDefault = txt_omega0.Text;
                    //計算公式
                    strValue = Math.Round(P增益 * Convert.ToInt32(txt_speed0.Text)).ToString();

                    if (strDefault.Equals(strValue))
                        txt_omega0.BackColor = StandardColor;
                    else
                    {
                        txt_omega0.BackColor = Color.Red;
                        txt_omega0.Text = strValue;
                    }

                    int.TryParse(txt_omega0.Text, out omega0);

                    //驅動器轉換處理
                    strDefault = txt_omega1.Text;
                    //計算公式
                    strValue = Math.Round(P增益 * Convert.ToInt32(txt_speed1.Text)).ToString();
                    if (strDefault.Equals(strValue))
                        txt_omega1.BackColor = StandardColor;
                    else
                    {
                        txt_omega1.BackColor = Color.Red;
                        txt_omega1.Text = strValue;
                    }

                    //驅動器轉換處理
                    strDefault = txt_omega2.Text;
                    //計算公式
                    strValue = Math.Round(P增益 * Convert.ToInt32(txt_speed2.Text)).ToString();
                    if (strDefault.Equals(strValue))
                        txt_omega2.BackColor = StandardColor;
                    else
                    {
                        txt_omega2.BackColor = Color.Red;
                        txt_omega2.Text = strValue;
                    }
                    //驅動器轉換處理
                    strDefault = txt_omega3.Text;
                    //計算公式
                    strValue = Math.Round(P增益 * Convert.ToInt32(txt_speed3.Text)).ToString();
                    if (strDefault.Equals(strValue))
                        txt_omega3.BackColor = StandardColor;
                    else
                    {
                        txt_omega3.BackColor = Color.Red;
                        txt_omega3.Text = strValue;
                    }

                    //驅動器轉換處理
                    strDefault = txt_omega4.Text;
                    //計算公式
                    strValue = Math.Round(P增益 * Convert.ToInt32(txt_speed4.Text)).ToString();

                    if (strDefault.Equals(strValue))
                        txt_omega4.BackColor = StandardColor;
                    else
                    {
                        txt_omega4.BackColor = Color.Red;
                        txt_omega4.Text = strValue;
                    }


                    //驅動器轉換處理
                    strDefault = txt_omega5.Text;
                    //計算公式
                    strValue = Math.Round(P增益 * Convert.ToInt32(txt_speed5.Text)).ToString();

                    if (strDefault.Equals(strValue))
                        txt_omega5.BackColor = StandardColor;
                    else
                    {
                        txt_omega5.BackColor = Color.Red;
                        txt_omega5.Text = strValue;
                    }
                }
                //-END-

                #region == TIMER2 驅動器轉換處理 ==
                if (radioButton18.Checked == true)
                {
                    int n2分頻 = Convert.ToInt32(textBox137.Text);
                    int p磁極 = Convert.ToInt32(txt_pole_pairs.Text);

                    // The TIMER2 gain is 65536 / 60 / the divider in textBox137 * 65536 * pole
                    // pairs, and it replaces P增益. With divider 64 and 4 pole pairs: 1092.27 / 64 =
                    // 17.07, then *65536 ≈ 1118481, then *4 ≈ 4473924 per rpm. These
                    // Convert.ToInt32 reads throw on non-integer text.
                    P增益 = (1.0 / 60.0) * 65536;
                    P增益 /= n2分頻;
                    P增益 *= 65536;
                    P增益 *= p磁極;

                    strDefault = txt_omega0.Text;

                    strValue = Math.Round(P增益 * Convert.ToInt32(txt_speed0.Text)).ToString();

                    if (strDefault.Equals(strValue))
                        txt_omega0.BackColor = StandardColor;
                    else
                    {
                        txt_omega0.BackColor = Color.Red;
                        txt_omega0.Text = strValue;
                    }

                    int.TryParse(txt_omega0.Text, out omega0);

                    strDefault = txt_omega1.Text;

                    strValue = Math.Round(P增益 * Convert.ToInt32(txt_speed1.Text)).ToString();
                    if (strDefault.Equals(strValue))
                        txt_omega1.BackColor = StandardColor;
                    else
                    {
                        txt_omega1.BackColor = Color.Red;
                        txt_omega1.Text = strValue;
                    }

                    strDefault = txt_omega2.Text;

                    strValue = Math.Round(P增益 * Convert.ToInt32(txt_speed2.Text)).ToString();
                    if (strDefault.Equals(strValue))
                        txt_omega2.BackColor = StandardColor;
                    else
                    {
                        txt_omega2.BackColor = Color.Red;
                        txt_omega2.Text = strValue;
                    }

                    strDefault = txt_omega3.Text;

                    strValue = Math.Round(P增益 * Convert.ToInt32(txt_speed3.Text)).ToString();
                    if (strDefault.Equals(strValue))
                        txt_omega3.BackColor = StandardColor;
                    else
                    {
                        txt_omega3.BackColor = Color.Red;
                        txt_omega3.Text = strValue;
                    }

                    strDefault = txt_omega4.Text;

                    strValue = Math.Round(P增益 * Convert.ToInt32(txt_speed4.Text)).ToString();

                    if (strDefault.Equals(strValue))
                        txt_omega4.BackColor = StandardColor;
                    else
                    {
                        txt_omega4.BackColor = Color.Red;
                        txt_omega4.Text = strValue;
                    }

                    strDefault = txt_omega5.Text;

                    strValue = Math.Round(P增益 * Convert.ToInt32(txt_speed5.Text)).ToString();

                    if (strDefault.Equals(strValue))
                        txt_omega5.BackColor = StandardColor;
                    else
                    {
                        txt_omega5.BackColor = Color.Red;
                        txt_omega5.Text = strValue;
                    }
                }
                #endregion
                #region == TIMER3 驅動器轉換處理 ==
                if (radioButton19.Checked == true)
                {
                    int FreqIN = Convert.ToInt32(txt_FREQ_PWM.Text);
                    int p磁極 = Convert.ToInt32(txt_pole_pairs.Text);

                    // The TIMER3 gain is 65536 / 60 / FREQ_PWM * pole pairs. At 20000 Hz with 4
                    // pole pairs that is ≈ 0.21845 per rpm, so 3000 rpm gives 655.36, shown as
                    // 655.
                    P增益 = (1.0 / 60.0) * 65536;
                    P增益 /= FreqIN;
                    P增益 *= p磁極;

                    strDefault = txt_omega0.Text;
                    strValue = Math.Round(P增益 * Convert.ToInt32(txt_speed0.Text)).ToString();

                    if (strDefault.Equals(strValue))
                        txt_omega0.BackColor = StandardColor;
                    else
                    {
                        txt_omega0.BackColor = Color.Red;
                        txt_omega0.Text = strValue;
                    }

                    int.TryParse(txt_omega0.Text, out omega0);

                    strDefault = txt_omega1.Text;
                    strValue = Math.Round(P增益 * Convert.ToInt32(txt_speed1.Text)).ToString();
                    if (strDefault.Equals(strValue))
                        txt_omega1.BackColor = StandardColor;
                    else
                    {
                        txt_omega1.BackColor = Color.Red;
                        txt_omega1.Text = strValue;
                    }

                    strDefault = txt_omega2.Text;
                    strValue = Math.Round(P增益 * Convert.ToInt32(txt_speed2.Text)).ToString();
                    if (strDefault.Equals(strValue))
                        txt_omega2.BackColor = StandardColor;
                    else
                    {
                        txt_omega2.BackColor = Color.Red;
                        txt_omega2.Text = strValue;
                    }

                    strDefault = txt_omega3.Text;
                    strValue = Math.Round(P增益 * Convert.ToInt32(txt_speed3.Text)).ToString();
                    if (strDefault.Equals(strValue))
                        txt_omega3.BackColor = StandardColor;
                    else
                    {
                        txt_omega3.BackColor = Color.Red;
                        txt_omega3.Text = strValue;
                    }

                    strDefault = txt_omega4.Text;
                    strValue = Math.Round(P增益 * Convert.ToInt32(txt_speed4.Text)).ToString();
                    if (strDefault.Equals(strValue))
                        txt_omega4.BackColor = StandardColor;
                    else
                    {
                        txt_omega4.BackColor = Color.Red;
                        txt_omega4.Text = strValue;
                    }

                    strDefault = txt_omega5.Text;
                    strValue = Math.Round(P增益 * Convert.ToInt32(txt_speed5.Text)).ToString();
                    if (strDefault.Equals(strValue))
                        txt_omega5.BackColor = StandardColor;
                    else
                    {
                        txt_omega5.BackColor = Color.Red;
                        txt_omega5.Text = strValue;
                    }
                }

                #endregion
                #region === GSMOPOS 計算 ===
                // checkBox2 replaces GSMOPOS with 32768 / FREQ_PWM / (Ls / 2) and marks it red
                // whether or not the value changed. At 20000 Hz with Ls 0.001 it gives 3276.8,
                // formatted "3277".
                if (checkBox2.Checked == true)
                {
                    double 計算 = 32768.0;

                    double FreqIN = Convert.ToDouble(txt_FREQ_PWM.Text);
                    double L_2 = Convert.ToDouble(txt_Ls.Text) / 2;

                    txt_gsmopos.Text = (計算 / FreqIN / L_2).ToString("0");
                    txt_gsmopos.BackColor = Color.Red;
                }

                // checkBox4 runs after checkBox2, so when both are checked its result wins. It
                // takes the same 32768 / FREQ_PWM / (Ls / 2), divides by textBox9's number and
                // multiplies by textBox6's.
                if (checkBox4.Checked == true)
                {
                    double 計算 = 32768.0;

                    double FreqIN = Convert.ToDouble(txt_FREQ_PWM.Text);
                    double L_2 = Convert.ToDouble(txt_Ls.Text) / 2;
                    double a指標量值計算 = Convert.ToDouble(textBox6.Text);
                    double 計算_e = Convert.ToDouble(textBox9.Text);

                    txt_gsmopos.Text = ((計算 / FreqIN / L_2 / 計算_e) * a指標量值計算).ToString("0");
                    txt_gsmopos.BackColor = Color.Red;
                }
                #endregion
                #endregion
            }
            catch
            {
            }
        }
        /// <summary>
        /// RoundUp rounds away from zero at the given number of decimals. At zero digits 1.2 gives
        /// 2 and -1.2 gives -2. At two digits 1.234 becomes ceiling(123.4) = 124, then 1.24. calc
        /// uses only zero digits.
        /// </summary>
        private static decimal RoundUp(decimal value, int digits)
        {

            if (digits == 0)
            {
                return (value >= 0) ? decimal.Ceiling(value) : decimal.Floor(value);
            }
            else
            {
                decimal factor = (decimal)(Math.Pow(10, Convert.ToDouble(digits)));

                return ((value >= 0) ? decimal.Ceiling(value * factor) : decimal.Floor(value * factor)) / factor;
            }
        }


        #region === 提供定值储存格触发計算 ====
        /// <summary>
        /// Each input handler in this region reruns the whole of calc, so an edit to any one box
        /// refreshes every derived output, not only those that depend on it.
        /// </summary>
        private void txt_FREQ_PWM_TextChanged(object sender, EventArgs e)
        {
            /* PWM频率 */
            calc();
        }

        private void txt_FREQ_SPEEDLOOP_TextChanged(object sender, EventArgs e)
        {
            /* 速度环频率 */
            calc();
        }

        private void txt_pole_pairs_TextChanged(object sender, EventArgs e)
        {
            /* 电机极对数 */
            calc();
        }

        private void txt_Rs_TextChanged(object sender, EventArgs e)
        {
            calc();
        }

        private void txt_Ls_TextChanged(object sender, EventArgs e)
        {
            calc();
            // After recalculating, the Ls handler also calls checkBox2's CheckedChanged handler
            // directly, passing null for both the sender and the event args.
            checkBox2_CheckedChanged(null, null);
        }

        private void txt_min_speed_TextChanged(object sender, EventArgs e)
        {
            /* 最小转速设置 */
            calc();
        }

        private void txt_max_speed_TextChanged(object sender, EventArgs e)
        {
            /* 最大转速设置 */
            calc();
        }

        private void txt_locktimeinsec_TextChanged(object sender, EventArgs e)
        {
            /* 定位时间(秒) */


            calc();
        }

        private void txt_openlooptimeinsec_TextChanged(object sender, EventArgs e)
        {
            /* 强拖时间(秒) */
            calc();
        }

        private void txt_theta_at_all_speed_TextChanged(object sender, EventArgs e)
        {
            /* c_theta 角度超前 */
            calc();
        }

        private void txt_inittorque_TextChanged(object sender, EventArgs e)
        {
            /* 初始启动力矩 */
            calc();
        }

        private void txt_smcgain_TextChanged(object sender, EventArgs e)
        {
            /* SMC gain */
            calc();
        }

        private void txt_maxlinearsmc_TextChanged(object sender, EventArgs e)
        {
            /* max linear SMC */
            calc();
        }

        private void txt_scaling_TextChanged(object sender, EventArgs e)
        {
            /* 调整量可以小于1 */
            calc();
        }

        #endregion
    }
}
