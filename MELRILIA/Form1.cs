/*
 * Builds C initialisation source for a microcontroller's port pins from the form's controls and
 * shows it for copying. Form1_Load gives the option combo boxes a starting selection. The button2
 * handler first runs GPIO合法性判断, which stops at the first pair of pins that are both set as
 * external interrupt sources. Otherwise it writes a Port_Init function into richTextBox1 and its
 * prototype into richTextBox13. Each pin's control byte is packed from check boxes and from the
 * binary prefix before '：' in two combo boxes, while the fields AIOEN0 and AIOEN1 gather per-pin
 * bits during that same call. Double-clicking a label clears a group box's direct check boxes and
 * combos, and two buttons copy text boxes to the clipboard.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MELRILIA
{
    public partial class Form1 : Form
    {
        #region 变量声明
        /// <summary>
        /// Bit mask filled by button2_Click for pins PA0 to PA7 whose pin combo is at index 1,
        /// using bit n for PAn. It is zeroed at the start of each click, so nothing carries over
        /// from one generation to the next.
        /// </summary>
        int AIOEN0 = 0;
        /// <summary>
        /// Bit mask filled by button2_Click: bit 0 for PC0 at index 5, and bits 1 to 3 for PB2 to
        /// PB4 at index 1. PB0, PB1 and PB5 to PB7 never set a bit here.
        /// </summary>
        int AIOEN1 = 0;
        int 外部中断管脚 = 0;
        // 定时器值

        string Timer0Low = "";
        string Timer0High = "";

        string Timer1Low = "";
        string Timer1High = "";

        string Timer2Low = "";
        string Timer2High = "";
        // 外部中断变量
        bool ExintFlag = false;

        private IContainer components = null;
        #endregion
        public Form1() {
            InitializeComponent();
        }

        #region 窗体加载类
        /// <summary>
        /// Gives the option combos a selected entry so their Text holds a binary prefix, since
        /// button2_Click parses the text of comboBox1 to comboBox17 as base 2. The pin combos read
        /// by button2_Click, comboBox60 to comboBox76, are not given a selection here.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            comboBox1.SelectedIndex = 0;
            comboBox2.SelectedIndex = 0;
            comboBox3.SelectedIndex = 0;
            comboBox4.SelectedIndex = 0;
            comboBox5.SelectedIndex = 0;
            comboBox6.SelectedIndex = 0;
            comboBox8.SelectedIndex = 0;
            comboBox7.SelectedIndex = 0;
            comboBox11.SelectedIndex = 0;
            comboBox12.SelectedIndex = 0;
            comboBox10.SelectedIndex = 0;
            comboBox9.SelectedIndex = 0;
            comboBox15.SelectedIndex = 0;
            comboBox16.SelectedIndex = 0;
            comboBox14.SelectedIndex = 0;
            comboBox13.SelectedIndex = 0;
            comboBox17.SelectedIndex = 0;

            // comboBox37 starts on its fourth entry and comboBox31 (below) on its second. Every
            // other combo set in this method starts on its first entry.
            comboBox37.SelectedIndex = 3;
            comboBox36.SelectedIndex = 0;

            comboBox38.SelectedIndex = 0;
            comboBox39.SelectedIndex = 0;
            comboBox35.SelectedIndex = 0;
            comboBox40.SelectedIndex = 0;
            comboBox41.SelectedIndex = 0;
            comboBox42.SelectedIndex = 0;
            comboBox43.SelectedIndex = 0;
            comboBox44.SelectedIndex = 0;
            comboBox45.SelectedIndex = 0;

            // The output boxes start empty, so nothing can be copied until a generator has written
            // to them.
            richTextBox1.Text = "";

            richTextBox2.Text = "";
            richTextBox4.Text = "";

            richTextBox5.Text = "";

            richTextBox6.Text = "";

            richTextBox7.Text = "";

            richTextBox8.Text = "";

            // button15 starts enabled only if checkBox54 is already checked when the form loads.
            button15.Enabled = checkBox54.Checked;

            // These three combos were set to 0 above as well, so this leaves them on their first
            // entry.
            comboBox43.SelectedIndex = 0;
            comboBox44.SelectedIndex = 0;
            comboBox45.SelectedIndex = 0;

            comboBox82.SelectedIndex = 0;
            comboBox29.SelectedIndex = 0;
            comboBox30.SelectedIndex = 0;
            comboBox31.SelectedIndex = 1;
            comboBox32.SelectedIndex = 0;
            comboBox33.SelectedIndex = 0;

            comboBox117.SelectedIndex = 0;
            comboBox118.SelectedIndex = 0;
            comboBox119.SelectedIndex = 0;
            comboBox120.SelectedIndex = 0;
            comboBox121.SelectedIndex = 0;

        }
        #endregion


        #region 初始化程序

        /// <summary>
        /// Returns false at the first conflicting pair, after showing a message and switching to
        /// the first tab; later pairs are not checked. The pairs tested are PA0/PB0, PC0/PB0,
        /// PA0/PC0, and PAn/PBn for n = 1 to 7. A combo counts as an interrupt source when its text
        /// contains "上升" or "下降" after its first character.
        /// </summary>
        private bool GPIO合法性判断() 
        {
            //对处理进行筛选，不允许配置成多的类型   比如PA0 PB0 

            //不允许 PA0与PB0  PA0与PC0  PC0 与PB0   
            if (comboBox60.Text.IndexOf("上升") > 0 || comboBox60.Text.IndexOf("下降") > 0)
            {
                // comboBox60 stands for PA0 and comboBox68 for PB0, as the message names them.
                // Only the first conflicting pair produces a message.
                if (comboBox68.Text.IndexOf("上升") > 0 || comboBox68.Text.IndexOf("下降") > 0)
                {
                    MessageBox.Show("PA0 与PB0不可以同时做外部中断触发源");
                    // The form is switched to the first tab page before returning false, so the
                    // user is left on page 0.
                    tabControl1.SelectedIndex = 0;
                    return false;
                }

            }

            // This test is reached only when PA0 and PB0 are not both interrupt sources.
            // comboBox76 stands for PC0.
            if (comboBox76.Text.IndexOf("上升") > 0 || comboBox76.Text.IndexOf("下降") > 0)
            {
                if (comboBox68.Text.IndexOf("上升") > 0 || comboBox68.Text.IndexOf("下降") > 0)
                {
                    MessageBox.Show("PC0 与PB0不可以同时做外部中断触发源");
                    tabControl1.SelectedIndex = 0;
                    return false;
                }

            }

            // With PA0, PB0 and PC0 all set as sources, the PA0/PB0 message above is the one
            // shown, because the earlier test returns first.
            if (comboBox60.Text.IndexOf("上升") > 0 || comboBox60.Text.IndexOf("下降") > 0)
            {
                if (comboBox76.Text.IndexOf("上升") > 0 || comboBox76.Text.IndexOf("下降") > 0)
                {
                    MessageBox.Show("PA0 与PC0不可以同时做外部中断触发源");
                    tabControl1.SelectedIndex = 0;
                    return false;
                }

            }

            // From here the pairs are PAn with PBn: comboBox61 to comboBox67 stand for PA1 to PA7,
            // and comboBox69 to comboBox75 for PB1 to PB7.
            if (comboBox61.Text.IndexOf("上升") > 0 || comboBox61.Text.IndexOf("下降") > 0)
            {
                if (comboBox69.Text.IndexOf("上升") > 0 || comboBox69.Text.IndexOf("下降") > 0)
                {
                    MessageBox.Show("PA1 与PB1不可以同时做外部中断触发源");
                    tabControl1.SelectedIndex = 0;
                    return false;
                }

            }


            if (comboBox62.Text.IndexOf("上升") > 0 || comboBox62.Text.IndexOf("下降") > 0)
            {
                if (comboBox70.Text.IndexOf("上升") > 0 || comboBox70.Text.IndexOf("下降") > 0)
                {
                    MessageBox.Show("PA2 与PB2不可以同时做外部中断触发源");
                    tabControl1.SelectedIndex = 0;
                    return false;
                }

            }

            if (comboBox63.Text.IndexOf("上升") > 0 || comboBox63.Text.IndexOf("下降") > 0)
            {
                if (comboBox71.Text.IndexOf("上升") > 0 || comboBox71.Text.IndexOf("下降") > 0)
                {
                    MessageBox.Show("PA3 与PB3不可以同时做外部中断触发源");
                    tabControl1.SelectedIndex = 0;
                    return false;
                }

            }

            if (comboBox64.Text.IndexOf("上升") > 0 || comboBox64.Text.IndexOf("下降") > 0)
            {
                if (comboBox72.Text.IndexOf("上升") > 0 || comboBox72.Text.IndexOf("下降") > 0)
                {
                    MessageBox.Show("PA4 与PB4不可以同时做外部中断触发源");
                    tabControl1.SelectedIndex = 0;
                    return false;
                }

            }

            if (comboBox65.Text.IndexOf("上升") > 0 || comboBox65.Text.IndexOf("下降") > 0)
            {
                if (comboBox73.Text.IndexOf("上升") > 0 || comboBox73.Text.IndexOf("下降") > 0)
                {
                    MessageBox.Show("PA5 与PB5不可以同时做外部中断触发源");
                    tabControl1.SelectedIndex = 0;
                    return false;
                }

            }

            if (comboBox66.Text.IndexOf("上升") > 0 || comboBox66.Text.IndexOf("下降") > 0)
            {
                if (comboBox74.Text.IndexOf("上升") > 0 || comboBox74.Text.IndexOf("下降") > 0)
                {
                    MessageBox.Show("PA6 与PB6不可以同时做外部中断触发源");
                    tabControl1.SelectedIndex = 0;
                    return false;
                }

            }


            if (comboBox67.Text.IndexOf("上升") > 0 || comboBox67.Text.IndexOf("下降") > 0)
            {
                if (comboBox75.Text.IndexOf("上升") > 0 || comboBox75.Text.IndexOf("下降") > 0)
                {
                    MessageBox.Show("PA7 与PB7不可以同时做外部中断触发源");
                    tabControl1.SelectedIndex = 0;
                    return false;
                }

            }

            // Reached only when none of the ten pairs has both sides set as interrupt sources.
            return true;
        }


        /// <summary>
        /// Builds the Port_Init text. When validation fails, richTextBox1 and richTextBox13 keep
        /// their earlier contents, because the check runs before they are cleared.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            int GPIO初始化值 = 0;
            if (!GPIO合法性判断())
            {
                return;
            }

            // The masks are fields, so they are zeroed here before the per-pin blocks below OR
            // bits into them.
            AIOEN0 = 0;
            AIOEN1 = 0;
            // Both boxes are replaced, not appended to, so each click yields a single Port_Init.
            // StandHead is called after the clear, so whatever it adds to richTextBox1 comes
            // before the function body.
            richTextBox1.Text = "";
            richTextBox13.Text = "";
            StandHead(richTextBox1, "Port_Init", "Port 初始化");
            richTextBox1.Text += "void Port_Init()\r\n";
            richTextBox1.Text += "{\r\n";
            // The SFRPAGE assignment is written first, so in the generated C every CTRL and AIOEN
            // assignment follows it.
            richTextBox1.Text += "   SFRPAGE = 0x02;\r\n";

            // A pin combo with no selection (index -1) skips the whole block, so that pin gets no
            // CTRL line and adds no AIOEN bit.
            if (comboBox60.SelectedIndex >= 0)
            {
                if (comboBox60.SelectedIndex == 1)
                {
                    // Index 1 of a PA pin combo marks the pin in AIOEN0, with PA0 giving 0x01 and
                    // each later pin the next bit, up to PA7 giving 0x80.
                    AIOEN0 = AIOEN0 | 0x01;
                }
                // The control byte is rebuilt from 0 for each pin. Bit 0 comes from one check box,
                // bit 1 is set when the pin combo is at index 0, and bits 2 and 3 come from two
                // more check boxes. Bits 4 and 5 come from the option combo, and bit 6 upward from
                // the pin combo.
                GPIO初始化值 = 0;
                GPIO初始化值 = GPIO初始化值 | Convert.ToInt32(checkBox2.Checked);
                if (comboBox60.SelectedIndex == 0)
                {
                    GPIO初始化值 = GPIO初始化值 | 2;
                }
                // Convert.ToInt16 of a bool yields 0 or 1, so each check box contributes exactly
                // its one shifted bit.
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(checkBox4.Checked) << 2) | (Convert.ToInt16(checkBox5.Checked) << 3);
                // Only the text before the full-width colon '：' is used, parsed as base 2. Text
                // with no binary prefix there, such as an empty Text, makes Convert.ToInt16 throw,
                // and this handler has no catch. Example: prefix "10" gives 2 << 4 = 0x20.
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox1.Text.Split('：')[0], 2) << 4);
                // The pin combo's prefix starts at bit 6, so a two-digit prefix fills bits 6 and
                // 7. For example, "01" adds 0x40.
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox60.Text.Split('：')[0], 2) << 6);
                // Convert.ToString with base 16 gives lower-case hex without leading zeros, and
                // PadLeft widens it to two digits. Example: checkBox2 and checkBox5 checked,
                // checkBox4 clear, comboBox60 at index 0, both prefixes "00": 1 | 2 | 8 = 0x0b,
                // written as PA0CTRL = 0x0b;.
                richTextBox1.Text += "   PA0CTRL = 0x" + Convert.ToString(GPIO初始化值, 16).PadLeft(2, '0') + ";\r\n";
            }

            // PA1 to PA7 repeat the PA0 steps, each with its own three check boxes and its option
            // combo (comboBox2 to comboBox8), marking AIOEN0 bits 0x02 to 0x80 in turn.
            if (comboBox61.SelectedIndex >= 0)
            {
                if (comboBox61.SelectedIndex == 1)
                {
                    AIOEN0 = AIOEN0 | 0x02;
                }
                GPIO初始化值 = 0;
                GPIO初始化值 = GPIO初始化值 | Convert.ToInt32(checkBox11.Checked);
                if (comboBox61.SelectedIndex == 0)
                {
                    GPIO初始化值 = GPIO初始化值 | 2;
                }

                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(checkBox9.Checked) << 2) | (Convert.ToInt16(checkBox8.Checked) << 3);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox2.Text.Split('：')[0], 2) << 4);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox61.Text.Split('：')[0], 2) << 6);
                richTextBox1.Text += "   PA1CTRL = 0x" + Convert.ToString(GPIO初始化值, 16).PadLeft(2, '0') + ";\r\n";
            }

            if (comboBox62.SelectedIndex >= 0)
            {
                if (comboBox62.SelectedIndex == 1)
                {
                    AIOEN0 = AIOEN0 | 0x04;
                }
                GPIO初始化值 = 0;
                GPIO初始化值 = GPIO初始化值 | Convert.ToInt32(checkBox17.Checked);
                if (comboBox62.SelectedIndex == 0)
                {
                    GPIO初始化值 = GPIO初始化值 | 2;
                }
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(checkBox15.Checked) << 2) | (Convert.ToInt16(checkBox14.Checked) << 3);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox3.Text.Split('：')[0], 2) << 4);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox62.Text.Split('：')[0], 2) << 6);
                richTextBox1.Text += "   PA2CTRL = 0x" + Convert.ToString(GPIO初始化值, 16).PadLeft(2, '0') + ";\r\n";
            }

            if (comboBox63.SelectedIndex >= 0)
            {
                if (comboBox63.SelectedIndex == 1)
                {
                    AIOEN0 = AIOEN0 | 0x08;
                }
                GPIO初始化值 = 0;
                GPIO初始化值 = GPIO初始化值 | Convert.ToInt32(checkBox23.Checked);
                if (comboBox63.SelectedIndex == 0)
                {
                    GPIO初始化值 = GPIO初始化值 | 2;
                }
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(checkBox21.Checked) << 2) | (Convert.ToInt16(checkBox20.Checked) << 3);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox4.Text.Split('：')[0], 2) << 4);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox63.Text.Split('：')[0], 2) << 6);
                richTextBox1.Text += "   PA3CTRL = 0x" + Convert.ToString(GPIO初始化值, 16).PadLeft(2, '0') + ";\r\n";
            }

            if (comboBox64.SelectedIndex >= 0)
            {
                if (comboBox64.SelectedIndex == 1)
                {
                    AIOEN0 = AIOEN0 | 0x10;
                }
                GPIO初始化值 = 0;
                GPIO初始化值 = GPIO初始化值 | Convert.ToInt32(checkBox47.Checked);
                if (comboBox64.SelectedIndex == 0)
                {
                    GPIO初始化值 = GPIO初始化值 | 2;
                }
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(checkBox45.Checked) << 2) | (Convert.ToInt16(checkBox44.Checked) << 3);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox5.Text.Split('：')[0], 2) << 4);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox64.Text.Split('：')[0], 2) << 6);
                richTextBox1.Text += "   PA4CTRL = 0x" + Convert.ToString(GPIO初始化值, 16).PadLeft(2, '0') + ";\r\n";
            }

            if (comboBox65.SelectedIndex >= 0)
            {
                if (comboBox65.SelectedIndex == 1)
                {
                    AIOEN0 = AIOEN0 | 0x20;
                }
                GPIO初始化值 = 0;
                GPIO初始化值 = GPIO初始化值 | Convert.ToInt32(checkBox41.Checked);
                if (comboBox65.SelectedIndex == 0)
                {
                    GPIO初始化值 = GPIO初始化值 | 2;
                }
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(checkBox39.Checked) << 2) | (Convert.ToInt16(checkBox38.Checked) << 3);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox6.Text.Split('：')[0], 2) << 4);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox65.Text.Split('：')[0], 2) << 6);
                richTextBox1.Text += "   PA5CTRL = 0x" + Convert.ToString(GPIO初始化值, 16).PadLeft(2, '0') + ";\r\n";
            }

            if (comboBox66.SelectedIndex >= 0)
            {
                if (comboBox66.SelectedIndex == 1)
                {
                    AIOEN0 = AIOEN0 | 0x40;
                }
                GPIO初始化值 = 0;
                GPIO初始化值 = GPIO初始化值 | Convert.ToInt32(checkBox29.Checked);
                if (comboBox66.SelectedIndex == 0)
                {
                    GPIO初始化值 = GPIO初始化值 | 2;
                }
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(checkBox27.Checked) << 2) | (Convert.ToInt16(checkBox26.Checked) << 3);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox7.Text.Split('：')[0], 2) << 4);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox66.Text.Split('：')[0], 2) << 6);
                richTextBox1.Text += "   PA6CTRL = 0x" + Convert.ToString(GPIO初始化值, 16).PadLeft(2, '0') + ";\r\n";
            }

            if (comboBox67.SelectedIndex >= 0)
            {
                if (comboBox67.SelectedIndex == 1)
                {
                    AIOEN0 = AIOEN0 | 0x80;
                }
                GPIO初始化值 = 0;
                GPIO初始化值 = GPIO初始化值 | Convert.ToInt32(checkBox35.Checked);
                if (comboBox67.SelectedIndex == 0)
                {
                    GPIO初始化值 = GPIO初始化值 | 2;
                }
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(checkBox33.Checked) << 2) | (Convert.ToInt16(checkBox32.Checked) << 3);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox8.Text.Split('：')[0], 2) << 4);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox67.Text.Split('：')[0], 2) << 6);
                richTextBox1.Text += "   PA7CTRL = 0x" + Convert.ToString(GPIO初始化值, 16).PadLeft(2, '0') + ";\r\n";
            }

            // PB0 and PB1 add nothing to AIOEN0 or AIOEN1; only their CTRL line is written. Their
            // option combos are comboBox9 and comboBox10.
            if (comboBox68.SelectedIndex >= 0)
            {
                GPIO初始化值 = 0;
                GPIO初始化值 = GPIO初始化值 | Convert.ToInt32(checkBox95.Checked);
                if (comboBox68.SelectedIndex == 0)
                {
                    GPIO初始化值 = GPIO初始化值 | 2;
                }
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(checkBox93.Checked) << 2) | (Convert.ToInt16(checkBox92.Checked) << 3);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox9.Text.Split('：')[0], 2) << 4);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox68.Text.Split('：')[0], 2) << 6);
                richTextBox1.Text += "   PB0CTRL = 0x" + Convert.ToString(GPIO初始化值, 16).PadLeft(2, '0') + ";\r\n";
            }

            if (comboBox69.SelectedIndex >= 0)
            {
                GPIO初始化值 = 0;
                GPIO初始化值 = GPIO初始化值 | Convert.ToInt32(checkBox89.Checked);
                if (comboBox69.SelectedIndex == 0)
                {
                    GPIO初始化值 = GPIO初始化值 | 2;
                }
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(checkBox87.Checked) << 2) | (Convert.ToInt16(checkBox86.Checked) << 3);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox10.Text.Split('：')[0], 2) << 4);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox69.Text.Split('：')[0], 2) << 6);
                richTextBox1.Text += "   PB1CTRL = 0x" + Convert.ToString(GPIO初始化值, 16).PadLeft(2, '0') + ";\r\n";
            }

            // PB2 to PB4 mark AIOEN1 bits 0x02, 0x04 and 0x08 when their pin combo is at index 1.
            if (comboBox70.SelectedIndex >= 0)
            {
                if (comboBox70.SelectedIndex == 1)
                {
                    AIOEN1 = AIOEN1 | 0x02;
                }
                GPIO初始化值 = 0;
                GPIO初始化值 = GPIO初始化值 | Convert.ToInt32(checkBox77.Checked);
                if (comboBox70.SelectedIndex == 0)
                {
                    GPIO初始化值 = GPIO初始化值 | 2;
                }
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(checkBox75.Checked) << 2) | (Convert.ToInt16(checkBox74.Checked) << 3);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox11.Text.Split('：')[0], 2) << 4);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox70.Text.Split('：')[0], 2) << 6);
                richTextBox1.Text += "   PB2CTRL = 0x" + Convert.ToString(GPIO初始化值, 16).PadLeft(2, '0') + ";\r\n";
            }

            if (comboBox71.SelectedIndex >= 0)
            {
                if (comboBox71.SelectedIndex == 1)
                {
                    AIOEN1 = AIOEN1 | 0x04;
                }
                GPIO初始化值 = 0;
                GPIO初始化值 = GPIO初始化值 | Convert.ToInt32(checkBox83.Checked);
                if (comboBox71.SelectedIndex == 0)
                {
                    GPIO初始化值 = GPIO初始化值 | 2;
                }
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(checkBox81.Checked) << 2) | (Convert.ToInt16(checkBox80.Checked) << 3);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox12.Text.Split('：')[0], 2) << 4);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox71.Text.Split('：')[0], 2) << 6);
                richTextBox1.Text += "   PB3CTRL = 0x" + Convert.ToString(GPIO初始化值, 16).PadLeft(2, '0') + ";\r\n";
            }

            if (comboBox72.SelectedIndex >= 0)
            {
                if (comboBox72.SelectedIndex == 1)
                {
                    AIOEN1 = AIOEN1 | 0x08;
                }
                GPIO初始化值 = 0;
                GPIO初始化值 = GPIO初始化值 | Convert.ToInt32(checkBox71.Checked);
                if (comboBox72.SelectedIndex == 0)
                {
                    GPIO初始化值 = GPIO初始化值 | 2;
                }
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(checkBox69.Checked) << 2) | (Convert.ToInt16(checkBox68.Checked) << 3);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox13.Text.Split('：')[0], 2) << 4);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox72.Text.Split('：')[0], 2) << 6);
                richTextBox1.Text += "   PB4CTRL = 0x" + Convert.ToString(GPIO初始化值, 16).PadLeft(2, '0') + ";\r\n";
            }

            if (comboBox73.SelectedIndex >= 0)
            {
                GPIO初始化值 = 0;
                GPIO初始化值 = GPIO初始化值 | Convert.ToInt32(checkBox65.Checked);
                // For PB5, bit 1 is set at index 4 rather than index 0. PB6 and PC0 below do the
                // same, while PB7 uses index 0 again.
                if (comboBox73.SelectedIndex == 4)
                {
                    GPIO初始化值 = GPIO初始化值 | 2;
                }
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(checkBox63.Checked) << 2) | (Convert.ToInt16(checkBox62.Checked) << 3);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox14.Text.Split('：')[0], 2) << 4);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox73.Text.Split('：')[0], 2) << 6);
                richTextBox1.Text += "   PB5CTRL = 0x" + Convert.ToString(GPIO初始化值, 16).PadLeft(2, '0') + ";\r\n";
            }

            if (comboBox74.SelectedIndex >= 0)
            {
                GPIO初始化值 = 0;
                GPIO初始化值 = GPIO初始化值 | Convert.ToInt32(checkBox53.Checked);
                if (comboBox74.SelectedIndex == 4)
                {
                    GPIO初始化值 = GPIO初始化值 | 2;
                }
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(checkBox51.Checked) << 2) | (Convert.ToInt16(checkBox50.Checked) << 3);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox15.Text.Split('：')[0], 2) << 4);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox74.Text.Split('：')[0], 2) << 6);
                richTextBox1.Text += "   PB6CTRL = 0x" + Convert.ToString(GPIO初始化值, 16).PadLeft(2, '0') + ";\r\n";
            }

            if (comboBox75.SelectedIndex >= 0)
            {
                GPIO初始化值 = 0;
                GPIO初始化值 = GPIO初始化值 | Convert.ToInt32(checkBox59.Checked);
                if (comboBox75.SelectedIndex == 0)
                {
                    GPIO初始化值 = GPIO初始化值 | 2;
                }
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(checkBox57.Checked) << 2) | (Convert.ToInt16(checkBox56.Checked) << 3);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox16.Text.Split('：')[0], 2) << 4);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox75.Text.Split('：')[0], 2) << 6);
                richTextBox1.Text += "   PB7CTRL = 0x" + Convert.ToString(GPIO初始化值, 16).PadLeft(2, '0') + ";\r\n";
            }

            if (comboBox76.SelectedIndex >= 0)
            {
                GPIO初始化值 = 0;
                GPIO初始化值 = GPIO初始化值 | Convert.ToInt32(checkBox101.Checked);
                if (comboBox76.SelectedIndex == 4)
                {
                    GPIO初始化值 = GPIO初始化值 | 2;
                }
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(checkBox99.Checked) << 2) | (Convert.ToInt16(checkBox98.Checked) << 3);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox17.Text.Split('：')[0], 2) << 4);
                GPIO初始化值 = GPIO初始化值 | (Convert.ToInt16(comboBox76.Text.Split('：')[0], 2) << 6);
                richTextBox1.Text += "   PC0CTRL = 0x" + Convert.ToString(GPIO初始化值, 16).PadLeft(2, '0') + ";\r\n";
                // PC0 marks AIOEN1 bit 0 at index 5. This is tested after its CTRL line is
                // written, which does not change the output, because AIOEN1 is printed only after
                // all pins.
                if (comboBox76.SelectedIndex == 5)
                {
                    AIOEN1 = AIOEN1 | 0x01;
                }
            }
            
            // AIOEN lines are written only when at least one bit was set, and always after every
            // CTRL line. Example: PA0 and PA3 at index 1 give 0x01 | 0x08, written as AIOEN0  =
            // 0x09;.
            if (AIOEN0 != 0)
            {
                richTextBox1.Text += "   AIOEN0  = 0x" + Convert.ToString(AIOEN0, 16).PadLeft(2, '0') + ";\r\n";
            }

            if (AIOEN1 != 0)
            {
                richTextBox1.Text += "   AIOEN1  = 0x" + Convert.ToString(AIOEN1, 16).PadLeft(2, '0') + ";\r\n";
            }

            // The closing brace ends the function body begun above, whichever pins were skipped.
            richTextBox1.Text += "}\r\n";
            // richTextBox13 receives only the prototype matching the function written to
            // richTextBox1.
            richTextBox13.Text += "void Port_Init();\r\n";
        }

        #endregion


        #region 各个group 初始化程序

        /// <summary>
        /// Walks only the direct children of c: check boxes are unchecked and combo boxes lose
        /// their selection (index -1). Controls nested inside another container within c, and
        /// controls of other types, keep their state.
        /// </summary>
        private void ClearGroupBox(Control c) {
            foreach (Control t in c.Controls)
            {
                if (t is CheckBox)
                {
                    ((CheckBox)t).Checked = false;
                }
                if (t is ComboBox)
                {
                    ((ComboBox)t).SelectedIndex = -1;
                }
            }
        }
        /// <summary>
        /// Resets groupBox1, then puts comboBox1 back on its first entry so that PA0's bits 4 and 5
        /// still have a binary prefix to parse in button2_Click. Each handler below pairs one group
        /// box with one option combo in the same way.
        /// </summary>
        private void label6_DoubleClick(object sender, EventArgs e)
        {
            ClearGroupBox(groupBox1);
            comboBox1.SelectedIndex = 0;
            
        }

        /// <summary>
        /// groupBox2 goes with comboBox2, the option combo read for PA1.
        /// </summary>
        private void label11_DoubleClick(object sender, EventArgs e)
        {
            ClearGroupBox(groupBox2);
            comboBox2.SelectedIndex = 0;            
        }

        private void label14_DoubleClick(object sender, EventArgs e)
        {
            ClearGroupBox(groupBox3);
            comboBox3.SelectedIndex = 0;            

        }

        private void label17_DoubleClick(object sender, EventArgs e)
        {
            ClearGroupBox(groupBox4);
            comboBox4.SelectedIndex = 0;            
        }

        /// <summary>
        /// Group box numbers do not follow the combo order: groupBox8 goes with comboBox5 (PA4),
        /// and groupBox5 below with comboBox7 (PA6).
        /// </summary>
        private void label29_DoubleClick(object sender, EventArgs e)
        {
            ClearGroupBox(groupBox8);
            comboBox5.SelectedIndex = 0;            
        }

        private void label26_DoubleClick(object sender, EventArgs e)
        {
            ClearGroupBox(groupBox7);
            comboBox6.SelectedIndex = 0;            
        }

        private void label20_DoubleClick(object sender, EventArgs e)
        {
            ClearGroupBox(groupBox5);
            comboBox7.SelectedIndex = 0;            
        }

        private void label23_DoubleClick(object sender, EventArgs e)
        {
            ClearGroupBox(groupBox6);
            comboBox8.SelectedIndex = 0;            
        }

        /// <summary>
        /// groupBox16 goes with comboBox9, the option combo read for PB0.
        /// </summary>
        private void label53_DoubleClick(object sender, EventArgs e)
        {
            ClearGroupBox(groupBox16);
            comboBox9.SelectedIndex = 0;            
        }

        private void label50_DoubleClick(object sender, EventArgs e)
        {
            ClearGroupBox(groupBox15);
            comboBox10.SelectedIndex = 0;            
        }

        /// <summary>
        /// groupBox13 goes with comboBox11 (PB2) and groupBox14 below with comboBox12 (PB3).
        /// </summary>
        private void label44_DoubleClick(object sender, EventArgs e)
        {
            ClearGroupBox(groupBox13);
            comboBox11.SelectedIndex = 0;            
        }

        private void label47_DoubleClick(object sender, EventArgs e)
        {
            ClearGroupBox(groupBox14);
            comboBox12.SelectedIndex = 0;            
        }

        private void label41_DoubleClick(object sender, EventArgs e)
        {
            ClearGroupBox(groupBox12);
            comboBox13.SelectedIndex = 0;            
        }

        private void label38_DoubleClick(object sender, EventArgs e)
        {
            ClearGroupBox(groupBox11);
            comboBox14.SelectedIndex = 0;            
        }

        /// <summary>
        /// groupBox9 goes with comboBox15, the option combo read for PB6.
        /// </summary>
        private void label32_DoubleClick(object sender, EventArgs e)
        {
             ClearGroupBox(groupBox9);
             comboBox15.SelectedIndex = 0;              
        }

        private void label35_DoubleClick(object sender, EventArgs e)
        {
            ClearGroupBox(groupBox10);
            comboBox16.SelectedIndex = 0;             
        }

        /// <summary>
        /// groupBox17 goes with comboBox17, the option combo read for PC0.
        /// </summary>
        private void label56_DoubleClick(object sender, EventArgs e)
        {
            ClearGroupBox(groupBox17);
            comboBox17.SelectedIndex = 0;             
        }

        #endregion

        #region 复制按键
        /// <summary>
        /// Puts the text of richTextBox2 on the clipboard. With this overload the data is removed
        /// from the clipboard when the application exits.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(richTextBox2.Text);
        }

        /// <summary>
        /// Does the same for richTextBox4.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(richTextBox4.Text);
        }

        #endregion

    }
}
