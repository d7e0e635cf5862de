/*
 * xUnit builds a new instance for each test, so every test gets a fresh, shown Form1 and an empty
 * msgs list, and the form is disposed afterwards. Controls are reached by name through a recursive
 * Controls.Find. Any action that may open a message box runs through UI, where a WinForms timer
 * closes each modal form and records its text. msgs therefore holds every message of the whole
 * test in order. Assertions read the generated code from rich text boxes with whitespace
 * collapsed. They also check side effects such as selected indexes, enabled and visible states on
 * other pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MELRILIA;
using Xunit;

// Drives Form1 as a user does: one test per job, with the checks of its rules and error paths grouped into it.
public class Form1Tests : IDisposable
{
    readonly Form1 f = new Form1();
    readonly List<string> msgs = new List<string>();
    /// <summary>
    /// Showing the form creates its handles and makes the selected tab page visible, which the
    /// clicks below depend on.
    /// </summary>
    public Form1Tests() { f.Show(); }
    public void Dispose() { f.Dispose(); }

    /// <summary>
    /// Find searches nested containers. A missing name throws on [0] and a wrong type throws on the
    /// cast, so a renamed control fails the test at once.
    /// </summary>
    T C<T>(string n) where T : Control { return (T)f.Controls.Find(n, true)[0]; }
    CheckBox Chk(int n) { return C<CheckBox>("checkBox" + n); }
    ComboBox Cb(int n) { return C<ComboBox>("comboBox" + n); }
    RadioButton Rb(int n) { return C<RadioButton>("radioButton" + n); }
    TextBox Tb(int n) { return C<TextBox>("textBox" + n); }
    int Page { get { return C<TabControl>("tabControl1").SelectedIndex; } set { C<TabControl>("tabControl1").SelectedIndex = value; } }
    /// <summary>
    /// Only sets Checked to true, so a box that is already checked raises no CheckedChanged.
    /// </summary>
    void Tick(params int[] ns) { foreach (var n in ns) Chk(n).Checked = true; }
    // Generated text with every whitespace run made one space.
    string Out(int n) { return Regex.Replace(C<RichTextBox>("richTextBox" + n).Text, @"\s+", " "); }
    /// <summary>
    /// PerformClick does nothing unless the button can be selected, which needs it and its parents
    /// visible and enabled. For this reason each test selects the button's tab page first.
    /// </summary>
    void Click(int n) { UI(() => C<Button>("button" + n).PerformClick()); }
    /// <summary>
    /// Labels have no PerformClick, so the protected OnClick or OnDoubleClick is invoked through
    /// reflection, and that raises the label's handlers.
    /// </summary>
    void Raise(string label, string ev) { typeof(Control).GetMethod(ev, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(C<Label>(label), new object[] { EventArgs.Empty }); }

    // Runs a UI action; every message box it opens is closed and its text added to msgs.
    void UI(Action a)
    {
        var t = new Timer { Interval = 30 };
        // A WinForms timer ticks on the UI thread. A modal box runs its own message loop, so ticks
        // still arrive while a() is blocked inside it.
        t.Tick += (s, e) =>
        {
            foreach (var m in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
            {
                // The text comes from a private msgbox_text field when the box's type has one, and
                // from the caption otherwise.
                var fi = m.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                msgs.Add(fi == null ? m.Text : (string)fi.GetValue(m));
                // Closing ends the modal loop and a() resumes. A box opened later in the same
                // action is caught on a later tick.
                m.Close();
            }
        };
        t.Start();
        // Disposing in finally stops the timer, so it cannot close boxes that belong to later
        // steps.
        try { a(); } finally { t.Dispose(); }
    }

    [Fact]
    public void ClockInit()
    {
        Page = 1;
        // "x" is not a number, and the test expects clock code without an ADC divider and an empty
        // declaration box.
        Tb(1).Text = "x";
        Click(35);
        Assert.Contains("MOVXCON", Out(6));
        Assert.DoesNotContain("ADC_CLK_DIV", Out(6));
        Assert.Equal("", Out(5));
        // 99 is too large. The test expects the box rewritten to 63, which is 0x3f, and the
        // comment on the generated line calls this division by 64 (0x3f + 1).
        Cb(35).SelectedIndex = 2; Cb(40).SelectedIndex = 5; Tb(1).Text = "99";
        Cb(43).SelectedIndex = 1; Cb(44).SelectedIndex = 3; Cb(45).SelectedIndex = 2;
        Click(35);
        var o = Out(6);
        Assert.Contains("SYS_CLK_SEL = 0x03;", o);
        Assert.Contains("SYS_CLK_DIV = 0x07;", o);
        Assert.Contains("ADC_CLK_DIV = 0x3f; //ADC: 64 分频", o);
        Assert.Equal("63", Tb(1).Text);
        Assert.Contains("PWM_CLK_CTRL = 0x01; //选择外部晶振时钟作为 PWM 时钟", o);
        Assert.Contains("PWM_CLK_CTRL |= 0x06; // PWM0:8分频", o);
        Assert.Contains("PWM_CLK_CTRL |= 0x10; // PWM1:4分频", o);
        Assert.Equal("void Crpm_Init(); ", Out(5));
    }

    [Fact]
    public void ClockCalculators()
    {
        Page = 1;
        Cb(40).SelectedIndex = 3;
        // Index 3 needs no crystal entry, so this click must open no box; the message list checked
        // below holds only the next click's prompt.
        Click(14);
        Assert.Equal("3.072", C<Label>("label99").Text);
        Cb(35).SelectedIndex = 1; Tb(5).Text = "x";
        Click(14);
        Assert.Equal(new[] { "请输入外部晶振频率" }, msgs);
        Tb(5).Text = "12"; Cb(40).SelectedIndex = 5;
        Click(14);
        Assert.Equal("0.375", C<Label>("label99").Text);
        Cb(44).SelectedIndex = 2;
        Click(22);
        Assert.Equal("18.432 MHZ", C<Label>("label108").Text);
        Cb(43).SelectedIndex = 1; Cb(45).SelectedIndex = 3;
        Click(23);
        Assert.Equal("1.500 MHZ", C<Label>("label115").Text);
    }

    [Fact]
    public void PortInit()
    {
        Page = 0;
        // PA0 and PB0 may not both be external interrupt sources. The click must give one message
        // and generate nothing.
        Cb(60).SelectedIndex = 2; Cb(68).SelectedIndex = 3;
        Click(2);
        Assert.Equal(new[] { "PA0 与PB0不可以同时做外部中断触发源" }, msgs);
        Assert.Equal("", Out(1));
        Cb(68).SelectedIndex = 0;
        Tick(2, 5, 89, 87, 86, 71);
        Cb(1).SelectedIndex = 1; Cb(69).SelectedIndex = 5; Cb(72).SelectedIndex = 5;
        Cb(63).SelectedIndex = 1; Cb(70).SelectedIndex = 1; Cb(76).SelectedIndex = 5;
        Cb(73).SelectedIndex = 4; Cb(75).SelectedIndex = 8;
        Click(2);
        var o = Out(1);
        foreach (var s in new[] { "PA0CTRL = 0x19;", "PA3CTRL = 0x00;", "PB0CTRL = 0x02;", "PB1CTRL = 0x0d;", "PB4CTRL = 0x01;",
            "PB5CTRL = 0x02;", "PB7CTRL = 0xc0;", "AIOEN0 = 0x08;", "AIOEN1 = 0x03;" })
            Assert.Contains(s, o);
        // A pin with no settings gets no CTRL line.
        Assert.DoesNotContain("PA1CTRL", o);
        Assert.Equal("void Port_Init(); ", Out(13));
    }

    [Fact]
    public void PinGroupReset()
    {
        Page = 0;
        Tick(2); Cb(60).SelectedIndex = 5; Cb(1).SelectedIndex = 3; Cb(61).SelectedIndex = 6;
        // Double-clicking label6 resets only PA0's controls. PA1's selection survives and is still
        // generated.
        Raise("label6", "OnDoubleClick");
        Assert.False(Chk(2).Checked);
        Assert.Equal(-1, Cb(60).SelectedIndex);
        Assert.Equal(0, Cb(1).SelectedIndex);
        Click(2);
        Assert.DoesNotContain("PA0CTRL", Out(1));
        Assert.Contains("PA1CTRL = 0x40;", Out(1));
    }

    [Fact]
    public void ExintInit()
    {
        Page = 3;
        // PA4 is ticked with no trigger type, so generation is refused.
        Cb(67).SelectedIndex = 5;
        Tick(212);
        Click(21);
        Assert.Equal(new[] { "请选择 PA4的触发方式" }, msgs);
        Assert.Equal("", Out(10));
        Tick(213, 233, 235);
        Cb(104).SelectedIndex = 2;
        Click(21);
        var o = Out(10);
        Assert.Contains("EXINTPE |= 1 << 4; //PA4上升沿中断使能 EXINTEN |= 1 << 4; //PA4中断使能", o);
        Assert.Contains("EXINTNE |= 1 << 3; //PB3下降沿中断使能 EXINTEN |= 1 << 3; //PB3中断使能 EXINTSEL0 |= 1 << 3; //PA3,PB3 选择PB3", o);
        Assert.Equal("void Exint_Init(); ", Out(9));
        // Generating also selects the pin-function combo boxes and marks label29 red.
        Assert.Equal(0, Cb(64).SelectedIndex);
        Assert.Equal(2, Cb(5).SelectedIndex);
        Assert.Equal(5, Cb(67).SelectedIndex);
        Assert.Equal(0, Cb(71).SelectedIndex);
        Assert.Equal(System.Drawing.Color.Red, C<Label>("label29").ForeColor);
    }

    [Fact]
    public void Interrupts()
    {
        // Timer 0 settings are made before switching to page 4, because the interrupt handler code
        // reads them (TL0 0x00, TH0 0xa0).
        Cb(70).SelectedIndex = 2;
        Tb(2).Text = "1"; Cb(56).SelectedIndex = 1;
        Page = 4;
        Tick(54, 66, 107);
        Cb(46).SelectedIndex = 3; Cb(48).SelectedIndex = 2;
        Click(16);
        var o = Out(8);
        Assert.Contains("IEN0=0; IEN1=0; EXINT_INT_EN; TIMER0_INT_EN; AD_INT_EN; }", o);
        Assert.Contains("EXINTPE |= 1<<2; //PB2 上升沿中断 EXINTSEL0 |= 1<<2; //PA2,PB2选择PB2 EXINTEN |= 1<<2; //允许EXINT1中断 } /****", o);
        Assert.Contains("if((EXINTCON & 0x04) == 0x04)", o);
        Assert.DoesNotContain("EXINTCON & 0x01", o);
        Assert.Contains("WDTST = 0x00; // 关闭WDT", o);
        Assert.Contains("void TIMER0_ISR() interrupt 1 { TIMER0_CNT_STOP; // do anything that you want to do; TL0 =0x00; TH0 =0xa0; TIMER0_CNT_START; }", o);
        Assert.Contains("IP0 = 0; IP1 = 0; IP2 = 0; IP0 |=0x03; IP0 |=0x08; }", o);
        Assert.Contains("#define EXINT_INT_EN { IEN0 |= 0x01;}", Out(7));
        Assert.Contains("void Interrupt_Init(); void Interrupt_Priority(); void WDT_Init();", Out(7));
        Assert.Contains("void ADC_ISR() interrupt 9 { SFRPAGE = 0x00; if((ADCCON0 & 0x40) == 0x40) { ADCCON0 &= 0xBF; } }", Out(14));
    }

    [Fact]
    public void Timers()
    {
        Page = 5;
        // msgs is never cleared in this test, so the last assertion lists this first message
        // again.
        Tb(2).Text = "x";
        Click(20);
        Assert.Equal(new[] { "请正确输入目标时间" }, msgs);
        Assert.Equal("", Out(12));
        Tb(2).Text = "500"; Tb(3).Text = "500"; Tb(4).Text = "500";
        Cb(56).SelectedIndex = 1; Cb(57).SelectedIndex = 1; Cb(58).SelectedIndex = 1;
        Click(20);
        var o = Out(12);
        Assert.Contains("TPSC |= 0x03; // 256分频 TMOD = 0x01;// 16BIT控制 TL0 = 0x80;// 低8位 TH0 = 0x44;", o);
        Assert.Contains("TPSC |= 0x30; // 256分频 TMOD |= 0x10;", o);
        Assert.Contains("T2PSC |= 0x03; // 256分频 T2CON = 0x01;// 16BIT控制 TL2 = 0x80;// 低8位 TH2 = 0x44;", o);
        Assert.Contains("void Delayms(u16 myDelyCount)", o);
        Assert.Equal("void Timer0_Init(); void Timer1_Init(); void Timer2_Init(); ", Out(11));
        // Timer2's 1 with index 0 is rejected, and Timer2's code is left out while timers 0 and 1
        // are still generated.
        Tb(2).Text = "170"; Tb(4).Text = "1"; Cb(58).SelectedIndex = 0;
        Click(20);
        o = Out(12);
        Assert.Contains("TPSC |= 0x02; // 64分频 TMOD = 0x01;// 16BIT控制 TL0 = 0x00;// 低8位 TH0 = 0x01;", o);
        Assert.Equal(new[] { "请正确输入目标时间", "输入时间有误，系统达不到" }, msgs);
        Assert.DoesNotContain("Timer2_Init", o);
    }

    [Fact]
    public void Pwm()
    {
        Page = 6;
        Rb(50).Checked = true;
        Tb(6).Text = "20000.5"; Tb(7).Text = "50"; Tb(8).Text = "100";
        Click(24);
        Tb(6).Text = "100";
        Click(24);
        Tb(6).Text = "10000";
        Click(24);
        // The third click gives two messages: the dead time is moved to a reachable value (100 to
        // 95), and then generation is refused for lack of a complementary pair.
        Assert.Equal(new[] { "请正确输入PWM频率", "PWM频率太低，系统达不到", "你写的死区不能实现，系统自动换算成最近的值", "请选择至少一路互补的PWM" }, msgs);
        Assert.Equal("", Out(16));
        Assert.Equal("95", Tb(8).Text);
        Rb(30).Checked = true; Rb(32).Checked = true;
        // Clicking label129 must select radioButton23.
        Raise("label129", "OnClick");
        Assert.True(Rb(23).Checked);
        Rb(27).Checked = true; Rb(29).Checked = true;
        Tb(10).Text = "20000.5"; Tb(11).Text = "25"; Tb(9).Text = "0";
        Click(24);
        Assert.Equal("请正确输入PWM频率", msgs.Last());
        Tb(10).Text = "100";
        Click(24);
        Assert.Equal("PWM频率太低，系统达不到", msgs.Last());
        Tb(10).Text = "20000"; Tb(9).Text = "5000";
        Click(24);
        Assert.Equal("你写的死区不能实现，太大了", msgs.Last());
        Assert.Equal("", Out(16));
        Tb(9).Text = "0";
        Click(24);
        var o = Out(16);
        Assert.Contains("TIM0_CCENR |=1<<0; //CC0 打开 TIM0_CCENR |=1<<1; //CC0N 打开 TIM0_CCPS |=0<<0; //CC0 高电平有效 TIM0_CCPS |=0<<1;", o);
        Assert.Contains("void PWM1_Init()", o);
        Assert.Contains("TIM1_CCPS |=0<<0; //CC0 高电平有效", o);
        var d = Out(15);
        // 7 periods of 73728000 Hz last about 94.9 ns, which matches the 95 ns dead time. 1842 is
        // 3685 halved and rounded down.
        Assert.Contains("#define PWM0_CLK (73728000)", d);
        Assert.Contains("#define PWM0_FRE_Init 3685 ", d);
        Assert.Contains("#define PWM0_DUTY_Init 1842 ", d);
        Assert.Contains("#define PWM0_Death_Area 7 // 95 ns", d);
        Assert.Contains("void PWM1_Init(); #define PWM1_CLK (73728000)", d);
        Assert.Contains("#define PWM1_DUTY_Init 460 ", d);
        // PWM generation must also set these pin combo boxes to the listed indexes.
        Assert.Equal(new[] { 7, 8, 6, 7 }, new[] { 64, 67, 60, 65 }.Select(n => Cb(n).SelectedIndex));
    }

    [Fact]
    public void Capture()
    {
        Page = 9;
        // Capture channels 2, 3 and 5 are chosen here, so enable bits 3, 5 and 6 are expected and
        // bit 4 is not.
        Rb(2).Checked = true; Rb(9).Checked = true; Rb(7).Checked = true;
        Click(3);
        var o = Out(23);
        Assert.Contains("u8 cap3_l=0;", o);
        Assert.Contains("TIM0_IER0 = 0x00; TIM0_IER0 |= 1 << 3;", o);
        Assert.Contains("TIM0_IER0 |= 1 << 5;", o);
        Assert.Contains("TIM0_IER0 |= 1 << 6;", o);
        Assert.DoesNotContain("TIM0_IER0 |= 1 << 4;", o);
        Assert.Contains("void CAPTURE_ISR() interrupt 6 { if ((TIM0_ISR0&0x08) == 0x08)", o);
        Assert.Contains("cap2_l = TIM0_CC2R1L;", o);
        Assert.DoesNotContain("TIM0_ISR0&0x10", o);
        Assert.Contains("TIM0_CNTEN = 0x01;// enable pwm0 IEN1 |= 0x02; //enable pwm0 interrupt 这句话是一定要的 } /****", o);
        Assert.EndsWith("cap3_l = TIM0_CC3R1L; } } ", o);
        Assert.Equal("void PWM0_Cap_Init(); ", Out(22));
        Assert.Equal(new[] { 7, 8, 7 }, new[] { 75, 67, 66 }.Select(n => Cb(n).SelectedIndex));
    }

    [Fact]
    public void Adc()
    {
        Page = 8;
        // Reference option 1 leaves the voltage box empty, so generation first asks for a value.
        Cb(82).SelectedIndex = 1;
        Assert.Equal("", Tb(12).Text);
        Click(27);
        Assert.Equal(new[] { "请输入参考电压值" }, msgs);
        Tb(12).Text = "3.3";
        Tick(120, 130, 7);
        Cb(79).SelectedIndex = 5; Cb(99).SelectedIndex = 1; Cb(80).SelectedIndex = 1;
        Click(27);
        var o = Out(18);
        Assert.Contains("u16 GetPA0VoltageValue() { u16 ADC_Value = 0; SFRPAGE = 0x00; ADCCON0 = 0x00 // PA0 | 0 << 5 //单次模式 | 1 << 4; //打开ADC ADCCON1 = 1 << 4; //模拟供电 VDDA", o);
        Assert.Contains("ADCCON0 = 0x07 // PC0", o);
        Assert.Contains("ADCCON0 = 0x0b // PB3,PB4 | 1 << 5 //连续模式 | 1 << 4; //打开ADC ADCPGAC = 0x00 | 3 << 4 //选择PB3,PB4 | 0 << 3 //反相 | 5 << 0; //放大倍数 32倍", o);
        Assert.DoesNotContain("ADCPGAC = 0x80", o);
        Assert.Equal("u16 GetPA0VoltageValue(); u16 GetPC0VoltageValue(); u16 GetPB3PB4VoltageValue(); ", Out(17));
        Assert.Equal(new[] { 1, 5, 1, 1 }, new[] { 60, 76, 71, 72 }.Select(n => Cb(n).SelectedIndex));
        // Unticking channels clears their pin combo boxes again.
        Chk(7).Checked = false; Chk(130).Checked = false;
        Assert.Equal(new[] { -1, -1, -1, -1 }, new[] { 76, 79, 71, 72 }.Select(n => Cb(n).SelectedIndex));
        // Option 2 (external reference on PA7) must select index 1 in comboBox67. Because the
        // PB3,PB4 channel is now unticked, the output ends with the note to switch the PGA off.
        Cb(82).SelectedIndex = 2;
        Assert.Equal(1, Cb(67).SelectedIndex);
        Click(27);
        o = Out(18);
        Assert.Contains("ADCCON1 = 2 << 4; //芯片外部输入参考电压(PA7 管脚)", o);
        Assert.EndsWith("//////在Main函数中找个地方加上 SFRPAGE = 0x00; ADCPGAC = 0x80; //关闭PGA ", o);
    }

    [Fact]
    public void Uart()
    {
        Page = 0;
        // UART generation takes over these pins. It unticks checkBox83, resets comboBox12 and sets
        // comboBoxes 71 and 72 to index 6.
        Tick(83); Cb(12).SelectedIndex = 2;
        Page = 2;
        Cb(37).SelectedIndex = 4;
        Click(36);
        var o = Out(2);
        Assert.Contains("void UART_Init() { SFRPAGE = 0x00; SRELL = 0xf3; SRELH = 0x03; SCON = 0x50; TCON |= 0x05; }", o);
        Assert.Contains("bit UART_Receive(u8 *buf, u8 count)", o);
        Assert.Equal("void UART_Init(); void UART_TX(u8 buf); void UART_SEND_STR(char *myStr,u16 myNumber); void UART_TX_EXT(u16 u16data); bit UART_Receive(u8 *buf, u8 count); ", Out(4));
        Assert.False(Chk(83).Checked);
        Assert.Equal(0, Cb(12).SelectedIndex);
        Assert.Equal(new[] { 6, 6 }, new[] { 71, 72 }.Select(n => Cb(n).SelectedIndex));
    }

    [Fact]
    public void Comparator()
    {
        Page = 7;
        Tb(13).Text = "0.05";
        Click(33);
        var o = Out(20);
        Assert.Contains("CMPEN = 0x00; //模拟比较器输入源 最小电压检测", o);
        Assert.Contains("CMPVDD = 0x31; CMPREF = 0x00; // 比较电压 =", o);
        Assert.Contains("CMPREF |=1 << 6;", o);
        Assert.Equal("void CMP_Init(); ", Out(19));
        Cb(29).SelectedIndex = 1;
        // Assigning the text opens a box at once, so the assignment runs inside UI. The box is
        // then emptied.
        UI(() => Tb(15).Text = "3");
        Assert.Equal("最大比较点是2.5V", msgs[0]);
        Assert.Equal("", Tb(15).Text);
        // Cleared so that the next assertion sees only the messages from this click.
        msgs.Clear();
        Tb(15).Text = "1";
        Click(33);
        Assert.Equal(new[] { "设置的值，不能到达，系统自动取附件的值" }, msgs);
        // 1 V cannot be reached, and the box is rewritten to the nearest value, 1.02.
        Assert.Equal("1.02", Tb(15).Text);
        o = Out(20);
        Assert.Contains("CMPEN = 0x02;", o);
        Assert.Contains("CMPREF = 0x19; // 比较电压 =1.02", o);
        Assert.DoesNotContain("CMPVDD", o);
        Assert.Equal(1, Cb(63).SelectedIndex);
    }

    [Fact]
    public void CopyButtons()
    {
        // Each triple is page, copy button and rich text box. The clipboard must hold exactly that
        // box's text.
        foreach (var c in new[] { new[] { 2, 4, 2 }, new[] { 2, 5, 4 }, new[] { 1, 7, 6 }, new[] { 1, 6, 5 }, new[] { 4, 9, 8 },
            new[] { 4, 8, 7 }, new[] { 3, 11, 10 }, new[] { 3, 10, 9 }, new[] { 5, 13, 12 }, new[] { 5, 12, 11 } })
        {
            Page = c[0];
            C<RichTextBox>("richTextBox" + c[2]).Text = "box " + c[2];
            Click(c[1]);
            Assert.Equal("box " + c[2], Clipboard.GetText());
        }
    }

    [Fact]
    public void Navigation()
    {
        Page = 4;
        // With nothing ticked, button15 and button17 must leave the page unchanged. A disabled
        // button17 ignores PerformClick.
        Click(15); Click(17);
        Assert.Equal(4, Page);
        Tick(54);
        Click(15);
        Assert.Equal(0, Page);
        // Each pair is a checkbox and a button. Once the box is ticked, the button must jump to
        // page 5.
        foreach (var b in new[] { new[] { 66, 17 }, new[] { 90, 18 }, new[] { 96, 19 } })
        {
            Page = 4; Tick(b[0]); Click(b[1]);
            Assert.Equal(5, Page);
        }
        Page = 8; Click(30);
        Assert.Equal(7, Page);
        // button34 stays hidden until comboBox29 has index 2. It then leads back to page 8.
        Assert.False(C<Button>("button34").Visible);
        Cb(29).SelectedIndex = 2;
        Click(34);
        Assert.Equal(8, Page);
    }

    [Fact]
    public void EnablingLogic()
    {
        Page = 4;
        Tick(66, 105);
        Cb(48).SelectedIndex = 1;
        Assert.True(C<Button>("button17").Enabled);
        // Unticking 66 disables button17. comboBox48 stays enabled and keeps its value while 105
        // is still ticked.
        Chk(66).Checked = false;
        Assert.True(Cb(48).Enabled);
        Assert.False(C<Button>("button17").Enabled);
        Chk(105).Checked = false;
        Assert.False(Cb(48).Enabled);
        Assert.Equal(-1, Cb(48).SelectedIndex);
        Page = 3;
        Tick(200);
        Assert.True(Cb(100).Enabled);
        Assert.Equal(0, Cb(100).SelectedIndex);
        // Ticking 248 opens a box, and the tick is undone because PA0, PB0 and PC0 are exclusive.
        UI(() => Chk(248).Checked = true);
        Assert.Equal(new[] { "PA0 与 PB0 ,PC0, 只能3选1" }, msgs);
        Assert.False(Chk(248).Checked);
        Assert.False(Cb(116).Enabled);
        // Unticking 200 also unticks 201 and clears comboBox100.
        Tick(201); Chk(200).Checked = false;
        Assert.False(Chk(201).Checked);
        Assert.Equal(-1, Cb(100).SelectedIndex);
        Page = 6;
        Rb(51).Checked = true;
        Assert.Equal(new[] { false, true, true }, new[] { 70, 71, 72 }.Select(n => C<GroupBox>("groupBox" + n).Enabled));
        // Clicking label125 must select radioButton55 and enable only the middle two of these
        // group boxes.
        Raise("label125", "OnClick");
        Assert.True(Rb(55).Checked);
        Assert.Equal(new[] { false, true, true, false }, new[] { 76, 77, 78, 79 }.Select(n => C<GroupBox>("groupBox" + n).Enabled));
        Rb(22).Checked = true;
        Assert.Equal(new[] { true, false, true }, new[] { 83, 84, 85 }.Select(n => C<GroupBox>("groupBox" + n).Enabled));
        Page = 7;
        Assert.True(Tb(13).Visible);
        Assert.False(Tb(15).Visible);
        // Index 1 swaps which voltage text box is visible.
        Cb(29).SelectedIndex = 1;
        Assert.False(Tb(13).Visible);
        Assert.True(Tb(15).Visible);
    }
}
