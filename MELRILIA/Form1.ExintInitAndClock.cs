/*
 * Turns the form's checkbox and combo box settings into C source text for external-interrupt and
 * timer setup, computes a divided system clock for display, and copies generated text to the
 * clipboard. The external-interrupt handler first checks that every enabled pin has an edge chosen
 * and marks its label. It then rebuilds one function body in richTextBox10 and its prototype in
 * richTextBox9. The three timer helpers append a body to richTextBox12 and a prototype to
 * richTextBox11, and keep the reload strings they were given in fields. ExintFlag carries state
 * from one click of button21 to the next.
 */
using System;
using System.Windows.Forms;

namespace MELRILIA
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Works in two phases. First, each pin among PA0–PA7, PB0–PB7 and PC0 that is checked must
        /// also have at least one of its two edge boxes ticked; the method stops with a message at
        /// the first pin that fails. Only after all checks pass are both output boxes cleared and
        /// rebuilt. Because the check phase returns early, labels and combo boxes of pins checked
        /// before the failing one have already been changed, while the output boxes keep their
        /// previous text.
        /// </summary>
        private void button21_Click(object sender, EventArgs e)
        {
            // ExintFlag is set whenever a pin check below fails. The next click clears it and
            // runs the checks again, so a fixed pin is generated on that click.
            if (ExintFlag == false)
            {
                // Pin PA0 uses checkBox200 as its enable box and checkBox201 and checkBox202 as
                // its edge boxes. The generated lines treat checkBox201 as the rising edge
                // (EXINTPE) and checkBox202 as the falling edge (EXINTNE). Each later pin block
                // follows the same three-box pattern with the next checkbox numbers.
                if (checkBox200.Checked == true)
                {
                    // The non-short-circuit & evaluates both Checked properties, but the result
                    // matches &&: it is true only when neither edge box is ticked.
                    if ((checkBox201.Checked == false) & (checkBox202.Checked == false))
                    {
                        ExintFlag = true;
                        // The message asks the user to choose a trigger mode for PA0; it is shown
                        // before returning, so only the first failing pin is reported per click.
                        MessageBox.Show("请选择 PA0的触发方式");
                        return;
                    }
                    // The label's DoubleClick handler is called directly with null sender and null
                    // event arguments, so that handler must not depend on either parameter.
                    label6_DoubleClick(null, null);
                    label6.ForeColor = System.Drawing.Color.Red;
                    // Copies the selected index of comboBox100 into comboBox1 and resets
                    // comboBox60 to its first entry. An index of -1 is accepted and clears the
                    // selection, but an index beyond comboBox1's items, or an empty comboBox60,
                    // makes the SelectedIndex setter throw ArgumentOutOfRangeException.
                    comboBox1.SelectedIndex = comboBox100.SelectedIndex;
                    comboBox60.SelectedIndex = 0;
                }
                else
                {
                    // Setting an unchecked pin's label back to black keeps the red marking in step
                    // with the current checkboxes across repeated clicks.
                    label6.ForeColor = System.Drawing.Color.Black;
                }
                if (checkBox203.Checked == true)
                {
                    if ((checkBox204.Checked == false) & (checkBox205.Checked == false))
                    {
                        ExintFlag = true;
                        MessageBox.Show("请选择 PA1的触发方式");
                        return;
                    }
                    label11_DoubleClick(null, null);
                    label11.ForeColor = System.Drawing.Color.Red;
                    comboBox2.SelectedIndex = comboBox101.SelectedIndex;
                    comboBox61.SelectedIndex = 0;
                }
                else
                {
                    label11.ForeColor = System.Drawing.Color.Black;
                }
                if (checkBox206.Checked == true)
                {
                    if ((checkBox207.Checked == false) & (checkBox208.Checked == false))
                    {
                        ExintFlag = true;
                        MessageBox.Show("请选择 PA2的触发方式");
                        return;
                    }
                    label14_DoubleClick(null, null);
                    label14.ForeColor = System.Drawing.Color.Red;
                    comboBox3.SelectedIndex = comboBox102.SelectedIndex;
                    comboBox62.SelectedIndex = 0;
                }
                else
                {
                    label14.ForeColor = System.Drawing.Color.Black;
                }
                if (checkBox209.Checked == true)
                {
                    if ((checkBox210.Checked == false) & (checkBox211.Checked == false))
                    {
                        ExintFlag = true;
                        MessageBox.Show("请选择 PA3的触发方式");
                        return;
                    }
                    label17_DoubleClick(null, null);
                    label17.ForeColor = System.Drawing.Color.Red;
                    comboBox4.SelectedIndex = comboBox103.SelectedIndex;
                    comboBox63.SelectedIndex = 0;
                }
                else
                {
                    label17.ForeColor = System.Drawing.Color.Black;
                }
                if (checkBox212.Checked == true)
                {
                    if ((checkBox213.Checked == false) & (checkBox214.Checked == false))
                    {
                        ExintFlag = true;
                        MessageBox.Show("请选择 PA4的触发方式");
                        return;
                    }
                    label29_DoubleClick(null, null);
                    label29.ForeColor = System.Drawing.Color.Red;
                    comboBox5.SelectedIndex = comboBox104.SelectedIndex;
                    comboBox64.SelectedIndex = 0;
                }
                else
                {
                    label29.ForeColor = System.Drawing.Color.Black;
                }
                if (checkBox215.Checked == true)
                {
                    if ((checkBox216.Checked == false) & (checkBox217.Checked == false))
                    {
                        ExintFlag = true;
                        MessageBox.Show("请选择 PA5的触发方式");
                        return;
                    }
                    label26_DoubleClick(null, null);
                    label26.ForeColor = System.Drawing.Color.Red;
                    comboBox6.SelectedIndex = comboBox105.SelectedIndex;
                    comboBox65.SelectedIndex = 0;
                }
                else
                {
                    label26.ForeColor = System.Drawing.Color.Black;
                }
                if (checkBox218.Checked == true)
                {
                    if ((checkBox219.Checked == false) & (checkBox220.Checked == false))
                    {
                        ExintFlag = true;
                        MessageBox.Show("请选择 PA6的触发方式");
                        return;
                    }
                    label20_DoubleClick(null, null);
                    label20.ForeColor = System.Drawing.Color.Red;
                    comboBox7.SelectedIndex = comboBox106.SelectedIndex;
                    comboBox66.SelectedIndex = 0;
                }
                else
                {
                    label20.ForeColor = System.Drawing.Color.Black;
                }
                if (checkBox221.Checked == true)
                {
                    if ((checkBox222.Checked == false) & (checkBox223.Checked == false))
                    {
                        ExintFlag = true;
                        MessageBox.Show("请选择 PA7的触发方式");
                        return;
                    }
                    label23_DoubleClick(null, null);
                    label23.ForeColor = System.Drawing.Color.Red;
                    comboBox8.SelectedIndex = comboBox107.SelectedIndex;
                    comboBox67.SelectedIndex = 0;
                }
                else
                {
                    label23.ForeColor = System.Drawing.Color.Black;
                }

                // Port B pins PB0 to PB7 use checkBox224 to checkBox247, copy comboBox108–115 into
                // comboBox9–16, and reset comboBox68–75. Their label numbers are not in order:
                // label53, 50, 44, 47, 41, 38, 32, 35.
                if (checkBox224.Checked == true)
                {
                    if ((checkBox225.Checked == false) & (checkBox226.Checked == false))
                    {
                        ExintFlag = true;
                        MessageBox.Show("请选择 PB0的触发方式");
                        return;
                    }
                    label53_DoubleClick(null, null);
                    label53.ForeColor = System.Drawing.Color.Red;

                    comboBox9.SelectedIndex = comboBox108.SelectedIndex;
                    comboBox68.SelectedIndex = 0;
                }
                else
                {
                    label53.ForeColor = System.Drawing.Color.Black;
                }
                if (checkBox227.Checked == true)
                {
                    if ((checkBox228.Checked == false) & (checkBox229.Checked == false))
                    {
                        ExintFlag = true;
                        MessageBox.Show("请选择 PB1的触发方式");
                        return;
                    }
                    label50_DoubleClick(null, null);
                    label50.ForeColor = System.Drawing.Color.Red;
                    comboBox10.SelectedIndex = comboBox109.SelectedIndex;
                    comboBox69.SelectedIndex = 0;
                }
                else
                {
                    label50.ForeColor = System.Drawing.Color.Black;
                }
                if (checkBox230.Checked == true)
                {
                    if ((checkBox231.Checked == false) & (checkBox232.Checked == false))
                    {
                        ExintFlag = true;
                        MessageBox.Show("请选择 PB2的触发方式");
                        return;
                    }
                    label44_DoubleClick(null, null);
                    label44.ForeColor = System.Drawing.Color.Red;
                    comboBox11.SelectedIndex = comboBox110.SelectedIndex;
                    comboBox70.SelectedIndex = 0;
                }
                else
                {
                    label44.ForeColor = System.Drawing.Color.Black;
                }
                if (checkBox233.Checked == true)
                {
                    if ((checkBox234.Checked == false) & (checkBox235.Checked == false))
                    {
                        ExintFlag = true;
                        MessageBox.Show("请选择 PB3的触发方式");
                        return;
                    }
                    label47_DoubleClick(null, null);
                    label47.ForeColor = System.Drawing.Color.Red;
                    comboBox12.SelectedIndex = comboBox111.SelectedIndex;
                    comboBox71.SelectedIndex = 0;
                }
                else
                {
                    label47.ForeColor = System.Drawing.Color.Black;
                }
                if (checkBox236.Checked == true)
                {
                    if ((checkBox237.Checked == false) & (checkBox238.Checked == false))
                    {
                        ExintFlag = true;
                        MessageBox.Show("请选择 PB4的触发方式");
                        return;
                    }
                    label41_DoubleClick(null, null);
                    label41.ForeColor = System.Drawing.Color.Red;
                    comboBox13.SelectedIndex = comboBox112.SelectedIndex;
                    comboBox72.SelectedIndex = 0;
                }
                else
                {
                    label41.ForeColor = System.Drawing.Color.Black;
                }
                if (checkBox239.Checked == true)
                {
                    if ((checkBox240.Checked == false) & (checkBox241.Checked == false))
                    {
                        ExintFlag = true;
                        MessageBox.Show("请选择 PB5的触发方式");
                        return;
                    }
                    label38_DoubleClick(null, null);
                    label38.ForeColor = System.Drawing.Color.Red;
                    comboBox14.SelectedIndex = comboBox113.SelectedIndex;
                    comboBox73.SelectedIndex = 0;
                }
                else
                {
                    label38.ForeColor = System.Drawing.Color.Black;
                }
                if (checkBox242.Checked == true)
                {
                    if ((checkBox243.Checked == false) & (checkBox244.Checked == false))
                    {
                        ExintFlag = true;
                        MessageBox.Show("请选择 PB6的触发方式");
                        return;
                    }
                    label32_DoubleClick(null, null);
                    label32.ForeColor = System.Drawing.Color.Red;
                    comboBox15.SelectedIndex = comboBox114.SelectedIndex;
                    comboBox74.SelectedIndex = 0;
                }
                else
                {
                    label32.ForeColor = System.Drawing.Color.Black;
                }
                if (checkBox245.Checked == true)
                {
                    if ((checkBox246.Checked == false) & (checkBox247.Checked == false))
                    {
                        ExintFlag = true;
                        MessageBox.Show("请选择 PB7的触发方式");
                        return;
                    }
                    label35_DoubleClick(null, null);
                    label35.ForeColor = System.Drawing.Color.Red;
                    comboBox16.SelectedIndex = comboBox115.SelectedIndex;
                    comboBox75.SelectedIndex = 0;
                }
                else
                {
                    label35.ForeColor = System.Drawing.Color.Black;
                }
                // PC0 is the only pin outside ports A and B. It follows the same pattern with
                // checkBox248–250, label56, comboBox116 copied into comboBox17, and comboBox76
                // reset.
                if (checkBox248.Checked == true)
                {
                    if ((checkBox249.Checked == false) & (checkBox250.Checked == false))
                    {
                        ExintFlag = true;
                        MessageBox.Show("请选择 PC0的触发方式");
                        return;
                    }
                    label56_DoubleClick(null, null);
                    label56.ForeColor = System.Drawing.Color.Red;
                    comboBox17.SelectedIndex = comboBox116.SelectedIndex;
                    comboBox76.SelectedIndex = 0;
                }
                else
                {
                    label56.ForeColor = System.Drawing.Color.Black;
                }
                // The boxes are cleared only after every check has passed, so a failed validation
                // never leaves a partly built function in them.
                richTextBox9.Text = "";
                richTextBox10.Text = "";
                // StandHead runs on the freshly emptied box before the signature is appended, so
                // whatever it writes into richTextBox10 comes before the function.
                StandHead(richTextBox10, "Exint_Init", "外部中断GPIO管脚选择");
                richTextBox10.Text += "void Exint_Init()\r\n";
                richTextBox10.Text += "{\r\n";
                // The generated body selects SFR page 0x02 and assigns zero to all five interrupt
                // registers, so each later |= line builds its register up from a known zero.
                richTextBox10.Text += "      SFRPAGE=0x02;\r\n";
                richTextBox10.Text += "      EXINTPE=0;\r\n";
                richTextBox10.Text += "      EXINTNE=0;\r\n";
                richTextBox10.Text += "      EXINTEN=0;\r\n";
                richTextBox10.Text += "      EXINTSEL0=0;\r\n";
                richTextBox10.Text += "      EXINTSEL1=0;\r\n";
                // Lines are emitted in the same pin order as the checks. For an enabled pin, a
                // ticked first edge box ORs the pin's bit into EXINTPE, a ticked second box ORs it
                // into EXINTNE, and the bit always goes into EXINTEN.
                if (checkBox200.Checked == true)
                {
                    if (checkBox201.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTPE |= 1 << 0;  //PA0上升沿中断使能\r\n";
                    }
                    if (checkBox202.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTNE |= 1 << 0;  //PA0下降沿中断使能\r\n";
                    }

                    // The enable line is written whether one or both edges are ticked. The check
                    // phase guarantees that at least one edge line comes before it.
                    richTextBox10.Text += "      EXINTEN |= 1 << 0; //PA0中断使能\r\n";
                }
                if (checkBox203.Checked == true)
                {
                    if (checkBox204.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTPE |= 1 << 1; //PA1上升沿中断使能\r\n";
                    }
                    if (checkBox205.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTNE |= 1 << 1; //PA1下降沿中断使能\r\n";
                    }
                    richTextBox10.Text += "      EXINTEN |= 1 << 1; //PA1中断使能\r\n";
                }
                if (checkBox206.Checked == true)
                {
                    if (checkBox207.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTPE |= 1 << 2; //PA2上升沿中断使能\r\n";
                    }
                    if (checkBox208.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTNE |= 1 << 2; //PA2下降沿中断使能\r\n";
                    }
                    richTextBox10.Text += "      EXINTEN |= 1 << 2; //PA2中断使能\r\n";
                }
                // Worked case: with PA3 enabled and both edge boxes ticked, three lines each set
                // bit 3 (1 << 3 = 0x08), in EXINTPE, EXINTNE and EXINTEN in that order.
                if (checkBox209.Checked == true)
                {
                    if (checkBox210.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTPE |= 1 << 3; //PA3上升沿中断使能\r\n";
                    }
                    if (checkBox211.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTNE |= 1 << 3; //PA3下降沿中断使能\r\n";
                    }
                    richTextBox10.Text += "      EXINTEN |= 1 << 3; //PA3中断使能\r\n";
                }
                if (checkBox212.Checked == true)
                {
                    if (checkBox213.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTPE |= 1 << 4; //PA4上升沿中断使能\r\n";
                    }
                    if (checkBox214.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTNE |= 1 << 4; //PA4下降沿中断使能\r\n";
                    }
                    richTextBox10.Text += "      EXINTEN |= 1 << 4; //PA4中断使能\r\n";
                }
                if (checkBox215.Checked == true)
                {
                    if (checkBox216.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTPE |= 1 << 5; //PA5上升沿中断使能\r\n";
                    }
                    if (checkBox217.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTNE |= 1 << 5; //PA5下降沿中断使能\r\n";
                    }
                    richTextBox10.Text += "      EXINTEN |= 1 << 5; //PA5中断使能\r\n";
                }
                if (checkBox218.Checked == true)
                {
                    if (checkBox219.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTPE |= 1 << 6; //PA6上升沿中断使能\r\n";
                    }
                    if (checkBox220.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTNE |= 1 << 6; //PA6下降沿中断使能\r\n";
                    }
                    richTextBox10.Text += "      EXINTEN |= 1 << 6; //PA6中断使能\r\n";
                }
                // PA7 ends port A at bit 7, where 1 << 7 evaluates to 0x80 in the generated C.
                if (checkBox221.Checked == true)
                {
                    if (checkBox222.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTPE |= 1 << 7; //PA7上升沿中断使能\r\n";
                    }
                    if (checkBox223.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTNE |= 1 << 7; //PA7下降沿中断使能\r\n";
                    }
                    richTextBox10.Text += "      EXINTEN |= 1 << 7; //PA7中断使能\r\n";
                }
                // PB pins reuse bits 0–7 of the same three edge and enable registers as the PA
                // pins. They also set bit n of EXINTSEL0, which the generated comment describes as
                // picking PBn over PAn. When PAn and PBn are both ticked, both blocks OR into the
                // same bit n, so their edge lines combine in one register bit.
                if (checkBox224.Checked == true)
                {
                    if (checkBox225.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTPE |= 1 << 0; //PB0上升沿中断使能\r\n";
                    }
                    if (checkBox226.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTNE |= 1 << 0; //PB0下降沿中断使能\r\n";
                    }
                    richTextBox10.Text += "      EXINTEN |= 1 << 0; //PB0中断使能\r\n";
                    // The EXINTSEL0 line sits inside the PB0 block after the enable line, so it
                    // appears only when PB0 is ticked and never for PA0 alone.
                    richTextBox10.Text += "      EXINTSEL0 |= 1 << 0; //PA0,PB0 选择PB0\r\n";
                }
                if (checkBox227.Checked == true)
                {
                    if (checkBox228.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTPE |= 1 << 1; //PB1上升沿中断使能\r\n";
                    }
                    if (checkBox229.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTNE |= 1 << 1; //PB1下降沿中断使能\r\n";
                    }
                    richTextBox10.Text += "      EXINTEN |= 1 << 1; //PB1中断使能\r\n";
                    richTextBox10.Text += "      EXINTSEL0 |= 1 << 1; //PA1,PB1 选择PB1\r\n";
                }
                if (checkBox230.Checked == true)
                {
                    if (checkBox231.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTPE |= 1 << 2; //PB2上升沿中断使能\r\n";
                    }
                    if (checkBox232.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTNE |= 1 << 2; //PB2下降沿中断使能\r\n";
                    }
                    richTextBox10.Text += "      EXINTEN |= 1 << 2; //PB2中断使能\r\n";
                    richTextBox10.Text += "      EXINTSEL0 |= 1 << 2; //PA2,PB2 选择PB2\r\n";
                }
                if (checkBox233.Checked == true)
                {
                    if (checkBox234.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTPE |= 1 << 3; //PB3上升沿中断使能\r\n";
                    }
                    if (checkBox235.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTNE |= 1 << 3; //PB3下降沿中断使能\r\n";
                    }
                    richTextBox10.Text += "      EXINTEN |= 1 << 3; //PB3中断使能\r\n";
                    richTextBox10.Text += "      EXINTSEL0 |= 1 << 3; //PA3,PB3 选择PB3\r\n";
                }
                if (checkBox236.Checked == true)
                {
                    if (checkBox237.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTPE |= 1 << 4; //PB4上升沿中断使能\r\n";
                    }
                    if (checkBox238.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTNE |= 1 << 4; //PB4下降沿中断使能\r\n";
                    }
                    richTextBox10.Text += "      EXINTEN |= 1 << 4; //PB4中断使能\r\n";
                    richTextBox10.Text += "      EXINTSEL0 |= 1 << 4;//PA4,PB4 选择PB4\r\n";
                }
                if (checkBox239.Checked == true)
                {
                    if (checkBox240.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTPE |= 1 << 5; //PB5上升沿中断使能\r\n";
                    }
                    if (checkBox241.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTNE |= 1 << 5; //PB5下降沿中断使能\r\n";
                    }
                    richTextBox10.Text += "      EXINTEN |= 1 << 5; //PB5中断使能\r\n";
                    richTextBox10.Text += "      EXINTSEL0 |= 1 << 5; //PA5,PB5 选择PB5\r\n";
                }
                if (checkBox242.Checked == true)
                {
                    if (checkBox243.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTPE |= 1 << 6; //PB6上升沿中断使能\r\n";
                    }
                    if (checkBox244.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTNE |= 1 << 6; //PB6下降沿中断使能\r\n";
                    }
                    richTextBox10.Text += "      EXINTEN |= 1 << 6; //PB6中断使能\r\n";
                    richTextBox10.Text += "      EXINTSEL0 |= 1 << 6; //PA6,PB6 选择PB6\r\n";
                }
                if (checkBox245.Checked == true)
                {
                    if (checkBox246.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTPE |= 1 << 7; //PB7上升沿中断使能\r\n";
                    }
                    if (checkBox247.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTNE |= 1 << 7; //PB7下降沿中断使能\r\n";
                    }
                    richTextBox10.Text += "      EXINTEN |= 1 << 7; //PB7中断使能\r\n";
                    richTextBox10.Text += "      EXINTSEL0 |= 1 << 7; //PA7,PB7 选择PB7\r\n";
                }
                // PC0 also uses bit 0 of the edge and enable registers, but it sets bit 0 of
                // EXINTSEL1 instead of EXINTSEL0. The generated comment lists PA0, PB0 and PC0 as
                // the three candidates for that bit.
                if (checkBox248.Checked == true)
                {
                    if (checkBox249.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTPE |= 1 << 0; //PC0上升沿中断使能\r\n";
                    }
                    if (checkBox250.Checked == true)
                    {
                        richTextBox10.Text += "      EXINTNE |= 1 << 0; //PC0下降沿中断使能\r\n";
                    }
                    richTextBox10.Text += "      EXINTEN |= 1 << 0; //PC0中断使能\r\n";
                    richTextBox10.Text += "      EXINTSEL1 |= 1 << 0; //PA0,PB0,PC0  选择PC0\r\n";
                }
                // The closing brace ends the function body. richTextBox9 receives only the
                // matching prototype line, which button10 copies out.
                richTextBox10.Text += "}\r\n";
                richTextBox9.Text += "void Exint_Init();\r\n";
            }
            else
            {
                // The recursive call passes the same sender and arguments and runs with the flag
                // false, so it goes straight to the checks. Each click therefore produces at most
                // one nested call.
                ExintFlag = false;
                button21_Click(sender, e);
            }
        }

        /// <summary>
        /// Puts the generated interrupt function from richTextBox10 on the clipboard. SetDataObject
        /// with a single argument does not keep the data on the clipboard after the application
        /// exits.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {

            Clipboard.SetDataObject(richTextBox10.Text);
        }

        /// <summary>
        /// Copies the prototype list from richTextBox9, the declaration that matches the body
        /// button11 copies.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(richTextBox9.Text);
        }
        /// <summary>
        /// Appends a Timer0 setup function to richTextBox12 and its prototype to richTextBox11
        /// without clearing either box, so earlier output stays unless the caller removes it. 分频系数
        /// picks the TPSC line: 1, 8, 64 and 256 map to 0x00, 0x01, 0x02 and 0x03. Any other value
        /// writes no OR line and leaves TPSC at the zero just assigned. low and high are pasted
        /// after a literal 0x, so they must be bare hex digits: low "3C" and high "F0" give TL0 =
        /// 0x3C and TH0 = 0xF0.
        /// </summary>
        private void ADDTimer0Init(int 分频系数, string low, string high)
        {
            StandHead(richTextBox12, "Timer0_Init", "TIMER0初始化");
            richTextBox12.Text += "void Timer0_Init()\r\n";
            richTextBox12.Text += "{\r\n";
            richTextBox12.Text += "      SFRPAGE    =   0x00;\r\n";
            // TPSC is assigned zero before the prescaler OR, so this function's output discards
            // any TPSC bits set earlier in the generated program.
            richTextBox12.Text += "      TPSC          =   0x00;\r\n";
            switch (分频系数)
            {
                case 1: richTextBox12.Text += "      TPSC          |=  0x00; // 1分频\r\n"; break;
                case 8: richTextBox12.Text += "      TPSC          |=  0x01; // 8分频\r\n"; break;
                case 64: richTextBox12.Text += "      TPSC          |=  0x02; // 64分频\r\n"; break;
                case 256: richTextBox12.Text += "      TPSC         |=  0x03; // 256分频\r\n"; break;
            }
            // TMOD is assigned 0x01 outright rather than ORed, which replaces every other bit of
            // that register in the generated code.
            richTextBox12.Text += "      TMOD         =   0x01;// 16BIT控制\r\n";
            richTextBox12.Text += "      TL0             =   0x" + low + ";// 低8位\r\n";
            richTextBox12.Text += "      TH0            =   0x" + high + ";// 高8位\r\n";
            richTextBox12.Text += "      TR0            =   0x01;// 启动TIMER0\r\n";
            // The same unprefixed strings used in the output are stored in Timer0Low and
            // Timer0High after the body has been written; their content is not checked here.
            Timer0Low = low;
            Timer0High = high;
            // Two blank lines follow the body here, whereas the Timer1 and Timer2 helpers put them
            // after the prototype instead.
            richTextBox12.Text += "}\r\n\r\n\r\n";
            richTextBox11.Text += "void Timer0_Init();\r\n";
        }
        /// <summary>
        /// Builds the Timer1 function the same way as the Timer0 helper, but writes its prescaler
        /// into the upper nibble of the shared TPSC: 8, 64 and 256 give 0x10, 0x20 and 0x30.
        /// textBox2 decides whether TPSC and TMOD are reset. Empty text produces plain assignments.
        /// Any text makes the function only OR in its own bits and leave other bits of those
        /// registers as they were.
        /// </summary>
        private void ADDTimer1Init(int 分频系数, string low, string high)
        {
            StandHead(richTextBox12, "Timer1_Init", "TIMER1初始化");
            richTextBox12.Text += "void Timer1_Init()\r\n";
            richTextBox12.Text += "{\r\n";
            richTextBox12.Text += "      SFRPAGE    =   0x00;\r\n";
            // String.IsNullOrEmpty counts whitespace as text, so a textBox2 holding only spaces
            // also selects the OR-only form.
            if (String.IsNullOrEmpty(textBox2.Text))
            {
                richTextBox12.Text += "      TPSC          =   0x00;\r\n";
            }
            switch (分频系数)
            {
                case 1: richTextBox12.Text += "      TPSC          |=  0x00; // 1分频\r\n"; break;
                case 8: richTextBox12.Text += "      TPSC          |=  0x10; // 8分频\r\n"; break;
                case 64: richTextBox12.Text += "      TPSC          |=  0x20; // 64分频\r\n"; break;
                case 256: richTextBox12.Text += "      TPSC          |=  0x30; // 256分频\r\n"; break;
            }
            if (String.IsNullOrEmpty(textBox2.Text))
            {
                // Assigning 0x10 sets Timer1's mode bits and clears the rest of TMOD. The |= form
                // in the else branch keeps other bits: for example, if the Timer0 function's 0x01
                // runs first, TMOD ends as 0x11.
                richTextBox12.Text += "      TMOD         =   0x10;// 16BIT控制\r\n";
            }
            else
            {
                richTextBox12.Text += "      TMOD         |=   0x10;// 16BIT控制\r\n";
            }
            // As with Timer0, low and high need bare hex digits; an empty string leaves a lone 0x
            // in the generated C.
            richTextBox12.Text += "      TL1            =   0x" + low + ";// 低8位\r\n";
            richTextBox12.Text += "      TH1           =   0x" + high + ";// 高8位\r\n";
            richTextBox12.Text += "      TR1           =   0x01;// 启动TIMER1\r\n";
            richTextBox12.Text += "}\r\n";
            Timer1Low = low;
            Timer1High = high;
            // Here the two blank lines follow the prototype in richTextBox11, not the body in
            // richTextBox12.
            richTextBox11.Text += "void Timer1_Init();\r\n\r\n\r\n";
        }
        /// <summary>
        /// Uses Timer2's own registers T2PSC and T2CON, so both are assigned outright with no
        /// dependence on textBox2. 分频系数 maps 1, 8, 64 and 256 to 0x00 through 0x03 in T2PSC; other
        /// values emit no OR line.
        /// </summary>
        private void ADDTimer2Init(int 分频系数, string low, string high)
        {
            StandHead(richTextBox12, "Timer2_Init", "TIMER2初始化");
            richTextBox12.Text += "void Timer2_Init()\r\n";
            richTextBox12.Text += "{\r\n";
            richTextBox12.Text += "      SFRPAGE    =   0x00;\r\n";
            richTextBox12.Text += "      T2PSC        =   0x00;\r\n";
            switch (分频系数)
            {
                case 1: richTextBox12.Text += "      T2PSC        |=  0x00; // 1分频\r\n"; break;
                case 8: richTextBox12.Text += "      T2PSC        |=  0x01; // 8分频\r\n"; break;
                case 64: richTextBox12.Text += "      T2PSC        |=  0x02; // 64分频\r\n"; break;
                case 256: richTextBox12.Text += "      T2PSC        |=  0x03; // 256分频\r\n"; break;
            }
            richTextBox12.Text += "      T2CON        =   0x01;// 16BIT控制\r\n";
            richTextBox12.Text += "      TL2            =   0x" + low + ";// 低8位\r\n";
            richTextBox12.Text += "      TH2            =   0x" + high + ";// 高8位\r\n";
            // The start step is emitted as the name TIMER2_CNT_START rather than a register write,
            // so the generated code compiles only where that name is defined.
            richTextBox12.Text += "      TIMER2_CNT_START;// 启动TIMER2\r\n";
            richTextBox12.Text += "}\r\n";
            Timer2Low = low;
            Timer2High = high;
            richTextBox11.Text += "void Timer2_Init();\r\n\r\n\r\n";
        }
        /// <summary>
        /// Computes the system clock shown in label99 from the clock source chosen in comboBox35
        /// and the divider chosen in comboBox40. Example: source code 00 with divider index 3 gives
        /// 24.576 / 8 = 3.072, and the "0.000" format displays it as 3.072.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            // The source code is the text before the first full-width colon, then before the first
            // slash. An entry with neither character yields its whole text, and Split always
            // returns at least one element, so [0] cannot fail. Only 00, 10 and 11 set a
            // frequency; any other code leaves 系统频率 at 0, which shows as 0.000 when a valid
            // divider is selected.
            string clockSourceCode = comboBox35.Text.Split('：')[0].Split('/')[0];
            double 系统频率 = 0;
            if (clockSourceCode == "00")
            {
                系统频率 = 24.576;
            }
            else if (clockSourceCode == "10")
            {
                try
                {
                    系统频率 = Convert.ToDouble(textBox5.Text);
                }
                catch
                {
                    MessageBox.Show("请输入外部晶振频率");
                    textBox5.Focus();
                    return;
                }
            }
            else if (clockSourceCode == "11")
            {
                系统频率 = 32.768;
            }
            double 系统分频 = 0;
            // Index 5 is handled before the switch, but the mapping is still doubling: index i
            // gives 2 to the power i, from 1 at index 0 to 32 at index 5.
            if (comboBox40.SelectedIndex == 5)
            {
                系统分频 = 32;
            }
            else
            {
                switch (comboBox40.SelectedIndex)
                {
                    case 0: 系统分频 = 1; break;
                    case 1: 系统分频 = 2; break;
                    case 2: 系统分频 = 4; break;
                    case 3: 系统分频 = 8; break;
                    case 4: 系统分频 = 16; break;
                }
            }
            // With no selection (SelectedIndex -1) or an index above 5, the divider stays 0. The
            // double division then gives positive infinity, or NaN when the frequency is also 0,
            // and that text is what the label shows.
            系统频率 = 系统频率 / 系统分频;
            label99.Text = 系统频率.ToString("0.000");
        }

        /// <summary>
        /// Copies the timer function bodies gathered in richTextBox12, including any appended by
        /// earlier helper calls that were never cleared.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {

            Clipboard.SetDataObject(richTextBox12.Text);
        }

        /// <summary>
        /// Copies the timer prototypes from richTextBox11, which match the bodies button13 copies.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {

            Clipboard.SetDataObject(richTextBox11.Text);
        }

        /// <summary>
        /// Returns to the first tab of tabControl1 and changes nothing else on the form.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 0;
        }
    }


}
