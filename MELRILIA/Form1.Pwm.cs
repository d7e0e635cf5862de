/*
 * Generates C initialization code for two PWM timer groups from the values entered on the form.
 * button24_Click reads frequency, duty and dead time for each selected group and calls
 * button22_Click or button23_Click before parsing a clock value in MHz from label108 or label115.
 * From these it derives the reload, compare and dead-time tick counts, then appends an init
 * function to richTextBox16 and matching #define lines to richTextBox15. The CheckedChanged
 * handlers enable or disable group boxes for each channel option, and two label clicks check a
 * radio button from code. adc合法性判断 checks the ADC reference inputs and reports the first missing
 * one.
 */
using System;
using System.Windows.Forms;
using 单片机代码生成;

namespace MELRILIA
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Each group runs only when one of its channel radio buttons is checked, so with none
        /// checked the click leaves both boxes empty. Every validation failure returns from the
        /// whole handler, not just from the current group. A PWM1 error therefore also stops the
        /// click after PWM0 output has been written, and some of those paths clear that output.
        /// </summary>
        private void button24_Click(object sender, EventArgs e)
        {
            // These locals only confirm that the text parses as a number. The calculation step
            // reads textBox6, textBox7 and textBox8 again, and the PWM1 block reuses the same
            // locals.
            double pwm0频率 = 0, pwm0占空比 = 0, pwm0死区 = 0;
            // Both output boxes are cleared once per click. The PWM0 and PWM1 blocks then append
            // to the same boxes, so PWM0 output always comes first.
            richTextBox16.Text = "";
            richTextBox15.Text = "";


            //PWM0配置 PWM_GRP0
            #region PWM0配置
            if (radioButton50.Checked || radioButton51.Checked || radioButton52.Checked || radioButton53.Checked || radioButton54.Checked || radioButton55.Checked || radioButton56.Checked)
            {
                #region 第一步：取值

                // Whitespace-only text is not empty for IsNullOrEmpty. Input such as " " reaches
                // Convert.ToInt32 below, throws there and is reported by the catch block.
                if (String.IsNullOrEmpty(textBox6.Text))
                {
                    MessageBox.Show("请输入PWM频率");
                    textBox6.Focus();
                    // Returning here also skips the PWM1 block, even if its own inputs are valid.
                    return;
                }
                else
                {
                    try
                    {
                        // The frequency must be a whole number. "1000.5" throws FormatException
                        // and values beyond Int32 throw OverflowException, and the bare catch
                        // handles both. Negative values parse without error.
                        pwm0频率 = Convert.ToInt32(textBox6.Text);
                    }
                    catch
                    {
                        MessageBox.Show("请正确输入PWM频率");
                        textBox6.Focus();
                        return;
                    }

                }

                if (String.IsNullOrEmpty(textBox7.Text))
                {
                    MessageBox.Show("请输入PWM 占空比");
                    textBox7.Focus();
                    return;
                }
                else
                {
                    try
                    {
                        // The duty is a percentage parsed with the current culture, so "12.5" is
                        // accepted. No range is enforced here.
                        pwm0占空比 = Convert.ToDouble(textBox7.Text);

                    }
                    catch
                    {
                        MessageBox.Show("请正确输入PWM 占空比");
                        textBox7.Focus();
                        return;
                    }

                }
                if (String.IsNullOrEmpty(textBox8.Text))
                {
                    MessageBox.Show("请输入PWM 死区");
                    textBox8.Focus();
                    return;
                }
                else
                {
                    try
                    {
                        // The dead time is read in nanoseconds, as a double.
                        pwm0死区 = Convert.ToDouble(textBox8.Text);

                    }
                    catch
                    {
                        MessageBox.Show("请正确输入PWM 死区");
                        textBox8.Focus();
                        return;
                    }
                }
                #endregion
                #region 第二步：计算

                //第一步：计算PWM0时钟
                button22_Click(null, null);
                double PWM0_CLK;
                PWM0_CLK = Convert.ToDouble(label108.Text.Split(' ')[0]) * 1000000;
                // Keeping the frequency as a double makes the divisions below floating point. At
                // 24000000 Hz and 25000 Hz the reload is 24000000 / 25000 / 2 − 1 = 479.
                // Convert.ToInt32 and Math.Round both round a .5 to the nearest even number, so
                // the range check and the stored reload agree.
                double PWM0_FRE = Convert.ToInt32(textBox6.Text);
                // TIM0_ARRH:TIM0_ARRL holds 16 bits, so a reload above 0xffff (a low frequency,
                // or 0 Hz) cannot be written.
                if (Math.Round(PWM0_CLK / PWM0_FRE / 2 - 1) > 0xffff)
                {
                    // This return happens before anything has been appended for PWM0, so the boxes
                    // remain as cleared at the start of the click.
                    MessageBox.Show("PWM频率太低，系统达不到");
                    textBox6.Focus();
                    return;
                }
                //  第二步：公式1  eg.公式中除2是因为中心对齐的模式
                double PWM0_FRE_Init = Convert.ToInt32(PWM0_CLK / PWM0_FRE / 2 - 1);
                //   第三步: 公式2
                double PWM0_DUTY_Init = Convert.ToInt32(PWM0_FRE_Init * Convert.ToDouble(textBox7.Text) / 100);


                #region 计算PWM0死区时间
                // This is the length of one counter tick in seconds. The dead-time input is
                // divided by it after conversion from nanoseconds to seconds.
                double tickSeconds = 1 / PWM0_CLK;
                // Converts nanoseconds to whole clock ticks. At 24000000 Hz one tick is about
                // 41.67 ns, so 100 ns gives 2.4, which rounds to 2 ticks.
                double Death_Area = Math.Round(Convert.ToDouble(textBox8.Text) / 1000000000 / tickSeconds);
                // Tick counts of 0xff and above are rejected, so at most 254 ticks reach TIM0_DTC.
                // Both output boxes are cleared before returning.
                if (Death_Area >= 0xff)
                {
                    // At 24000000 Hz the limit of 254 ticks is about 10583 ns, so inputs from
                    // roughly 10604 ns upward are rejected.
                    MessageBox.Show("你写的死区不能实现，太大了");
                    richTextBox16.Text = "";
                    richTextBox15.Text = "";
                    textBox8.Focus();
                    return;
                }
                // Converts the rounded tick count back to nanoseconds: 2 ticks is about 83.33 ns
                // and shows as "83". The text box is compared as a string, so any input written
                // differently from the "0" format, such as "100.0", is also rewritten.
                double deadTimeNs = (Death_Area) * tickSeconds * 1000000000;
                if (deadTimeNs.ToString("0") != textBox8.Text)
                {
                    // The rounded value replaces the user's text. The define at the end of the
                    // block then quotes this corrected figure beside the tick count.
                    textBox8.Text = deadTimeNs.ToString("0");
                    MessageBox.Show("你写的死区不能实现，系统自动换算成最近的值");
                }

                #endregion
                #endregion
                #region 第三步：写代码




                // StandHead is called with the function name and its description before any of the
                // body is appended.
                StandHead(richTextBox16, "PWM0_Init", "PWM0初始化");
                // The generated function body follows. Each register line is a separate string
                // append, so the order of these statements is the order of the emitted C.
                richTextBox16.Text += "void PWM0_Init()\r\n";
                richTextBox16.Text += "{\r\n";
                richTextBox16.Text += "     SFRPAGE      = 0x01;\r\n";
                // The 16-bit reload value is written as a high byte and a low byte. Both refer to
                // the PWM0_FRE_Init define emitted below.
                richTextBox16.Text += "     TIM0_ARRH    = PWM0_FRE_Init >> 8;\r\n";
                richTextBox16.Text += "     TIM0_ARRL    = PWM0_FRE_Init;\r\n";
                // The reload and dead-time math above treats PWM0_CLK as the counter clock with no
                // further division. These prescaler bytes are fixed at 0 and do not depend on any
                // input.
                richTextBox16.Text += "     TIM0_PSCL    = 0;\r\n";
                richTextBox16.Text += "     TIM0_PSCH    = 0;\r\n";
                richTextBox16.Text += "     TIM0_RCR     = 0x00;  // 循环的周期数\r\n\r\n";
                richTextBox16.Text += "     TIM0_PHACON  = 0x00; //不同的通道之间没有相位偏移\r\n";
                richTextBox16.Text += "     TIM0_PHASEL  = 0x00; //相位偏移的值 低8位\r\n";
                richTextBox16.Text += "     TIM0_PHASEH  = 0x00;//相位偏移的值  高8位\r\n";
                richTextBox16.Text += "     TIM0_CONR2   = 0x05;  //使能预装载，计数器开启使能,中央对齐模式 ,计数器交替向上向下\r\n";
                richTextBox16.Text += "         //计数，只在计数器向上计数时更新输出通道的输出比较中断标志位\r\n\r\n";
                // TIM0 interrupt enables are emitted as 0x00 regardless of the selected options.
                richTextBox16.Text += "     TIM0_IER0    = 0x00;	   //中断使能,现在全部不使能\r\n";
                // TIM0_CCENR and TIM0_CCPS are zeroed here, before any channel lines. The
                // per-channel "|=" lines below rely on starting from zero.
                richTextBox16.Text += "     TIM0_CCENR   = 0x00;	   //打开CHx通道\r\n";
                richTextBox16.Text += "     TIM0_CCPS    = 0x00;	   //CHx 通道极性\r\n";
                // TIM0_BRKC is a fixed constant. The PWM1 block emits the same 0xC0 for TIM1_BRKC.
                richTextBox16.Text += "     TIM0_BRKC    = 0xC0;	   \r\n";
                // Channel 0 has two options, radioButton50 and radioButton51. They emit identical
                // register lines and differ only in which polarity buttons are read and which
                // combo boxes are set.
                if (radioButton50.Checked == true)
                {
                    // Every channel branch in both groups emits the same 0x78 mode byte. Only the
                    // register index changes from branch to branch.
                    richTextBox16.Text += "     TIM0_CC0MR    = 0x78; 	 \r\n";
                    // The compare value is split into high and low bytes, just like the reload.
                    // Both lines refer to the PWM0_DUTY_Init define rather than a literal number.
                    richTextBox16.Text += "     TIM0_CC0RH    = PWM0_DUTY_Init >> 8;\r\n";
                    richTextBox16.Text += "     TIM0_CC0RL    = PWM0_DUTY_Init;\r\n";
                    // Channel n owns bits 2n and 2n+1 in TIM0_CCENR and TIM0_CCPS. Channel 0 uses
                    // bits 0 and 1, channel 1 uses bits 2 and 3, and channel 2 uses bits 4 and 5.
                    richTextBox16.Text += "     TIM0_CCENR    |=1<<0;     //CC0 打开\r\n";
                    richTextBox16.Text += "     TIM0_CCENR    |=1<<1;     //CC0N 打开\r\n";
                    // The index is set in code, so each combo box must have at least that many
                    // items. Otherwise SelectedIndex throws ArgumentOutOfRangeException.
                    comboBox64.SelectedIndex = 7;
                    // comboBox67 is also written by channel 2 option two. The later write decides
                    // its final index.
                    comboBox67.SelectedIndex = 8;
                    //CC0 极性选择
                    if (radioButton30.Checked == true)
                    {
                        // "|=0<<0" changes nothing in the emitted C. Active-high works only
                        // because TIM0_CCPS was set to 0x00 earlier in the function.
                        richTextBox16.Text += "     TIM0_CCPS     |=0<<0; //CC0 高电平有效\r\n";
                    }
                    else if (radioButton31.Checked == true)
                    {
                        // Low-active polarity sets bit 0 of TIM0_CCPS, on top of the 0x00 written
                        // earlier.
                        richTextBox16.Text += "     TIM0_CCPS     |=1<<0; //CC0 低电平有效\r\n";
                    }
                    else
                    {
                        // Clearing richTextBox16 drops the half-written function. The return also
                        // comes before the PWM0 defines are appended to richTextBox15.
                        richTextBox16.Text = "";
                        // Each polarity pair that has neither button checked leads to this same
                        // message and return.
                        MessageBox.Show("请选择至少一路互补的PWM");
                        return;
                    }
                    //CC0N 极性选择
                    if (radioButton32.Checked == true)
                    {
                        // The complementary-output polarity pair radioButton32/radioButton33 is
                        // read by both channel 0 options. The main-output pair differs between the
                        // options.
                        richTextBox16.Text += "     TIM0_CCPS     |=0<<1; //CC0 互补路高电平有效\r\n";
                    }
                    else if (radioButton33.Checked == true)
                    {
                        richTextBox16.Text += "     TIM0_CCPS     |=1<<1; //CC0 互补路低电平有效\r\n";
                    }
                    else
                    {
                        richTextBox16.Text = "";
                        MessageBox.Show("请选择至少一路互补的PWM");
                        return;
                    }
                }
                else if (radioButton51.Checked == true)
                {
                    // This is channel 0 option two. Its register lines match option one, and only
                    // the polarity buttons and combo boxes differ.
                    richTextBox16.Text += "     TIM0_CC0MR    = 0x78; 	 \r\n";
                    richTextBox16.Text += "     TIM0_CC0RH    = PWM0_DUTY_Init >> 8;\r\n";
                    richTextBox16.Text += "     TIM0_CC0RL    = PWM0_DUTY_Init;\r\n";
                    richTextBox16.Text += "     TIM0_CCENR    |=1<<0;     //CC0 打开\r\n";
                    richTextBox16.Text += "     TIM0_CCENR    |=1<<1;     //CC0N 打开\r\n";
                    // This option writes comboBox75, where option one writes comboBox64. Both
                    // options set comboBox67 to 8.
                    comboBox75.SelectedIndex = 7;
                    comboBox67.SelectedIndex = 8;
                    //CC0 极性选择
                    if (radioButton34.Checked == true)
                    {
                        richTextBox16.Text += "     TIM0_CCPS     |=0<<0; //CC0 高电平有效\r\n";
                    }
                    else if (radioButton35.Checked == true)
                    {
                        richTextBox16.Text += "     TIM0_CCPS     |=1<<0; //CC0 低电平有效\r\n";
                    }
                    else
                    {
                        richTextBox16.Text = "";
                        MessageBox.Show("请选择至少一路互补的PWM");
                        return;
                    }
                    //CC0N 极性选择
                    if (radioButton32.Checked == true)
                    {
                        richTextBox16.Text += "     TIM0_CCPS     |=0<<1; //CC0 互补路高电平有效\r\n";
                    }
                    else if (radioButton33.Checked == true)
                    {
                        richTextBox16.Text += "     TIM0_CCPS     |=1<<1; //CC0 互补路低电平有效\r\n";
                    }
                    else
                    {
                        richTextBox16.Text = "";
                        MessageBox.Show("请选择至少一路互补的PWM");
                        return;
                    }
                }


                // This is a separate if, not an else-if, so channels 0, 1 and 2 can all be emitted
                // in one run. Every enabled channel gets the same PWM0_DUTY_Init compare value.
                if (radioButton52.Checked == true)
                {
                    // This is channel 1 option one. It uses compare registers CC1RH/CC1RL and
                    // enable bits 2 and 3.
                    richTextBox16.Text += "     TIM0_CC1MR    = 0x78; 	 \r\n";
                    richTextBox16.Text += "     TIM0_CC1RH    = PWM0_DUTY_Init >> 8;\r\n";
                    richTextBox16.Text += "     TIM0_CC1RL    = PWM0_DUTY_Init;\r\n";
                    richTextBox16.Text += "     TIM0_CCENR    |=1<<2;     //CC1 打开\r\n";
                    richTextBox16.Text += "     TIM0_CCENR    |=1<<3;     //CC1N 打开\r\n";
                    // comboBox66 is set to 8 by both channel 1 options. The first combo box
                    // differs: comboBox69 here and comboBox63 in option two.
                    comboBox69.SelectedIndex = 7;
                    comboBox66.SelectedIndex = 8;
                    //CC1 极性选择
                    if (radioButton40.Checked == true)
                    {
                        richTextBox16.Text += "     TIM0_CCPS     |=0<<2; //CC1 高电平有效\r\n";
                    }
                    else if (radioButton41.Checked == true)
                    {
                        richTextBox16.Text += "     TIM0_CCPS     |=1<<2; //CC1 低电平有效\r\n";
                    }
                    else
                    {
                        richTextBox16.Text = "";
                        MessageBox.Show("请选择至少一路互补的PWM");
                        return;
                    }
                    //CC1N 极性选择
                    if (radioButton38.Checked == true)
                    {
                        // The complementary-output pair radioButton38/radioButton39 is shared by
                        // both channel 1 options.
                        richTextBox16.Text += "     TIM0_CCPS     |=0<<3; //CC1 互补路高电平有效\r\n";
                    }
                    else if (radioButton39.Checked == true)
                    {
                        richTextBox16.Text += "     TIM0_CCPS     |=1<<3; //CC1 互补路低电平有效\r\n";
                    }
                    else
                    {
                        richTextBox16.Text = "";
                        MessageBox.Show("请选择至少一路互补的PWM");
                        return;
                    }
                }
                else if (radioButton53.Checked == true)
                {
                    // This is channel 1 option two. Its emitted lines are identical to option
                    // one's.
                    richTextBox16.Text += "     TIM0_CC1MR    = 0x78; 	 \r\n";
                    richTextBox16.Text += "     TIM0_CC1RH    = PWM0_DUTY_Init >> 8;\r\n";
                    richTextBox16.Text += "     TIM0_CC1RL    = PWM0_DUTY_Init;\r\n";
                    richTextBox16.Text += "     TIM0_CCENR    |=1<<2;     //CC1 打开\r\n";
                    richTextBox16.Text += "     TIM0_CCENR    |=1<<3;     //CC1N 打开\r\n";
                    // This option writes comboBox63 instead of comboBox69.
                    comboBox63.SelectedIndex = 7;
                    comboBox66.SelectedIndex = 8;
                    //CC1 极性选择
                    if (radioButton36.Checked == true)
                    {
                        richTextBox16.Text += "     TIM0_CCPS     |=0<<2; //CC1 高电平有效\r\n";
                    }
                    else if (radioButton37.Checked == true)
                    {
                        richTextBox16.Text += "     TIM0_CCPS     |=1<<2; //CC1 低电平有效\r\n";
                    }
                    else
                    {
                        richTextBox16.Text = "";
                        MessageBox.Show("请选择至少一路互补的PWM");
                        return;
                    }
                    //CC1N 极性选择
                    if (radioButton38.Checked == true)
                    {
                        richTextBox16.Text += "     TIM0_CCPS     |=0<<3; //CC1 互补路高电平有效\r\n";
                    }
                    else if (radioButton39.Checked == true)
                    {
                        richTextBox16.Text += "     TIM0_CCPS     |=1<<3; //CC1 互补路低电平有效\r\n";
                    }
                    else
                    {
                        richTextBox16.Text = "";
                        MessageBox.Show("请选择至少一路互补的PWM");
                        return;
                    }
                }



                // Channel 2 has three options joined by else-if, so at most one channel 2 block is
                // emitted. If more than one were checked, radioButton54 would take precedence.
                if (radioButton54.Checked == true)
                {
                    richTextBox16.Text += "     TIM0_CC2MR    = 0x78; 	 \r\n";
                    richTextBox16.Text += "     TIM0_CC2RH    = PWM0_DUTY_Init >> 8;\r\n";
                    richTextBox16.Text += "     TIM0_CC2RL    = PWM0_DUTY_Init;\r\n";
                    richTextBox16.Text += "     TIM0_CCENR    |=1<<4;     //CC2 打开\r\n";
                    richTextBox16.Text += "     TIM0_CCENR    |=1<<5;     //CC2N 打开\r\n";
                    // comboBox65 is set to 8 by options one and three, and also by option two
                    // below.
                    comboBox62.SelectedIndex = 7;
                    comboBox65.SelectedIndex = 8;
                    //CC2 极性选择
                    if (radioButton42.Checked == true)
                    {
                        richTextBox16.Text += "     TIM0_CCPS     |=0<<4; //CC2 高电平有效\r\n";
                    }
                    else if (radioButton43.Checked == true)
                    {
                        richTextBox16.Text += "     TIM0_CCPS     |=1<<4; //CC2 低电平有效\r\n";
                    }
                    else
                    {
                        richTextBox16.Text = "";
                        MessageBox.Show("请选择至少一路互补的PWM");
                        return;
                    }
                    //CC2N 极性选择
                    if (radioButton44.Checked == true)
                    {
                        // The complementary-output pair radioButton44/radioButton45 is read by all
                        // three channel 2 options.
                        richTextBox16.Text += "     TIM0_CCPS     |=0<<5; //CC2 互补路高电平有效\r\n";
                    }
                    else if (radioButton45.Checked == true)
                    {
                        richTextBox16.Text += "     TIM0_CCPS     |=1<<5; //CC2 互补路低电平有效\r\n";
                    }
                    else
                    {
                        richTextBox16.Text = "";
                        MessageBox.Show("请选择至少一路互补的PWM");
                        return;
                    }
                }
                else if (radioButton55.Checked == true)
                {
                    // This is channel 2 option two. Apart from the combo boxes and its main-output
                    // polarity pair, radioButton46/radioButton47, it emits the same lines as
                    // option one.
                    richTextBox16.Text += "     TIM0_CC2MR    = 0x78; 	 \r\n";
                    richTextBox16.Text += "     TIM0_CC2RH    = PWM0_DUTY_Init >> 8;\r\n";
                    richTextBox16.Text += "     TIM0_CC2RL    = PWM0_DUTY_Init;\r\n";
                    richTextBox16.Text += "     TIM0_CCENR    |=1<<4;     //CC2 打开\r\n";
                    richTextBox16.Text += "     TIM0_CCENR    |=1<<5;     //CC2N 打开\r\n";
                    // The channel 0 branches set comboBox67 to 8, and this branch runs later and
                    // sets it to 7. When both are selected, the box ends at index 7.
                    comboBox67.SelectedIndex = 7;
                    // The PWM1 block later sets comboBox65 to 7 when radioButton23 is checked, and
                    // that write comes after this one.
                    comboBox65.SelectedIndex = 8;
                    //CC2 极性选择
                    if (radioButton46.Checked == true)
                    {
                        richTextBox16.Text += "     TIM0_CCPS     |=0<<4; //CC2 高电平有效\r\n";
                    }
                    else if (radioButton47.Checked == true)
                    {
                        richTextBox16.Text += "     TIM0_CCPS     |=1<<4; //CC2 低电平有效\r\n";
                    }
                    else
                    {
                        richTextBox16.Text = "";
                        MessageBox.Show("请选择至少一路互补的PWM");
                        return;
                    }
                    //CC2N 极性选择
                    if (radioButton44.Checked == true)
                    {
                        richTextBox16.Text += "     TIM0_CCPS     |=0<<5; //CC2 互补路高电平有效\r\n";
                    }
                    else if (radioButton45.Checked == true)
                    {
                        richTextBox16.Text += "     TIM0_CCPS     |=1<<5; //CC2 互补路低电平有效\r\n";
                    }
                    else
                    {
                        richTextBox16.Text = "";
                        MessageBox.Show("请选择至少一路互补的PWM");
                        return;
                    }
                }
                else if (radioButton56.Checked == true)
                {
                    // This is channel 2 option three, with main-output polarity pair
                    // radioButton48/radioButton49.
                    richTextBox16.Text += "     TIM0_CC2MR    = 0x78; 	 \r\n";
                    richTextBox16.Text += "     TIM0_CC2RH    = PWM0_DUTY_Init >> 8;\r\n";
                    richTextBox16.Text += "     TIM0_CC2RL    = PWM0_DUTY_Init;\r\n";
                    richTextBox16.Text += "     TIM0_CCENR    |=1<<4;     //CC2 打开\r\n";
                    richTextBox16.Text += "     TIM0_CCENR    |=1<<5;     //CC2N 打开\r\n";
                    // This option writes comboBox68 at index 7. The other two options leave
                    // comboBox68 untouched.
                    comboBox68.SelectedIndex = 7;
                    comboBox65.SelectedIndex = 8;
                    //CC2 极性选择
                    if (radioButton48.Checked == true)
                    {
                        richTextBox16.Text += "     TIM0_CCPS     |=0<<4; //CC2 高电平有效\r\n";
                    }
                    else if (radioButton49.Checked == true)
                    {
                        richTextBox16.Text += "     TIM0_CCPS     |=1<<4; //CC2 低电平有效\r\n";
                    }
                    else
                    {
                        richTextBox16.Text = "";
                        MessageBox.Show("请选择至少一路互补的PWM");
                        return;
                    }
                    //CC2N 极性选择
                    if (radioButton44.Checked == true)
                    {
                        richTextBox16.Text += "     TIM0_CCPS     |=0<<5; //CC2 互补路高电平有效\r\n";
                    }
                    else if (radioButton45.Checked == true)
                    {
                        richTextBox16.Text += "     TIM0_CCPS     |=1<<5; //CC2 互补路低电平有效\r\n";
                    }
                    else
                    {
                        richTextBox16.Text = "";
                        MessageBox.Show("请选择至少一路互补的PWM");
                        return;
                    }
                }

                // The value comes from the PWM0_Death_Area define written to richTextBox15, which
                // holds the tick count, not nanoseconds.
                richTextBox16.Text += "     TIM0_DTC  = PWM0_Death_Area; \r\n";
                // The closing sequence is fixed. It clears the event and status registers, writes
                // 0x80 to TIM0_EGR and enables the counter last, after every register above has
                // been set.
                richTextBox16.Text += "     TIM0_EGR   = 0x00;	   //事件产生 \r\n";
                richTextBox16.Text += "     TIM0_ISR0  = 0x00;	   //中断标记位 \r\n";
                richTextBox16.Text += "     TIM0_ISR1  = 0x00;	   //过捕获标记 \r\n";
                richTextBox16.Text += "     TIM0_EGR   = 0x80;	  //产生更新事件 \r\n";
                richTextBox16.Text += "     TIM0_CNTEN = 0x01;	  //使能计数器 \r\n";
                // The trailing blank lines separate this function from the PWM1 function when both
                // groups are generated.
                richTextBox16.Text += "}\r\n\r\n\r\n";


                // The define lines go to richTextBox15. No "void PWM0_Init();" line is added here,
                // whereas the PWM1 block emits its prototype before its defines.
                richTextBox15.Text += "#define PWM0_CLK             \t\t\t (" + PWM0_CLK.ToString() + ")                     \t\t// PWM0时钟\r\n";
                richTextBox15.Text += "#define PWM0_FRE             \t\t\t (" + PWM0_FRE.ToString() + ")                     \t\t// PWM0频率\r\n";
                // A double holding a whole number prints without a decimal point, so 479 is
                // written as "479". The comment text after the value is a fixed string.
                richTextBox15.Text += "#define PWM0_FRE_Init         \t\t\t  " + PWM0_FRE_Init.ToString() + "                    \t//(((PWM0_CLK/PWM0_FRE)>>1)-1)\t\r\n";
                // The emitted value is PWM0_FRE_Init × duty ÷ 100, rounded by Convert.ToInt32. For
                // example, 479 × 25 / 100 = 119.75 gives 120. The trailing comment text is fixed
                // and is not computed.
                richTextBox15.Text += "#define PWM0_DUTY_Init       \t\t\t  " + PWM0_DUTY_Init.ToString() + "                    \t    //(((PWM0_FRE_Init*duty)>>1)-1)\t\r\n";
                // textBox8.Text may have been rewritten by the dead-time check above, so the ns
                // note matches the tick count emitted here.
                richTextBox15.Text += "#define PWM0_Death_Area      \t\t\t  " + Convert.ToInt32(Death_Area).ToString("0") + "              // " + textBox8.Text + " ns\t\r\n";
                #endregion
            }
            #endregion

            #region PWM1配置 PWM_GRP1
            // This block is independent of the PWM0 block. If both groups are selected, the PWM1
            // function and defines are appended after the PWM0 ones.
            if (radioButton23.Checked || radioButton22.Checked )
            {
                #region 第一步：取值

                // PWM1 reads its frequency from textBox10, its duty from textBox11 and its dead
                // time from textBox9. The same emptiness and parse rules as PWM0 apply.
                if (String.IsNullOrEmpty(textBox10.Text))
                {
                    MessageBox.Show("请输入PWM频率");
                    textBox10.Focus();
                    return;
                }
                else
                {
                    try
                    {
                        pwm0频率 = Convert.ToInt32(textBox10.Text);
                    }
                    catch
                    {
                        MessageBox.Show("请正确输入PWM频率");
                        textBox10.Focus();
                        return;
                    }

                }

                if (String.IsNullOrEmpty(textBox11.Text))
                {
                    MessageBox.Show("请输入PWM 占空比");
                    textBox11.Focus();
                    return;
                }
                else
                {
                    try
                    {
                        pwm0占空比 = Convert.ToDouble(textBox11.Text);

                    }
                    catch
                    {
                        MessageBox.Show("请正确输入PWM 占空比");
                        textBox11.Focus();
                        return;
                    }

                }
                if (String.IsNullOrEmpty(textBox9.Text))
                {
                    MessageBox.Show("请输入PWM 死区");
                    textBox9.Focus();
                    return;
                }
                else
                {
                    try
                    {
                        pwm0死区 = Convert.ToDouble(textBox9.Text);

                    }
                    catch
                    {
                        MessageBox.Show("请正确输入PWM 死区");
                        textBox9.Focus();
                        return;
                    }
                }
                #endregion
                #region 第二步：计算

                //第一步：计算PWM1时钟
                button23_Click(null, null);
                double PWM1_CLK;
                // This uses the same parsing as PWM0, but on label115, which is read right after
                // button23_Click runs.
                PWM1_CLK = Convert.ToDouble(label115.Text.Split(' ')[0]) * 1000000;
                double PWM1_FRE = Convert.ToInt32(textBox10.Text);
                // The same 16-bit reload limit as PWM0 applies. Unlike the PWM0 check, this
                // failure clears both output boxes, so PWM0 code produced earlier in the same
                // click is also removed.
                if (Math.Round(PWM1_CLK / PWM1_FRE / 2 - 1) > 0xffff)
                {
                    MessageBox.Show("PWM频率太低，系统达不到");
                    richTextBox16.Text = "";
                    richTextBox15.Text = "";
                    textBox10.Focus();
                    return;
                }
                //  第二步：公式1  eg.公式中除2是因为中心对齐的模式
                double PWM1_FRE_Init = Convert.ToInt32(PWM1_CLK / PWM1_FRE / 2 - 1);
                //   第三步: 公式2
                double PWM1_DUTY_Init = Convert.ToInt32(PWM1_FRE_Init * Convert.ToDouble(textBox11.Text) / 100);
                #region 计算PWM1死区时间
                double tickSeconds = 1 / PWM1_CLK;
                // For example, at 16000000 Hz a tick is 62.5 ns, so 100 ns gives 1.6, which rounds
                // to 2 ticks. The check below then shows 125 ns.
                double Death_Area = Math.Round(Convert.ToDouble(textBox9.Text) / 1000000000 / tickSeconds);
                // As for PWM0, at most 254 ticks reach the 8-bit TIM1_DTC.
                if (Death_Area >= 0xff)
                {
                    MessageBox.Show("你写的死区不能实现，太大了");
                    richTextBox16.Text = "";
                    richTextBox15.Text = "";
                    textBox9.Focus();
                    return;
                }

                double deadTimeNs = (Death_Area) * tickSeconds * 1000000000;
                // As in PWM0, this is a string comparison. The 125 ns result from the example
                // differs from "100", so the box is rewritten and the message appears.
                if (deadTimeNs.ToString("0") != textBox9.Text)
                {
                    textBox9.Text = deadTimeNs.ToString("0");
                    MessageBox.Show("你写的死区不能实现，系统自动换算成最近的值");
                }

                #endregion
                #endregion
                #region 第三步：写代码




                // The PWM1 function is appended to the same richTextBox16, after any PWM0 function
                // written earlier in this click.
                StandHead(richTextBox16, "PWM1_Init", "PWM1初始化");
                richTextBox16.Text += "void PWM1_Init()\r\n";
                richTextBox16.Text += "{\r\n";
                richTextBox16.Text += "     SFRPAGE      = 0x01;\r\n";
                richTextBox16.Text += "     TIM1_ARRH    = PWM1_FRE_Init >> 8;\r\n";
                richTextBox16.Text += "     TIM1_ARRL    = PWM1_FRE_Init;\r\n";
                richTextBox16.Text += "     TIM1_PSCL    = 0;\r\n";
                richTextBox16.Text += "     TIM1_PSCH    = 0;\r\n";
                richTextBox16.Text += "     TIM1_RCR     = 0x00;  // 循环的周期数\r\n\r\n";
                // The PWM1 sequence has no phase-offset lines. TIM0_PHACON, TIM0_PHASEL and
                // TIM0_PHASEH appear only in the PWM0 function.
                richTextBox16.Text += "     TIM1_CONR2   = 0x05;  //使能预装载，计数器开启使能,中央对齐模式 ,计数器交替向上向下\r\n";
                richTextBox16.Text += "         //计数，只在计数器向上计数时更新输出通道的输出比较中断标志位\r\n\r\n";
                // The interrupt enable register is named TIM1_IER here, where PWM0 uses TIM0_IER0.
                richTextBox16.Text += "     TIM1_IER     = 0x00;	   //中断使能,现在全部不使能\r\n";
                richTextBox16.Text += "     TIM1_CCENR   = 0x00;	   //打开CHx通道\r\n";
                richTextBox16.Text += "     TIM1_CCPS    = 0x00;	   //CHx 通道极性\r\n";
                richTextBox16.Text += "     TIM1_BRKC    = 0xC0;	   \r\n";
                // PWM1 configures only channel 0, with two options that differ in their
                // main-output polarity buttons and combo box settings.
                if (radioButton23.Checked == true)
                {
                    // This is PWM1 option one. It sets bits 0 and 1 of TIM1_CCENR, and its compare
                    // value comes from the PWM1_DUTY_Init define.
                    richTextBox16.Text += "     TIM1_CC0MR    = 0x78; 	 \r\n";
                    richTextBox16.Text += "     TIM1_CC0RH    = PWM1_DUTY_Init >> 8;\r\n";
                    richTextBox16.Text += "     TIM1_CC0RL    = PWM1_DUTY_Init;\r\n";
                    richTextBox16.Text += "     TIM1_CCENR    |=1<<0;     //CC0 打开\r\n";
                    richTextBox16.Text += "     TIM1_CCENR    |=1<<1;     //CC0N 打开\r\n";
                    // PWM0 channel 2 sets comboBox65 to 8, and this block runs after it. With both
                    // selected, comboBox65 ends at index 7.
                    comboBox60.SelectedIndex = 6;
                    comboBox65.SelectedIndex = 7;
                    //CC0 极性选择
                    if (radioButton27.Checked == true)
                    {
                        richTextBox16.Text += "     TIM1_CCPS     |=0<<0; //CC0 高电平有效\r\n";
                    }
                    else if (radioButton26.Checked == true)
                    {
                        richTextBox16.Text += "     TIM1_CCPS     |=1<<0; //CC0 低电平有效\r\n";
                    }
                    else
                    {
                        // As in PWM0, only richTextBox16 is cleared here, and the return comes
                        // before the PWM1 defines are added.
                        richTextBox16.Text = "";
                        MessageBox.Show("请选择至少一路互补的PWM");
                        return;
                    }


                    //CC0N 极性选择
                    if (radioButton29.Checked == true)
                    {
                        // The complementary-output pair radioButton29/radioButton28 is read by
                        // both PWM1 options.
                        richTextBox16.Text += "     TIM1_CCPS     |=0<<1; //CC0 互补路高电平有效\r\n";
                    }
                    else if (radioButton28.Checked == true)
                    {
                        richTextBox16.Text += "     TIM1_CCPS     |=1<<1; //CC0 互补路低电平有效\r\n";
                    }
                    else
                    {
                        richTextBox16.Text = "";
                        MessageBox.Show("请选择至少一路互补的PWM");
                        return;
                    }
                }
                else if (radioButton22.Checked == true)
                {
                    richTextBox16.Text += "     TIM1_CC0MR    = 0x78; 	 \r\n";
                    richTextBox16.Text += "     TIM1_CC0RH    = PWM1_DUTY_Init >> 8;\r\n";
                    richTextBox16.Text += "     TIM1_CC0RL    = PWM1_DUTY_Init;\r\n";
                    richTextBox16.Text += "     TIM1_CCENR    |=1<<0;     //CC0 打开\r\n";
                    richTextBox16.Text += "     TIM1_CCENR    |=1<<1;     //CC0N 打开\r\n";
                    // Both PWM1 options set comboBox60 to 6. This option also sets comboBox70 to 6
                    // and leaves comboBox65 unchanged.
                    comboBox60.SelectedIndex = 6;
                    comboBox70.SelectedIndex = 6;
                    //CC0 极性选择
                    if (radioButton25.Checked == true)
                    {
                        // The main-output polarity for option two comes from
                        // radioButton25/radioButton24, not radioButton27/radioButton26.
                        richTextBox16.Text += "     TIM1_CCPS     |=0<<0; //CC0 高电平有效\r\n";
                    }
                    else if (radioButton24.Checked == true)
                    {
                        richTextBox16.Text += "     TIM1_CCPS     |=1<<0; //CC0 低电平有效\r\n";
                    }
                    else
                    {
                        richTextBox16.Text = "";
                        MessageBox.Show("请选择至少一路互补的PWM");
                        return;
                    }


                    //CC0N 极性选择
                    if (radioButton29.Checked == true)
                    {
                        richTextBox16.Text += "     TIM1_CCPS     |=0<<1; //CC0 互补路高电平有效\r\n";
                    }
                    else if (radioButton28.Checked == true)
                    {
                        richTextBox16.Text += "     TIM1_CCPS     |=1<<1; //CC0 互补路低电平有效\r\n";
                    }
                    else
                    {
                        richTextBox16.Text = "";
                        MessageBox.Show("请选择至少一路互补的PWM");
                        return;
                    }
                }




                // The TIM1_DTC value comes from the PWM1_Death_Area define, which holds the tick
                // count computed above and not nanoseconds.
                richTextBox16.Text += "     TIM1_DTC  = PWM1_Death_Area; \r\n";
                richTextBox16.Text += "     TIM1_EGR   = 0x00;	   //事件产生 \r\n";
                // The PWM1 status registers are TIM1_ISR1 and TIM1_ISR2, where PWM0 clears
                // TIM0_ISR0 and TIM0_ISR1.
                richTextBox16.Text += "     TIM1_ISR1  = 0x00;	   //中断标记位 \r\n";
                richTextBox16.Text += "     TIM1_ISR2  = 0x00;	   //过捕获标记 \r\n";
                richTextBox16.Text += "     TIM1_EGR   = 0x80;	   //产生更新事件 \r\n";
                richTextBox16.Text += "     TIM1_CNTEN = 0x01;	   //使能计数器 \r\n";
                richTextBox16.Text += "}\r\n\r\n\r\n";

                // For PWM1 the prototype is emitted before the defines in richTextBox15.
                richTextBox15.Text += "void PWM1_Init();\r\n";
                // These defines mirror the PWM0 ones with the PWM1 prefix. They follow the
                // prototype line in richTextBox15.
                richTextBox15.Text += "#define PWM1_CLK             \t\t\t (" + PWM1_CLK.ToString() + ")                     \t\t// PWM1时钟\r\n";
                richTextBox15.Text += "#define PWM1_FRE             \t\t\t (" + PWM1_FRE.ToString() + ")                     \t\t// PWM1频率\r\n";
                richTextBox15.Text += "#define PWM1_FRE_Init         \t\t\t  " + PWM1_FRE_Init.ToString() + "                    \t//(((PWM1_CLK/PWM1_FRE)>>1)-1)\t\r\n";
                richTextBox15.Text += "#define PWM1_DUTY_Init       \t\t\t  " + PWM1_DUTY_Init.ToString() + "                    \t    //(((PWM1_FRE_Init*duty)>>1)-1)\t\r\n";
                // textBox9 may have been rewritten by the dead-time check, so the ns note matches
                // the emitted tick count.
                richTextBox15.Text += "#define PWM1_Death_Area      \t\t\t  " + Convert.ToInt32(Death_Area).ToString("0") + "              // " + textBox9.Text + " ns\t\r\n";
                #endregion
            }
            #endregion
        }

        #region MyRegion
        /// <summary>
        /// Panels change only when this button becomes checked. Unchecking does nothing and leaves
        /// the newly checked sibling's handler to set the panels.
        /// </summary>
        private void radioButton52_CheckedChanged(object sender, EventArgs e)
        {
            // Channel 1 option one enables groupBox74 and groupBox75 and disables groupBox73.
            // radioButton53's handler reverses the states of groupBox73 and groupBox75.
            if (radioButton52.Checked == true)
            {
                groupBox73.Enabled = false;
                groupBox74.Enabled = true;
                groupBox75.Enabled = true;
            }

        }

        /// <summary>
        /// Channel 1 option two is the mirror case: groupBox73 is enabled and groupBox75 is
        /// disabled, while groupBox74 stays enabled for both options.
        /// </summary>
        private void radioButton53_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton53.Checked == true)
            {
                groupBox73.Enabled = true;
                groupBox74.Enabled = true;
                groupBox75.Enabled = false;
            }
        }

        /// <summary>
        /// For channel 2, groupBox77 is enabled for all three options. Exactly one of groupBox76,
        /// groupBox78 and groupBox79 is enabled.
        /// </summary>
        private void radioButton54_CheckedChanged(object sender, EventArgs e)
        {
            // Option one leaves groupBox76 as the only one of the three alternating group boxes
            // that is enabled.
            if (radioButton54.Checked == true)
            {
                groupBox76.Enabled = true;
                groupBox77.Enabled = true;
                groupBox78.Enabled = false;
                groupBox79.Enabled = false;
            }

        }

        /// <summary>
        /// Channel 2 option two enables groupBox78 and disables groupBox76 and groupBox79.
        /// groupBox77 stays enabled, as in every channel 2 option.
        /// </summary>
        private void radioButton55_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton55.Checked == true)
            {
                groupBox76.Enabled = false;
                groupBox77.Enabled = true;
                groupBox78.Enabled = true;
                groupBox79.Enabled = false;
            }
        }

        /// <summary>
        /// Channel 2 option three enables groupBox79 and disables groupBox76 and groupBox78.
        /// </summary>
        private void radioButton56_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton56.Checked == true)
            {
                groupBox76.Enabled = false;
                groupBox77.Enabled = true;
                groupBox78.Enabled = false;
                groupBox79.Enabled = true;
            }
        }

        

        /// <summary>
        /// Checking the radio button from code also raises radioButton55_CheckedChanged, so the
        /// panels update as if the button had been clicked.
        /// </summary>
        private void label125_Click(object sender, EventArgs e)
        {
            // This lets a click on the label select channel 2 option two.
            radioButton55.Checked = true;
        }


        /// <summary>
        /// Raises radioButton23_CheckedChanged in the same way, switching the PWM1 panels.
        /// </summary>
        private void label129_Click(object sender, EventArgs e)
        {
            // This lets a click on the label select PWM1 option one.
            radioButton23.Checked = true;
        }

        /// <summary>
        /// groupBox85 stays enabled for both PWM1 options, and groupBox84 and groupBox83 swap.
        /// </summary>
        private void radioButton23_CheckedChanged(object sender, EventArgs e)
        {
            // PWM1 option one enables groupBox84 and disables groupBox83.
            if (radioButton23.Checked == true)
            {
                groupBox84.Enabled = true;
                groupBox85.Enabled = true;
                groupBox83.Enabled = false;
            }
        }

        /// <summary>
        /// PWM1 option two is the mirror case: groupBox83 is enabled and groupBox84 is disabled,
        /// while groupBox85 stays enabled.
        /// </summary>
        private void radioButton22_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton22.Checked == true)
            {
                groupBox84.Enabled = false;
                groupBox85.Enabled = true;
                groupBox83.Enabled = true;
            }
        }

        /// <summary>
        /// Stops at the first missing input and shows one message. A SelectedIndex of -1 means no
        /// reference source has been chosen.
        /// </summary>
        private bool adc合法性判断()
        {
            // The combo box is checked before the text box, so with both missing only the
            // reference-source message appears.
            if (comboBox82.SelectedIndex == -1)
            {
                MessageBox.Show("请选择 参考电压源");
                return false;
            }

            // The reference voltage is checked only for emptiness. It is not parsed here, so
            // non-numeric text still returns true.
            if (String.IsNullOrEmpty(textBox12.Text))
            {
                // Whitespace-only text passes this test, since IsNullOrEmpty does not trim.
                MessageBox.Show("请输入参考电压值");
                textBox12.Focus();
                return false;
            }

            else
                return true;
        }

        #endregion
    }
}
