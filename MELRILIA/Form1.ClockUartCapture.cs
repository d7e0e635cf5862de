/*
 * Generates C source text for a microcontroller from the form's control choices: a clock setup
 * routine, a set of UART routines, and a PWM0 input-capture init with its interrupt handler. Each
 * generator clears its output box and then appends lines in a fixed order, calling StandHead
 * before each emitted function to insert its header into the same box. Prototypes go into a
 * separate box, which is replaced rather than appended. Most combo box items are read as
 * "binary：description": the part before the full-width colon is parsed in base 2 and written as
 * two-digit lowercase hex, and the part after becomes the emitted comment.
 */
using System;
using System.Windows.Forms;

namespace MELRILIA
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds Crpm_Init in richTextBox6 and its prototype in richTextBox5. The outer catch
        /// swallows every exception without a message, so an item text with no '：' or a non-binary
        /// prefix stops generation at that line, leaving partial text in richTextBox6 and
        /// richTextBox5 unchanged.
        /// </summary>
        private void button35_Click(object sender, EventArgs e)
        {
            try
            {
                // Everything below appends with +=, so the box must be emptied before StandHead
                // writes the header.
                richTextBox6.Text = "";

                StandHead(richTextBox6, "Crpm_Init", "时钟 初始化");

                richTextBox6.Text += "void Crpm_Init()" + "\r\n";
                richTextBox6.Text += "{" + "\r\n";
                // The emitted code selects SFR page 2 before writing the clock registers that
                // follow.
                richTextBox6.Text += "      SFRPAGE             =   0x02;" + "\r\n";
                richTextBox6.Text += "      JTAGEN              =   0x00;" + "\r\n";

                //SYS_CLK_SEL
                richTextBox6.Text += "      SYS_CLK_SEL         =   0x" + Convert.ToString(Convert.ToInt32(comboBox35.Text.Split('：')[0].Split('/')[0], 2), 16).PadLeft(2, '0') + ";" + "\r\n";

                // SYS_CLK_SEL above is cut at '：' and then at '/', so an item starting "10/" gives
                // 2 and "0x02". Index 5 of comboBox40 always emits 0x07 without reading the item's
                // text; other indices parse their binary prefix.
                if (comboBox40.SelectedIndex == 5)
                {
                    richTextBox6.Text += "      SYS_CLK_DIV     =   0x07;" + "\r\n";
                }
                else
                {
                    // Base-2 parse then base-16 format: "101" gives 5 and "0x05", while "1111"
                    // gives 15 and "0x0f", since PadLeft only fills to two characters.
                    richTextBox6.Text += "      SYS_CLK_DIV     =   0x" + Convert.ToString(Convert.ToInt32(comboBox40.Text.Split('：')[0], 2), 16).PadLeft(2, '0') + ";" + "\r\n";
                }

                richTextBox6.Text += "      MOVXCON             |=  0x00;  //是控制flash读取应用程序时需要等待的周期数  0 =读1个周期,写1个周期" + "\r\n";

                // The divider is limited to 0..63; out-of-range values are written back to
                // textBox1 so the user sees the value actually used.
                int adcDivider = 0;
                try
                {
                    //ADC_CLK_DIV
                    adcDivider = Convert.ToInt32(textBox1.Text);
                    // Example: "100" becomes 63, which is emitted as 0x3f.
                    if (adcDivider > 63)
                    {
                        textBox1.Text = "63";
                        adcDivider = 63;
                    }
                    if (adcDivider < 0)
                    {
                        textBox1.Text = "0";
                        adcDivider = 0;
                    }
                }
                catch
                {
                    // Non-numeric text, including an empty box, returns here, leaving Crpm_Init
                    // without its closing brace and richTextBox5 unchanged.
                    textBox1.Focus();
                    return;
                }

                // The emitted comment shows the ratio as adcDivider + 1, so 7 gives "0x07" and
                // "8 分频", and 63 gives "0x3f" and "64 分频".
                richTextBox6.Text += "      ADC_CLK_DIV     =   0x" + Convert.ToString(adcDivider, 16).PadLeft(2, '0') + "; //ADC: " + (adcDivider + 1) + " 分频" + "\r\n";

                //GPIO时钟
                string fieldHex = Convert.ToString(Convert.ToInt32(comboBox41.Text.Split('：')[0], 2), 16).PadLeft(2, '0');
                // Index [1] takes the description after '：' as the emitted comment; an item
                // without '：' throws, and the outer catch ends generation.
                richTextBox6.Text += "      GPIO_CLK_DIV    =   0x" + fieldHex + ";  //GPIO: " + comboBox41.Text.Split('：')[1] + "\r\n";

                //比较器时钟
                fieldHex = Convert.ToString(Convert.ToInt32(comboBox42.Text.Split('：')[0], 2), 16).PadLeft(2, '0');
                richTextBox6.Text += "      CMP_CLK_DIV     =   0x" + fieldHex + ";  //比较器:" + comboBox42.Text.Split('：')[1] + "\r\n";

                //PWM时钟寄存器
                fieldHex = Convert.ToString(Convert.ToInt32(comboBox43.Text.Split('：')[0], 2), 16).PadLeft(2, '0');
                // The check is on the formatted hex, so only a binary prefix of value zero selects
                // the internal-clock comment; any nonzero value gets the external-crystal comment.
                if (fieldHex == "00")
                {
                    richTextBox6.Text += "      PWM_CLK_CTRL    =   0x" + fieldHex + ";  //选择片内 73.728MHz 时钟作为 PWM 时钟" + "\r\n";
                }
                else
                {
                    richTextBox6.Text += "      PWM_CLK_CTRL    =   0x" + fieldHex + ";  //选择外部晶振时钟作为 PWM 时钟" + "\r\n";
                }
                //PWM0
                richTextBox6.Text += "      PWM_CLK_CTRL    |=  0x" + Convert.ToString(Convert.ToInt32(comboBox44.Text.Split('：')[0], 2) << 1, 16).PadLeft(2, '0') + ";  // PWM0:" + comboBox44.Text.Split('：')[1] + " " + "\r\n";
                //PWM1
                richTextBox6.Text += "      PWM_CLK_CTRL    |=  0x" + Convert.ToString(Convert.ToInt32(comboBox45.Text.Split('：')[0], 2) << 3, 16).PadLeft(2, '0') + ";  // PWM1:" + comboBox45.Text.Split('：')[1] + "\r\n";

                // The PWM0 and PWM1 lines above OR in their parsed value shifted left by 1 and 3.
                // For example, "10" for PWM1 is 2<<3 = 16, emitted as 0x10, so the two fields land
                // on separate bits of PWM_CLK_CTRL next to the source bit set earlier.
                richTextBox6.Text += "      CLK_EN0         |=  0xff;// 打开所有时钟门" + "\r\n";
                richTextBox6.Text += "      CLK_EN1         |=  0xff;// 打开所有时钟门,如果需要低功耗,可以将不需要的时钟关掉" + "\r\n";

                richTextBox6.Text += "}" + "\r\n";
                // Assigned, not appended, so the prototype box holds only this one declaration
                // after each run.
                richTextBox5.Text = "void Crpm_Init();" + "\r\n";
            }
            catch
            { }
        }


        /// <summary>
        /// Resets the UART controls to defaults by calling the two label double-click handlers and
        /// setting both combo boxes to index 6, then regenerates the UART code in richTextBox2 and
        /// the prototypes in richTextBox4. Unlike the clock generator, there is no try/catch here,
        /// so an exception from those handlers or StandHead propagates.
        /// </summary>
        private void button36_Click(object sender, EventArgs e)
        {
            //恢复串口默认设置
            label47_DoubleClick(null, null);
            label41_DoubleClick(null, null);
            comboBox72.SelectedIndex = 6;
            comboBox71.SelectedIndex = 6;

            richTextBox2.Text = "";

            // These three globals are the state that the emitted UART_TX_EXT keeps between calls.
            richTextBox2.Text = "volatile u16 xdata  gu16Data = 0;\r\n";
            richTextBox2.Text += "volatile u16  xdata isFirstByte = 0;          // 0:第0个byte 高byte; 1:第1个byte 低byte;\r\n";
            richTextBox2.Text += "volatile u8   xdata UartFlag = 0;             // 0 :没有发送，1发送了一个数据;\n\n\n\n";

            StandHead(richTextBox2, "UART_Init", "UART 初始化");

            richTextBox2.Text += "void UART_Init()\n";
            richTextBox2.Text += "{\n";
            richTextBox2.Text += "      SFRPAGE = 0x00;\n";

            // Each comboBox37 index emits one fixed SRELL/SRELH reload pair. Any other index,
            // including -1 when nothing is selected, emits no reload lines.
            switch (comboBox37.SelectedIndex)
            {
                case 0:
                    richTextBox2.Text += "      SRELL = 0xc0;\n";
                    richTextBox2.Text += "      SRELH = 0x02;\n";
                    break;
                case 1:
                    richTextBox2.Text += "      SRELL = 0x60;\n";
                    richTextBox2.Text += "      SRELH = 0x03;\n";
                    break;
                case 2:
                    richTextBox2.Text += "      SRELL = 0xb0;\n";
                    richTextBox2.Text += "      SRELH = 0x03;\n";
                    break;
                case 3:
                    richTextBox2.Text += "      SRELL = 0xd8;\n";
                    richTextBox2.Text += "      SRELH = 0x03;\n";
                    break;
                case 4:
                    richTextBox2.Text += "      SRELL = 0xf3;\n";
                    richTextBox2.Text += "      SRELH = 0x03;\n";
                    break;
            }

            richTextBox2.Text += "      SCON   = 0x50;\n";

            richTextBox2.Text += "      TCON |= 0x05;\n";

            richTextBox2.Text += "}\n\n";

            StandHead(richTextBox2, "UART_TX", "UART 发送数据");

            // The emitted UART_TX loads SBUF, busy-waits until TI is set, then clears TI, so every
            // call blocks until that byte is sent.
            richTextBox2.Text += "void UART_TX(u8 buf)\n";

            richTextBox2.Text += "{\n";
            richTextBox2.Text += "      SFRPAGE = 0x00;\n";//选择page0
            richTextBox2.Text += "      SBUF = buf;\n";
            richTextBox2.Text += "      while(TI == 0);\n";
            richTextBox2.Text += "      TI = 0;\n";
            richTextBox2.Text += " }\n\n";

            StandHead(richTextBox2, "UART_TX_EXT", "UART 发送数据");

            // The emitted UART_TX_EXT never waits. The first call after reset only sends 0x00 and
            // sets UartFlag, so TI will be set later. After that, a call does something only if TI
            // is set; otherwise the value is dropped. SFRPAGE is saved on entry and restored on
            // exit.
            richTextBox2.Text += "void UART_TX_EXT(u16  u16data)\r\n";
            richTextBox2.Text += "{\r\n";
            richTextBox2.Text += "      u8 u8Flag = 0;\r\n";
            richTextBox2.Text += "      u8 u8SfrPage = 0;\r\n";
            richTextBox2.Text += "      // 保存page\r\n";
            richTextBox2.Text += "      u8SfrPage = SFRPAGE;\r\n";
            richTextBox2.Text += "      SFRPAGE = 0x00;\r\n";
            richTextBox2.Text += "      if (0x1 == UartFlag)\r\n";
            richTextBox2.Text += "      {\r\n";
            richTextBox2.Text += "          u8Flag = TI;\r\n";
            richTextBox2.Text += "          // 上次的发送完成\r\n";
            richTextBox2.Text += "          if(u8Flag != 0x00)\r\n";
            richTextBox2.Text += "          {\r\n";
            richTextBox2.Text += "              TI = 0;\r\n";
            // Calls alternate through isFirstByte. Example: calling with 0x1234 latches it into
            // gu16Data and sends 0x12. The next call sends 0x34 from the latched value and ignores
            // its own argument.
            richTextBox2.Text += "              if(isFirstByte == 0x00)\r\n";//是否是第0个byte还是第1个byte
            richTextBox2.Text += "              {\r\n";
            richTextBox2.Text += "                  gu16Data = u16data;\r\n";
            richTextBox2.Text += "                  isFirstByte = 0x01;\r\n";
            // The "//" is built from two pieces, but it lands in the emitted C as a plain comment
            // marker. The same pattern is used below.
            richTextBox2.Text += "                  SBUF = (gu16Data>>8);   " + @"/"+@"/"+"送入缓冲区\r\n";//高字节
            richTextBox2.Text += "              }\r\n";
            richTextBox2.Text += "              else\r\n";
            richTextBox2.Text += "              {\r\n";
            richTextBox2.Text += "                  isFirstByte = 0x00;\r\n";
            richTextBox2.Text += "                  SBUF = (gu16Data);   " + @"/" + @"/" + "送入缓冲区\r\n";//低字节
            richTextBox2.Text += "              }\r\n";
            richTextBox2.Text += "          }\r\n";
            richTextBox2.Text += "      }\r\n";
            richTextBox2.Text += "      else   " + @"/"+@"/"+"这个是必须要的，不然，重启之后，不打印，重启的时候，UartFlag 要初始化为0\r\n";
            richTextBox2.Text += "      {\r\n";
            richTextBox2.Text += "          " + @"/" + @"/" + " 打印信息用\r\n";
            richTextBox2.Text += "          SFRPAGE = 0x00;\r\n";
            richTextBox2.Text += "          SBUF = 0x00;          \t //送入缓冲区\r\n";
            richTextBox2.Text += "          UartFlag = 1;\r\n";
            richTextBox2.Text += "      }\r\n";
            richTextBox2.Text += "      // 恢复page\r\n";
            richTextBox2.Text += "      SFRPAGE = u8SfrPage;\r\n";
            richTextBox2.Text += "}\r\n";

            StandHead(richTextBox2, "UART_SEND_STR", "UART 发送字符串");

            // The emitted UART_SEND_STR blocks on each byte. It sends two spaces, then the string
            // up to its NUL, then myNumber in decimal, and it restores the caller's SFR page at
            // the end.
            richTextBox2.Text += "void UART_SEND_STR(char *myStr,u16 myNumber)\r\n";
            richTextBox2.Text += "{\r\n";
            richTextBox2.Text += "      u16 i = 0;\r\n";
            richTextBox2.Text += "      u16 nTmp = 0;\r\n";
            richTextBox2.Text += "\r\n";
            richTextBox2.Text += "      u8 sfrPageCur = SFRPAGE;  \r\n";
            richTextBox2.Text += "      SFRPAGE = 0x00;\r\n";
            richTextBox2.Text += "\r\n";
            richTextBox2.Text += "      SBUF = ' '; \r\n";
            richTextBox2.Text += "      while(TI == 0); \r\n";
            richTextBox2.Text += "      TI = 0; \r\n";
            richTextBox2.Text += "      SBUF = ' '; \r\n";
            richTextBox2.Text += "      while(TI == 0); \r\n";
            richTextBox2.Text += "      TI = 0; \r\n";
            richTextBox2.Text += "\r\n";
            richTextBox2.Text += "      while(*myStr!='\\0')\r\n";
            richTextBox2.Text += "      {\r\n";
            richTextBox2.Text += "          SBUF = *myStr++; \r\n";
            richTextBox2.Text += "          while(TI == 0);\r\n";
            richTextBox2.Text += "          TI = 0; \r\n";
            richTextBox2.Text += "      }\r\n";
            richTextBox2.Text += "\r\n";
            richTextBox2.Text += "      if(myNumber!=0)\r\n";
            richTextBox2.Text += "      {\r\n";
            // Digits are printed only once myNumber/i reaches 1, which skips leading zeros.
            // Example with 305: i=10000 and 1000 give 0 and are skipped; i=100 prints '3'; i=10
            // gives 30 and prints '0'; i=1 gives 305 and prints '5'. The loop ends when i/10
            // reaches 0. A myNumber of 0 prints nothing.
            richTextBox2.Text += "          for(i=10000;i>=1;i=i/10)\r\n";
            richTextBox2.Text += "          {\r\n";
            richTextBox2.Text += "              nTmp = myNumber/i;\r\n";
            richTextBox2.Text += "              if(nTmp >=1 ) UART_TX((u8)(nTmp%10 + 0x30));\r\n";
            richTextBox2.Text += "          }\r\n";
            richTextBox2.Text += "      }\r\n";
            richTextBox2.Text += "\r\n";
            richTextBox2.Text += "      SFRPAGE=sfrPageCur;\r\n";
            richTextBox2.Text += "}\r\n";

            StandHead(richTextBox2, "UART_Receive", "UART 接收数据");

            // The emitted UART_Receive returns 0 at once when RI is clear. Once a byte is pending,
            // it blocks until count bytes have been stored through ptr, then returns 1.
            richTextBox2.Text += "bit UART_Receive(u8 *buf, u8 count)\r\n";
            richTextBox2.Text += "{          \t\r\n";
            richTextBox2.Text += "      u8 *ptr = buf;   \t\r\n";
            richTextBox2.Text += "      SFRPAGE = 0x00;  \r\n";
            richTextBox2.Text += "      if(RI == 0)\t\r\n";
            richTextBox2.Text += "      {\t\t\r\n";
            richTextBox2.Text += "          return 0;\t\r\n";
            richTextBox2.Text += "      }\t\r\n";
            richTextBox2.Text += "      else\t\r\n";
            richTextBox2.Text += "      {\t\t\r\n";
            richTextBox2.Text += "          do\t\t\r\n";
            richTextBox2.Text += "          {   \r\n";
            richTextBox2.Text += "              if(RI == 1) \t\r\n";
            richTextBox2.Text += "              {            \t\t\r\n";
            richTextBox2.Text += "                  *ptr++ = SBUF;    \r\n";
            richTextBox2.Text += "                  RI = 0;    \r\n";
            richTextBox2.Text += "                  count--;    \r\n";
            richTextBox2.Text += "              }    \t\t\r\n";
            richTextBox2.Text += "          }\r\n";
            richTextBox2.Text += "          while(count);\t\r\n";
            richTextBox2.Text += "      }\t\r\n";
            richTextBox2.Text += "      return 1;\r\n";
            richTextBox2.Text += "}\r\n";

            // The prototype box is replaced, so it lists exactly the five routines generated
            // above.
            richTextBox4.Text = "";
            richTextBox4.Text += "void UART_Init();\r\n";
            richTextBox4.Text += "void UART_TX(u8 buf);\r\n";
            richTextBox4.Text += "void UART_SEND_STR(char *myStr,u16 myNumber);\r\n";
            richTextBox4.Text += "void UART_TX_EXT(u16  u16data);\r\n";
            richTextBox4.Text += "bit  UART_Receive(u8 *buf, u8 count);\r\n";

        }

        private void checkBox201_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This runs on every text change, so a partly typed value that cannot be parsed, such as
        /// a lone "-", shows the input error. An empty box, as after clearing an over-limit value,
        /// is left without a message.
        /// </summary>
        private void textBox15_TextChanged(object sender, EventArgs e)
        {
            double compareVoltage = 0;
            if (String.IsNullOrEmpty(textBox15.Text)) return;

            try
            {
                compareVoltage = Convert.ToDouble(textBox15.Text);

                // Clearing the box fires this handler again with empty text, which returns early,
                // so the over-limit message shows once. Negative values pass, and parsing follows
                // the current culture's decimal separator.
                if (compareVoltage > 2.500)
                {

                    MessageBox.Show("最大比较点是2.5V");
                    textBox15.Text = "";
                }
            }
            catch
            {
                MessageBox.Show("请正确输入比较点");
            }
        }

        /// <summary>
        /// Builds PWM0_Cap_Init and CAPTURE_ISR in richTextBox23 and the init prototype in
        /// richTextBox22. Each capture channel 0 to 3 has its own radio group. A checked button
        /// enables capture on that channel and forces a related combo box to a fixed index, which
        /// fires that box's SelectedIndexChanged handler if the index changes.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            richTextBox23.Text = "";
            richTextBox22.Text = "";
            // Assigning restarts the text, so the eight capture globals come first. The emitted
            // ISR fills them.
            richTextBox23.Text = "u8 cap0_h=0;\r\n";
            richTextBox23.Text += "u8 cap0_l=0;\r\n";
            richTextBox23.Text += "u8 cap1_h=0;\r\n";
            richTextBox23.Text += "u8 cap1_l=0;\r\n";
            richTextBox23.Text += "u8 cap2_h=0;\r\n";
            richTextBox23.Text += "u8 cap2_l=0;\r\n";
            richTextBox23.Text += "u8 cap3_h=0;\r\n";
            richTextBox23.Text += "u8 cap3_l=0;\r\n";

            StandHead(richTextBox23, "PWM0_Cap_Init", "PWM0_Cap_Init 初始化");
            richTextBox23.Text += "void PWM0_Cap_Init()\r\n";
            richTextBox23.Text += "{\r\n";
            richTextBox23.Text += "   SFRPAGE   = 0x01;\r\n";
            // The emitted code sets the auto-reload value to 0xFFFF, the largest 16-bit count.
            richTextBox23.Text += "   TIM0_ARRH = 0xFF;\r\n";
            richTextBox23.Text += "   TIM0_ARRL = 0xFF;\r\n";
            // The enable register is zeroed first so the ORs below leave only the checked
            // channels' bits. Example: channels 0 and 2 give 1<<3 | 1<<5 = 0x28.
            richTextBox23.Text += "   TIM0_IER0 = 0x00;\r\n";

            // Channel 0 comes from radioButton1 or radioButton2. Each branch sets a different
            // combo box but emits the same two lines.
            if (radioButton1.Checked)
            {
                comboBox64.SelectedIndex = 7;
                richTextBox23.Text += "   TIM0_IER0 |= 1 << 3;//互补模式下通道 CC0 捕获/比较中断使能\r\n";
                richTextBox23.Text += "   TIM0_CC0MR = 0x01;//CC0 通道被配置为输入捕获功能，输入捕获信号 CH0INC 来自通道 CC0 的输入信号 CH0IN\r\n";
            }
            else if (radioButton2.Checked)
            {
                comboBox75.SelectedIndex = 7;
                richTextBox23.Text += "   TIM0_IER0 |= 1 << 3;//互补模式下通道 CC0 捕获/比较中断使能\r\n";
                richTextBox23.Text += "   TIM0_CC0MR = 0x01;//CC0 通道被配置为输入捕获功能，输入捕获信号 CH0INC 来自通道 CC0 的输入信号 CH0IN\r\n";
            }
            if (radioButton4.Checked)
            {
                comboBox63.SelectedIndex = 7;
                richTextBox23.Text += "   TIM0_IER0 |= 1 << 4;//互补模式下通道 CC1 捕获/比较中断使能\r\n";
                richTextBox23.Text += "   TIM0_CC1MR = 0x01;//CC1 通道被配置为输入捕获功能，输入捕获信号 CH1INC 来自通道 CC1 的输入信号 CH1IN\r\n";
            }
            else if (radioButton3.Checked)
            {
                comboBox69.SelectedIndex = 7;
                richTextBox23.Text += "   TIM0_IER0 |= 1 << 4;//互补模式下通道 CC1 捕获/比较中断使能\r\n";
                richTextBox23.Text += "   TIM0_CC1MR = 0x01;//CC1 通道被配置为输入捕获功能，输入捕获信号 CH1INC 来自通道 CC1 的输入信号 CH1IN\r\n";
            }
            if (radioButton6.Checked)
            {
                comboBox62.SelectedIndex = 7;
                richTextBox23.Text += "   TIM0_IER0 |= 1 << 5;//互补模式下通道 CC2 捕获/比较中断使能\r\n";
                richTextBox23.Text += "   TIM0_CC2MR = 0x01;//CC2 通道被配置为输入捕获功能，输入捕获信号 CH2INC 来自通道 CC2 的输入信号 CH2IN\r\n";
            }
            else if (radioButton9.Checked)
            {
                // radioButton9 sets its combo box to index 8, while every other branch uses index
                // 7.
                comboBox67.SelectedIndex = 8;
                richTextBox23.Text += "   TIM0_IER0 |= 1 << 5;//互补模式下通道 CC2 捕获/比较中断使能\r\n";
                richTextBox23.Text += "   TIM0_CC2MR = 0x01;//CC2 通道被配置为输入捕获功能，输入捕获信号 CH2INC 来自通道 CC2 的输入信号 CH2IN\r\n";
            }
            else if (radioButton5.Checked)
            {
                comboBox68.SelectedIndex = 7;
                richTextBox23.Text += "   TIM0_IER0 |= 1 << 5;//互补模式下通道 CC2 捕获/比较中断使能\r\n";
                richTextBox23.Text += "   TIM0_CC2MR = 0x01;//CC2 通道被配置为输入捕获功能，输入捕获信号 CH2INC 来自通道 CC2 的输入信号 CH2IN\r\n";
            }
            if (radioButton8.Checked)
            {
                comboBox61.SelectedIndex = 7;
                richTextBox23.Text += "   TIM0_IER0 |= 1 << 6;//互补模式下通道 CC3 捕获/比较中断使能\r\n";
                richTextBox23.Text += "   TIM0_CC3MR = 0x01;//CC3 通道被配置为输入捕获功能，输入捕获信号 CH3INC 来自通道 CC3 的输入信号 CH3IN\r\n";
            }
            else if (radioButton7.Checked)
            {
                comboBox66.SelectedIndex = 7;
                richTextBox23.Text += "   TIM0_IER0 |= 1 << 6;//互补模式下通道 CC3 捕获/比较中断使能\r\n";
                richTextBox23.Text += "   TIM0_CC3MR = 0x01;//CC3 通道被配置为输入捕获功能，输入捕获信号 CH3INC 来自通道 CC3 的输入信号 CH3IN\r\n";
            }

            // These trailing lines are emitted whatever the channel choice. IEN1 enables the PWM0
            // interrupt that CAPTURE_ISR serves.
            richTextBox23.Text += "   TIM0_EGR   = 0x80;//初始化计数器、初始化预分频计数器、产生一个更新事件\r\n";
            richTextBox23.Text += "   TIM0_CCPS  = 0x00;// select positive edge capture\r\n";
            richTextBox23.Text += "   TIM0_CCENR = 0xff;// enable all channels\r\n";
            richTextBox23.Text += "   TIM0_ISR0  = 0x00;// clear all interrupt flag\r\n ";
            richTextBox23.Text += "   TIM0_CNTEN = 0x01;// enable pwm0\r\n ";
            richTextBox23.Text += "   IEN1 |= 0x02;  //enable pwm0 interrupt   "+"这句话是一定要的\r\n";
            richTextBox23.Text += "}\r\n\r\n\r\n";

            // Only the init routine gets a prototype; the interrupt handler has none.
            richTextBox22.Text += "void PWM0_Cap_Init();\r\n";

            StandHead(richTextBox23, "CAPTURE_ISR", "PWM0捕获的中断函数");

            // The handler repeats the radio tests used for the init, so each emitted flag check
            // (0x08, 0x10, 0x20, 0x40) matches an enable bit (1<<3 to 1<<6) set above.
            richTextBox23.Text += "void CAPTURE_ISR() interrupt 6\r\n ";
            richTextBox23.Text += "{ \r\n ";
            if (radioButton1.Checked || radioButton2.Checked)
            {
                richTextBox23.Text += "    if ((TIM0_ISR0&0x08) == 0x08)  //read channel0 capture value and clear channel0 interrupt flag\r\n ";
                richTextBox23.Text += "    {\r\n ";
                richTextBox23.Text += "            cap0_h = TIM0_CC0R1H;\r\n ";
                richTextBox23.Text += "            cap0_l = TIM0_CC0R1L;\r\n ";
                richTextBox23.Text += "    }\r\n ";
                richTextBox23.Text += "\r\n ";
            }
            if (radioButton3.Checked || radioButton4.Checked)
            {
                richTextBox23.Text += "    if ((TIM0_ISR0&0x10) == 0x10)  //read channel1 capture value and clear channel1 interrupt flag\r\n ";
                richTextBox23.Text += "    {\r\n ";
                richTextBox23.Text += "         cap1_h = TIM0_CC1R1H;\r\n ";
                richTextBox23.Text += "         cap1_l = TIM0_CC1R1L;\r\n ";
                richTextBox23.Text += "    }\r\n ";
                richTextBox23.Text += "\r\n ";
            }
            if (radioButton5.Checked || radioButton6.Checked || radioButton9.Checked)
            {
                richTextBox23.Text += "    if ((TIM0_ISR0&0x20) == 0x20)  //read channel2 capture value and clear channel2 interrupt flag\r\n ";
                richTextBox23.Text += "    {\r\n ";
                richTextBox23.Text += "        cap2_h = TIM0_CC2R1H;\r\n ";
                richTextBox23.Text += "        cap2_l = TIM0_CC2R1L;\r\n ";
                richTextBox23.Text += "    }\r\n ";
                richTextBox23.Text += "\r\n ";
            }
            if (radioButton7.Checked || radioButton8.Checked)
            {
                richTextBox23.Text += "    if ((TIM0_ISR0&0x40) == 0x40)  //read channel3 capture value and clear channel3 interrupt flag\r\n ";
                richTextBox23.Text += "    {\r\n ";
                richTextBox23.Text += "         cap3_h = TIM0_CC3R1H;\r\n ";
                richTextBox23.Text += "         cap3_l = TIM0_CC3R1L;\r\n ";
                richTextBox23.Text += "    }\r\n ";
            }
            
            richTextBox23.Text += " }\r\n ";
        }

        /// <summary>
        /// Disposes the designer's components container only on an explicit dispose, then lets the
        /// base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
