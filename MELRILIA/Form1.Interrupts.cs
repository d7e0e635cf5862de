/*
 * Generates C source for a microcontroller's interrupt setup from the form's check boxes and combo
 * boxes, and validates the timer time inputs. button16_Click rebuilds three rich text boxes on
 * every click. richTextBox8 receives the Interrupt_Init and Interrupt_Priority functions with
 * every generated handler between them, and richTextBox7 receives the #define macros and
 * prototypes. richTextBox14 is a scratch buffer for handler bodies, copied into richTextBox8 once
 * Interrupt_Init is closed. Timer reload bytes are read from Timer0Low and its siblings after
 * button20_Click has run, and priority bits come from the leading binary digits of combo box
 * texts; Timer合法性判断 checks the first filled timer time box and its unit.
 */
using System;
using System.Windows.Forms;

namespace MELRILIA
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Emits C text in a fixed order: Interrupt_Init zeroing IEN0 and IEN1, then one enable
        /// macro for each checked source in the order the if blocks appear, then the closing brace,
        /// the collected handlers, and Interrupt_Priority. Each source block writes to three
        /// places: the enable statement to richTextBox8, the enable/disable macro pair to
        /// richTextBox7, and the handler to richTextBox14. Adding a source therefore means touching
        /// all three.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {
            // Clearing this box here, and richTextBox7 and richTextBox14 below, makes each click
            // replace the previous output instead of appending to it.
            richTextBox8.Text = "";
           
            // StandHead is called before each generated function with the target box, the
            // function's name and a Chinese description.
            StandHead(richTextBox8,"Interrupt_Init","中断初始化  IEN 所有PAGE都支持");
            richTextBox8.Text += "void Interrupt_Init()\r\n";
            richTextBox8.Text += "{\r\n";

            // IEN0 and IEN1 start at 0, so only the enable macros emitted below switch sources on;
            // the global bit 0x80 of IEN0 is left to ALL_INT_EN.
            richTextBox8.Text += "      IEN0=0;\r\n";
            richTextBox8.Text += "      IEN1=0;\r\n";

            // richTextBox14 must be empty before the first handler is added, because its whole
            // text is pasted after Interrupt_Init's closing brace further down.
            richTextBox7.Text = "";
            richTextBox14.Text = "";
            if (checkBox54.Checked)
            {
                richTextBox8.Text += "      EXINT_INT_EN;\r\n";

                // Each source's macro pair ORs its enable bit into its IEN register and ANDs with
                // the complement to clear it; for the external interrupt these are 0x01 and 0xFE
                // on IEN0, with the handler on vector 0.
                richTextBox7.Text += "#define EXINT_INT_EN                   { IEN0 |= 0x01;}                 // 1：允许 EXINT 中断\r\n";
                richTextBox7.Text += "#define EXINT_INT_DISABLE              { IEN0 &= 0xFE;}                 // 0：禁止 EXINT 中断\r\n";
                richTextBox7.Text += "\r\n";

                // Called before 外部中断管脚 is tested below, so the mask is read only after this call
                // returns.
                外部中断();    


                StandHead(richTextBox14, "EXINT_ISR", "外部中断");
                richTextBox14.Text += "void EXINT_ISR() interrupt 0\r\n";
                richTextBox14.Text += "{\r\n";
                richTextBox14.Text += "      SFRPAGE = 0x02;\r\n";
                // Each of the eight bits of 外部中断管脚 yields its own check-and-clear block on the
                // same EXINTCON bit, clearing with that bit's complement. For example, 0x05 emits
                // two blocks: one testing 0x01 and clearing with 0xfe, and one testing 0x04 and
                // clearing with 0xfb. A mask of 0 leaves EXINT_ISR with only the SFRPAGE line.
                if ((外部中断管脚 & 0x01) == 0x01)
                {
                    richTextBox14.Text += "      if((EXINTCON & 0x01) == 0x01)\t//PA0,PB0或者PC0触发中断\r\n";
                    richTextBox14.Text += "      {\r\n";
                    richTextBox14.Text += "             EXINTCON &= 0xfe;  //清除中断标志\r\n";
                    richTextBox14.Text += "      }\r\n";
                }
                if ((外部中断管脚 & 0x02) == 0x02)
                {
                    richTextBox14.Text += "      if((EXINTCON & 0x02) == 0x02)\t//PA1,或者PB1触发中断\r\n";
                    richTextBox14.Text += "      {\r\n";
                    richTextBox14.Text += "             EXINTCON &= 0xfd;  //清除中断标志\r\n";
                    richTextBox14.Text += "      }\r\n";
                }
                if ((外部中断管脚 & 0x04) == 0x04)
                {
                    richTextBox14.Text += "      if((EXINTCON & 0x04) == 0x04)\t//PA2或者PB2触发中断\r\n";
                    richTextBox14.Text += "      {\r\n";
                    richTextBox14.Text += "             EXINTCON &= 0xfb;  //清除中断标志\r\n";
                    richTextBox14.Text += "      }\r\n";
                }
                if ((外部中断管脚 & 0x08) == 0x08)
                {
                    richTextBox14.Text += "      if((EXINTCON & 0x08) == 0x08)\t//PA3或者PB3触发中断\r\n";
                    richTextBox14.Text += "      {\r\n";
                    richTextBox14.Text += "             EXINTCON &= 0xf7;  //清除中断标志\r\n";
                    richTextBox14.Text += "      }\r\n";
                }
                if ((外部中断管脚 & 0x10) == 0x10)
                {
                    richTextBox14.Text += "      if((EXINTCON & 0x10) == 0x10)\t//PA4或者PB4触发中断\r\n";
                    richTextBox14.Text += "      {\r\n";
                    richTextBox14.Text += "             EXINTCON &= 0xef;  //清除中断标志\r\n";
                    richTextBox14.Text += "      }\r\n";
                }
                if ((外部中断管脚 & 0x20) == 0x20)
                {
                    richTextBox14.Text += "      if((EXINTCON & 0x20) == 0x20)\t//PA5或者PB5触发中断\r\n";
                    richTextBox14.Text += "      {\r\n";
                    richTextBox14.Text += "             EXINTCON &= 0xdf;  //清除中断标志\r\n";
                    richTextBox14.Text += "      }\r\n";
                }
                if ((外部中断管脚 & 0x40) == 0x40)
                {
                    richTextBox14.Text += "      if((EXINTCON & 0x40) == 0x40)\t//PA6或者PB6触发中断\r\n";
                    richTextBox14.Text += "      {\r\n";
                    richTextBox14.Text += "             EXINTCON &= 0xbf;  //清除中断标志\r\n";
                    richTextBox14.Text += "      }\r\n";
                }
                if ((外部中断管脚 & 0x80) == 0x80)
                {
                    richTextBox14.Text += "      if((EXINTCON & 0x80) == 0x80)\t//PA7或者PB7触发中断\r\n";
                    richTextBox14.Text += "      {\r\n";
                    richTextBox14.Text += "             EXINTCON &= 0x7f;  //清除中断标志\r\n";
                    richTextBox14.Text += "      }\r\n";
                }
                richTextBox14.Text += "}\r\n";


            }
            // When checked, emits the WDT enable (IEN1 bit 0x01), a WDT_Init that loads and starts
            // the watchdog, and WDT_ISR on vector 5.
            if (checkBox60.Checked)
            {
                richTextBox8.Text += "      WDT_INT_EN;\r\n";

                richTextBox7.Text += "#define WDT_INT_EN                     { IEN1 |= 0x01;}                // 1：允许 WDT 中断\r\n";
                richTextBox7.Text += "#define WDT_INT_DISABLE                { IEN1 &= 0xFE;}                // 0：禁止 WDT 中断\r\n";
                richTextBox7.Text += "\r\n";


                StandHead(richTextBox14, "WDT_Init", "看门狗初始化");
                richTextBox14.Text += "void WDT_Init()\r\n";
                richTextBox14.Text += "{\r\n";
                richTextBox14.Text += "      SFRPAGE = 0x00;\r\n";
                richTextBox14.Text += "      WDTCKDIV = 0x00;       // 产生中断，1 分频    \r\n";
                richTextBox14.Text += "      WDTINT   = 0x00;       // 比较00FF        \r\n";
                richTextBox14.Text += "      WDTLD    = 0x01;       // 进行喂狗  从FFFF递减\r\n";
                richTextBox14.Text += "      WDTST    = 0x01;\t   // 启动WDT\r\n";
                richTextBox14.Text += "}\r\n";

                // The generated handler clears WDTINTF and writes WDTLD again inside the
                // interrupt.
                StandHead(richTextBox14, "WDT_ISR", "看门狗中断");
                richTextBox14.Text += "void WDT_ISR() interrupt 5\r\n";
                richTextBox14.Text += "{\r\n";
                richTextBox14.Text += "      SFRPAGE = 0x00;\r\n";
                richTextBox14.Text += "      WDTINTF = 0x00;\r\n";
                richTextBox14.Text += "      WDTLD   = 0x01;      //进行喂狗  从FFFF递减\r\n";
                richTextBox14.Text += "}\r\n";
            }
            else
            {
                // When unchecked, WDT_Init is still emitted with WDTLD and WDTST written as 0. The
                // prototype void WDT_Init(); is appended to richTextBox7 at the end regardless of
                // this box.
                StandHead(richTextBox14, "WDT_Init", "看门狗初始化");
                richTextBox14.Text += "void WDT_Init()\r\n";
                richTextBox14.Text += "{\r\n";
                richTextBox14.Text += "      SFRPAGE = 0x00;\r\n";
                richTextBox14.Text += "      WDTCKDIV = 0x00;       // 产生中断，1 分频    \r\n";
                richTextBox14.Text += "      WDTINT   = 0x00;       // 比较00FF        \r\n";
                richTextBox14.Text += "      WDTLD    = 0x00;       // 不进行喂狗  从FFFF递减\r\n";
                richTextBox14.Text += "      WDTST    = 0x00;\t    // 关闭WDT\r\n";
                richTextBox14.Text += "}\r\n";
            }
            // button20_Click runs once, with null sender and args, before any timer section reads
            // Timer0Low, Timer1Low, Timer2Low or their High counterparts. It runs only when at
            // least one timer is checked.
            if (checkBox66.Checked || checkBox90.Checked || checkBox96.Checked)
            {
                button20_Click(null, null);
            }
            // Timer0 uses IEN0 bit 0x02 and vector 1, and its start/stop macros set or clear TR0
            // on SFR page 0. The handler stops the count, leaves room for user code, reloads
            // TL0/TH0 and restarts.
            if (checkBox66.Checked)
            {
                richTextBox8.Text += "      TIMER0_INT_EN;\r\n";

                richTextBox7.Text += "#define TIMER0_INT_EN                  { IEN0 |= 0x02;}                // 1：允许 TIMER0 中断\r\n";
                richTextBox7.Text += "#define TIMER0_INT_DISABLE             { IEN0 &= 0xFD;}                // 0：禁止 TIMER0 中断\r\n";
                richTextBox7.Text += "#define TIMER0_CNT_START               { SFRPAGE = 0x00 ; TR0 = 0x01;} // 1：允许 TIMER0 计数\r\n";
                richTextBox7.Text += "#define TIMER0_CNT_STOP                { SFRPAGE = 0x00 ; TR0 = 0x00;} // 0：禁止 TIMER0 计数\r\n";
                richTextBox7.Text += "\r\n";


                StandHead(richTextBox14, "TIMER0_ISR", "TIMER0中断函数");
                richTextBox14.Text += "void TIMER0_ISR() interrupt 1\r\n";
                richTextBox14.Text += "{\r\n";
                richTextBox14.Text += "      TIMER0_CNT_STOP;\r\n";
                richTextBox14.Text += "      // do anything that you want to do;\r\n\r\n\r\n";
                
                // Only whether textBox2 is empty is checked here; its text is not parsed. Empty
                // yields literal "=?" left for the user to fill in; otherwise the computed bytes
                // are written with a 0x prefix.
                if (string.IsNullOrEmpty(textBox2.Text))
                {
                    richTextBox14.Text += "      TL0  =?;\r\n";
                    richTextBox14.Text += "      TH0  =?;\r\n";

                }
                else
                {
                    richTextBox14.Text += "      TL0  =0x" + Timer0Low + ";\r\n";
                    richTextBox14.Text += "      TH0  =0x" + Timer0High + ";\r\n";
                   
                }
                richTextBox14.Text += "      TIMER0_CNT_START;\r\n";
                richTextBox14.Text += "}\r\n";

            }
            // Timer1 differs from Timer0 only in IEN0 bit 0x08, vector 3, TR1, and the use of
            // textBox3 with Timer1Low/Timer1High for the reload.
            if (checkBox90.Checked)
            {
                richTextBox8.Text += "      TIMER1_INT_EN;\r\n";

                richTextBox7.Text += "#define TIMER1_INT_EN                  { IEN0 |= 0x08;}                // 1：允许 TIMER1 中断\r\n";
                richTextBox7.Text += "#define TIMER1_INT_DISABLE             { IEN0 &= 0xF7;}                // 0：禁止 TIMER1 中断\r\n";
                richTextBox7.Text += "#define TIMER1_CNT_START               { SFRPAGE = 0x00 ; TR1 = 0x01;} // 1：允许 TIMER1 计数\r\n";
                richTextBox7.Text += "#define TIMER1_CNT_STOP                { SFRPAGE = 0x00 ; TR1 = 0x00;} // 0：禁止 TIMER1 计数\r\n";
                richTextBox7.Text += "\r\n";

                StandHead(richTextBox14, "TIMER1_ISR", "TIMER1中断函数");
                richTextBox14.Text += "void TIMER1_ISR() interrupt 3\r\n";
                richTextBox14.Text += "{\r\n";
                richTextBox14.Text += "      TIMER1_CNT_STOP;\r\n";
                richTextBox14.Text += "      // do anything that you want to do;\r\n\r\n\r\n";

                if (string.IsNullOrEmpty(textBox3.Text))
                {
                    richTextBox14.Text += "      TL1  =?;\r\n";
                    richTextBox14.Text += "      TH1  =?;\r\n";

                }
                else
                {
                    richTextBox14.Text += "      TL1  =0x" + Timer1Low + ";\r\n";
                    richTextBox14.Text += "      TH1  =0x" + Timer1High + ";\r\n";
                   
                }
                richTextBox14.Text += "      TIMER1_CNT_START;\r\n";
                richTextBox14.Text += "}\r\n";

            }
            // Timer2 sits in IEN1 (bit 0x08) on vector 8, and its start/stop macros set or clear
            // bit 0x10 of T2CON instead of a TRn flag. The reload uses textBox4 with
            // Timer2Low/Timer2High.
            if (checkBox96.Checked)
            {
                richTextBox8.Text += "      TIMER2_INT_EN;\r\n";

                richTextBox7.Text += "#define TIMER2_INT_EN                  { IEN1 |= 0x08;}                // 1：允许 TIMER2 中断\r\n";
                richTextBox7.Text += "#define TIMER2_INT_DISABLE             { IEN1 &= 0xF7;}                // 0：禁止 TIMER2 中断\r\n";
                richTextBox7.Text += "#define TIMER2_CNT_START               { SFRPAGE = 0x00 ; T2CON     |=   0x10;} // 1：允许 TIMER2 计数\r\n";
                richTextBox7.Text += "#define TIMER2_CNT_STOP                { SFRPAGE = 0x00 ; T2CON     &=   0xef;} // 0：禁止 TIMER2 计数\r\n";
                richTextBox7.Text += "\r\n";

                StandHead(richTextBox14, "TIMER2_ISR", "TIMER2中断函数");
                richTextBox14.Text += "void TIMER2_ISR() interrupt 8\r\n";
                richTextBox14.Text += "{\r\n";
                richTextBox14.Text += "      TIMER2_CNT_STOP;\r\n";
                richTextBox14.Text += "      // do anything that you want to do;\r\n\r\n\r\n";

                if (string.IsNullOrEmpty(textBox4.Text))
                {
                    richTextBox14.Text += "      TL2  =?;\r\n";
                    richTextBox14.Text += "      TH2  =?;\r\n";

                }
                else
                {
                    richTextBox14.Text += "      TL2  =0x" + Timer2Low + ";\r\n";
                    richTextBox14.Text += "      TH2  =0x" + Timer2High + ";\r\n";

                }
                richTextBox14.Text += "      TIMER2_CNT_START;\r\n";
                richTextBox14.Text += "}\r\n";

            }
            // PWM0 (IEN1 bit 0x02, vector 6) gets a handler on SFR page 1 whose flag test contains
            // 0x? placeholders for the user to complete.
            if (checkBox105.Checked)
            {
                richTextBox8.Text += "      PWM0_INT_EN;\r\n";

                richTextBox7.Text += "#define PWM0_INT_EN                    { IEN1 |= 0x02;}                // 1：允许 PWM0 中断\r\n";
                richTextBox7.Text += "#define PWM0_INT_DISABLE               { IEN1 &= 0xFD;}                // 0：禁止 PWM0 中断\r\n";
                richTextBox7.Text += "\r\n";

                StandHead(richTextBox14, "PWM0_ISR", "PWM0中断函数");
                richTextBox14.Text += "void PWM0_ISR() interrupt 6\r\n";
                richTextBox14.Text += "{\r\n";
                richTextBox14.Text += "      SFRPAGE = 0x01;\r\n";
                richTextBox14.Text += "      if((TIM0_ISR1 & 0x?) == 0x?)//这里要自己写\t\r\n";
                richTextBox14.Text += "      {\r\n";
                richTextBox14.Text += "      }\r\n";
                richTextBox14.Text += "}\r\n";
            }
            // Mirrors the PWM0 block with TIM1_ISR1, IEN1 bit 0x04 and vector 7.
            if (checkBox104.Checked)
            {
                richTextBox8.Text += "      PWM1_INT_EN;\r\n";

                richTextBox7.Text += "#define PWM1_INT_EN                    { IEN1 |= 0x04;}                // 1：允许 PWM1 中断\r\n";
                richTextBox7.Text += "#define PWM1_INT_DISABLE               { IEN1 &= 0xFB;}                // 0：禁止 PWM1 中断\r\n";
                richTextBox7.Text += "\r\n";

                StandHead(richTextBox14, "PWM1_ISR", "PWM1中断函数");
                richTextBox14.Text += "void PWM1_ISR() interrupt 7\r\n";
                richTextBox14.Text += "{\r\n";
                richTextBox14.Text += "      SFRPAGE = 0x01;\r\n";
                richTextBox14.Text += "      if((TIM1_ISR1 & 0x?) == 0x?)//这里要自己写\t\r\n";
                richTextBox14.Text += "      {\r\n";
                richTextBox14.Text += "      }\r\n";
                richTextBox14.Text += "}\r\n";
            }
            // UART uses IEN0 bit 0x10 and vector 4. The SCON test is left with 0x? placeholders,
            // and the generated comment names 01 for receive and 02 for transmit.
            if (checkBox106.Checked)
            {
                richTextBox8.Text += "      UART_INT_EN;\r\n";

                richTextBox7.Text += "#define UART_INT_EN                    { IEN0 |= 0x10;}                // 1：允许 UART 中断\r\n";
                richTextBox7.Text += "#define UART_INT_DISABLE               { IEN0 &= 0xEF;}                // 0：禁止 UART 中断\r\n";
                richTextBox7.Text += "\r\n";

                StandHead(richTextBox14, "UART_ISR", "UART中断函数");
                richTextBox14.Text += "void UART_ISR() interrupt 4\r\n";
                richTextBox14.Text += "{\r\n";
                richTextBox14.Text += "      SFRPAGE = 0x00;\r\n";
                richTextBox14.Text += "      if((SCON & 0x?) == 0x?)//这里要自己写 01接收中断，02发送中断\t\r\n";
                richTextBox14.Text += "      {\r\n";
                richTextBox14.Text += "      }\r\n";
                richTextBox14.Text += "}\r\n";
            }
            // ADC uses IEN1 bit 0x10 and vector 9, and emits a complete check-and-clear of ADCCON0
            // bit 0x40 (cleared with 0xBF). Its disable macro is named AD_INT_DISEN rather than
            // ending in _DISABLE.
            if (checkBox107.Checked)
            {
                richTextBox8.Text += "      AD_INT_EN;\r\n";

                richTextBox7.Text += "#define AD_INT_EN                      { IEN1 |= 0x10;}                // 1：允许 ADC0 中断\r\n";
                richTextBox7.Text += "#define AD_INT_DISEN                   { IEN1 &= 0xEF;}                // 0：禁止 ADC0 中断\r\n";
                richTextBox7.Text += "\r\n";

                StandHead(richTextBox14, "ADC_ISR", "ADC中断函数");
                richTextBox14.Text += "void ADC_ISR() interrupt 9\r\n";
                richTextBox14.Text += "{\r\n";
                richTextBox14.Text += "      SFRPAGE = 0x00;\r\n";
                richTextBox14.Text += "      if((ADCCON0 & 0x40) == 0x40)\t\r\n";
                richTextBox14.Text += "      {\r\n";
                richTextBox14.Text += "           ADCCON0 &= 0xBF;   \r\n";
                richTextBox14.Text += "      }\r\n";
                richTextBox14.Text += "}\r\n";

            }
            // LIN uses IEN0 bit 0x40 and vector 12, and the handler clears LINCON bit 0x10 with
            // 0xEF.
            if (checkBox109.Checked)
            {
                richTextBox8.Text += "      LIN_INT_EN;\r\n";

                richTextBox7.Text += "#define LIN_INT_EN                     { IEN0 |= 0x40;}                // 1：允许 LIN 中断\r\n";
                richTextBox7.Text += "#define LIN_INT_DISABLE                { IEN0 &= 0xBF;}                // 0：禁止 LIN 中断\r\n";
                richTextBox7.Text += "\r\n";
                StandHead(richTextBox14, "LIN_ISR", "LIN中断函数  //这个还没有测试过");
                richTextBox14.Text += "void LIN_ISR() interrupt 12\r\n";
                richTextBox14.Text += "{\r\n";
                richTextBox14.Text += "      SFRPAGE = 0x00;\r\n";
                richTextBox14.Text += "      if((LINCON & 0x10) == 0x10)\t\r\n";
                richTextBox14.Text += "      {\r\n";
                richTextBox14.Text += "           LINCON &= 0xEF;   \r\n";
                richTextBox14.Text += "      }\r\n";
                richTextBox14.Text += "}\r\n";
            }
            // The comparator, SPI and I2C enable bits live in IEN2 (0x01, 0x04 and 0x10
            // respectively), on vectors 14, 17 and 19.
            if (checkBox108.Checked)
            {
                richTextBox8.Text += "      CMP_INT_EN;\r\n";

                richTextBox7.Text += "#define CMP_INT_EN                      { IEN2 |= 0x01;}                // 1：允许 CMP 中断\r\n";
                richTextBox7.Text += "#define CMP_INT_DISEN                   { IEN2 &= 0xFE;}                // 0：禁止 CMP 中断\r\n";
                richTextBox7.Text += "\r\n";

                StandHead(richTextBox14, "CMP_ISR", "比较器中断函数");
                richTextBox14.Text += "void CMP_ISR() interrupt 14\r\n";
                richTextBox14.Text += "{\r\n";
                richTextBox14.Text += "      SFRPAGE = 0x00;\r\n";
                richTextBox14.Text += "      if((CMPINT & 0x01) == 0x01)\t\r\n";
                richTextBox14.Text += "      {\r\n";
                richTextBox14.Text += "           CMPINT &= 0xFE;   \r\n";
                richTextBox14.Text += "      }\r\n";
                richTextBox14.Text += "}\r\n";

            }
            // The SPI handler, like the I2C one below, keeps 0x? in both the flag test and the
            // clear mask for the user to fill in.
            if (checkBox111.Checked)
            {
                richTextBox8.Text += "      SPI_INT_EN;\r\n";

                richTextBox7.Text += "#define SPI_INT_EN                      { IEN2 |= 0x04;}                // 1：允许 SPI 中断\r\n";
                richTextBox7.Text += "#define SPI_INT_DISEN                   { IEN2 &= 0xFB;}                // 0：禁止 SPI 中断\r\n";
                richTextBox7.Text += "\r\n";

                StandHead(richTextBox14, "SPI_ISR", "SPI中断函数  //这个还没有测试过");
                richTextBox14.Text += "void SPI_ISR() interrupt 17\r\n";
                richTextBox14.Text += "{\r\n";
                richTextBox14.Text += "      SFRPAGE = 0x00;\r\n";
                richTextBox14.Text += "      if((SPIIF & 0x?) == 0x?)\t\r\n";
                richTextBox14.Text += "      {\r\n";
                richTextBox14.Text += "           SPIIF &= 0x?;   \r\n";
                richTextBox14.Text += "      }\r\n";
                richTextBox14.Text += "}\r\n";

            }
            if (checkBox110.Checked)
            {
                richTextBox8.Text += "      I2C_INT_EN;\r\n";

                richTextBox7.Text += "#define I2C_INT_EN                      { IEN2 |= 0x10;}                // 1：允许 I2C 中断\r\n";
                richTextBox7.Text += "#define I2C_INT_DISEN                   { IEN2 &= 0xEF;}                // 0：禁止 I2C 中断\r\n";
                richTextBox7.Text += "\r\n";
                StandHead(richTextBox14, "IIC_ISR", "IIC中断函数  //这个还没有测试过");
                richTextBox14.Text += "void IIC_ISR() interrupt 19\r\n";
                richTextBox14.Text += "{\r\n";
                richTextBox14.Text += "      SFRPAGE = 0x00;\r\n";
                richTextBox14.Text += "      if((I2CISC & 0x?) == 0x?)\t\r\n";
                richTextBox14.Text += "      {\r\n";
                richTextBox14.Text += "           I2CISC &= 0x?;   \r\n";
                richTextBox14.Text += "      }\r\n";
                richTextBox14.Text += "}\r\n";
            }
            // Interrupt_Init is closed before richTextBox14 is appended, so WDT_Init and all
            // handlers follow it as separate top-level functions. The blank lines then separate
            // them from Interrupt_Priority.
            richTextBox8.Text += "}\r\n\r\n";
            richTextBox8.Text += richTextBox14.Text;
            richTextBox8.Text += "\r\n\r\n\r\n\r\n\r\n\r\n\r\n";

            // Interrupt_Priority zeroes IP0–IP2, then adds one OR line for each priority combo box
            // that has a selection, so a field whose combo is unselected stays 0.
            StandHead(richTextBox8,  "Interrupt_Priority", "中断初始化  IEN 所有PAGE都支持");
            richTextBox8.Text += "void Interrupt_Priority()\r\n";
            richTextBox8.Text += "{\r\n";
            richTextBox8.Text += "      IP0 = 0;\r\n";
            richTextBox8.Text += "      IP1 = 0;\r\n";
            richTextBox8.Text += "      IP2 = 0;\r\n";

            if (comboBox46.SelectedIndex != -1)
            {
                // The combo text is split on the full-width colon '：', its leading part is read as
                // a binary number, shifted to the field's bit position, and printed as at least
                // two hex digits. For "11：…" in comboBox50, binary 11 is 3, and 3 << 4 is 48,
                // giving IP0 |=0x30; PadLeft turns a value such as 1 into "01". If the leading
                // part is not binary, Convert.ToInt32 throws and the handler stops with
                // richTextBox8 partly written.
                richTextBox8.Text += "      IP0 |=0x" + Convert.ToString( Convert.ToInt32(comboBox46.Text.Split('：')[0], 2),16).PadLeft(2,'0') + ";\r\n";
            }
            if (comboBox48.SelectedIndex != -1)
            {
                richTextBox8.Text += "      IP0 |=0x" + Convert.ToString(Convert.ToInt32(comboBox48.Text.Split('：')[0], 2) << 2, 16).PadLeft(2, '0') + ";\r\n";
            }
            if (comboBox50.SelectedIndex != -1)
            {
                richTextBox8.Text += "      IP0 |=0x" + Convert.ToString(Convert.ToInt32(comboBox50.Text.Split('：')[0], 2) << 4, 16).PadLeft(2, '0') + ";\r\n";
            }
            // comboBox49 takes bits 6–7 of IP0, after comboBox46, 48 and 50 fill bits 0–1, 2–3 and
            // 4–5; the box numbers do not follow the bit order.
            if (comboBox49.SelectedIndex != -1)
            {
                richTextBox8.Text += "      IP0 |=0x" + Convert.ToString(Convert.ToInt32(comboBox49.Text.Split('：')[0], 2) << 6, 16).PadLeft(2, '0') + ";\r\n";
            }
            // IP1 receives comboBox51 at bit 0, comboBox52 at bit 4 and comboBox53 at bit 6;
            // nothing is shifted to bit 2 here.
            if (comboBox51.SelectedIndex != -1)
            {
                richTextBox8.Text += "      IP1 |=0x" + Convert.ToString(Convert.ToInt32(comboBox51.Text.Split('：')[0], 2), 16).PadLeft(2, '0') + ";\r\n";
            }
            if (comboBox52.SelectedIndex != -1)
            {
                richTextBox8.Text += "      IP1 |=0x" + Convert.ToString(Convert.ToInt32(comboBox52.Text.Split('：')[0], 2) << 4, 16).PadLeft(2, '0') + ";\r\n";
            }
            if (comboBox53.SelectedIndex != -1)
            {
                richTextBox8.Text += "      IP1 |=0x" + Convert.ToString(Convert.ToInt32(comboBox53.Text.Split('：')[0], 2) << 6, 16).PadLeft(2, '0') + ";\r\n";
            }
            // IP2 receives comboBox54 at bit 0, comboBox55 at bit 2 and comboBox47 at bit 6.
            if (comboBox54.SelectedIndex != -1)
            {
                richTextBox8.Text += "      IP2 |=0x" + Convert.ToString(Convert.ToInt32(comboBox54.Text.Split('：')[0], 2), 16).PadLeft(2, '0') + ";\r\n";
            }
            if (comboBox55.SelectedIndex != -1)
            {
                richTextBox8.Text += "      IP2 |=0x" + Convert.ToString(Convert.ToInt32(comboBox55.Text.Split('：')[0], 2) << 2, 16).PadLeft(2, '0') + ";\r\n";
            }
            if (comboBox47.SelectedIndex != -1)
            {
                richTextBox8.Text += "      IP2 |=0x" + Convert.ToString(Convert.ToInt32(comboBox47.Text.Split('：')[0], 2) << 6, 16).PadLeft(2, '0') + ";\r\n";
            }
            richTextBox8.Text += "}\r\n\r\n";

            // The global enable macros (IEN0 bit 0x80) and the three prototypes are appended on
            // every click, whatever is checked. They match Interrupt_Init, Interrupt_Priority and
            // WDT_Init, which are always emitted.
            richTextBox7.Text += "#define ALL_INT_EN                     { IEN0 |= 0x80;}                // 1：打开总中断\r\n";
            richTextBox7.Text += "#define ALL_INT_DISEN                  { IEN0 &= 0x7F;}                // 0：禁止总中断\r\n";
            richTextBox7.Text += "\r\n";
            
            
            richTextBox7.Text += "\r\n";
            richTextBox7.Text += "\r\n";
            richTextBox7.Text += "void Interrupt_Init();\r\n";
            richTextBox7.Text += "void Interrupt_Priority();\r\n";
            richTextBox7.Text += "void WDT_Init();\r\n";
            
        }

        /// <summary>
        /// button19, button18 and button17 each switch tabControl1 to index 5, its sixth tab.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 5;
        }

        private void button18_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 5;
        }

        private void button17_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 5;
        }

        /// <summary>
        /// Validates only the first non-empty box among textBox2, textBox3 and textBox4, in that
        /// order, and ignores any later ones. Returns true when that text parses as an Int32 and
        /// its unit combo (comboBox56, 57 or 58 respectively) has a selection.
        /// </summary>
        bool Timer合法性判断()
        {
            if (!string.IsNullOrEmpty(textBox2.Text))
            {
                
                // The result of Convert.ToInt32 is discarded; the call only serves to throw on
                // text that is not an integer. The bare catch also takes overflow, so "abc" and
                // "99999999999" both show the time message and refocus textBox2.
                try
                {
                    Convert.ToInt32(textBox2.Text);

                    // A missing unit shows a different message and, unlike a parse failure, does
                    // not move focus.
                    if (comboBox56.SelectedIndex == -1)
                    {
                        MessageBox.Show("请正确输入目标时间单位");
                        return false;

                    }
                }
                catch
                {
                    MessageBox.Show("请正确输入目标时间");
                    textBox2.Focus();
                    return false;

                }
            }
            else
            {
                // Reached only when textBox2 is empty. For example, textBox2 "" and textBox3 "20"
                // with comboBox57 selected returns true without looking at textBox4.
                if (!string.IsNullOrEmpty(textBox3.Text))
                {

                    try
                    {
                        Convert.ToInt32(textBox3.Text);

                        if (comboBox57.SelectedIndex == -1)
                        {
                            MessageBox.Show("请正确输入目标时间单位");
                            return false;

                        }
                    }
                    catch
                    {
                        MessageBox.Show("请正确输入目标时间");
                        textBox3.Focus();
                        return false;

                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(textBox4.Text))
                    {

                        try
                        {
                            Convert.ToInt32(textBox4.Text);

                            if (comboBox58.SelectedIndex == -1)
                            {
                                MessageBox.Show("请正确输入目标时间单位");
                                return false;

                            }
                        }
                        catch
                        {
                            MessageBox.Show("请正确输入目标时间");
                            textBox4.Focus();
                            return false;

                        }
                    }
                    else
                    {
                        // All three time boxes are empty, so the method returns false without any
                        // message.
                        return false;
                    }
                }
            }
            // Reached only when the first filled box parsed and its unit combo had a selection.
            return true;
        }
    }
}
