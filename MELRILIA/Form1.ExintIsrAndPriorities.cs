/*
 * Turns the external interrupt choices made in the form into C source text for an EXINT_Init
 * function, and keeps several combo boxes and buttons enabled only while their check boxes are
 * ticked. The generator first asks GPIO合法性判断 for approval. It then appends a banner from
 * StandHead, a register-clearing preamble, one block of register lines for each pin combo box that
 * names an edge, and the closing brace. While it runs it rebuilds the bitmask field 外部中断管脚 from
 * zero, one bit per interrupt channel in use. The two copy buttons put the text of two other rich
 * text boxes on the clipboard. The CheckedChanged handlers clear a combo box's selection whenever
 * that box becomes disabled.
 */
using System;
using System.Windows.Forms;

namespace MELRILIA
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Copies the current text of richTextBox6 to the clipboard, so this button is tied to that
        /// one output box.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(richTextBox6.Text);
        }


        /// <summary>
        /// Same as button7_Click but for richTextBox5; each copy button reads only its own box and
        /// changes nothing in the form.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(richTextBox5.Text);
        }


        /// <summary>
        /// Appends a fixed comment banner to r and never clears it, so callers emit it right before
        /// the function it describes. Inputs, outputs and return value are always written as null,
        /// and the history fields are left blank.
        /// </summary>
        private void StandHead(RichTextBox r, string functionName, string description)
        {
            // Each statement reads r.Text, concatenates one line and assigns the result back, so
            // the banner lands after any text the box already holds and grows it one line at a
            // time.
            r.Text += "/*****************************************************************************\r\n";
            // functionName and description are inserted verbatim between fixed labels; a null
            // argument concatenates as an empty string in C#, so the label line is still written.
            r.Text = r.Text + "函 数 名  \t       : " + functionName + "\r\n";
            r.Text = r.Text + "功能描述  \t: " + description + "\r\n";
            // These three rows are fixed text and do not depend on the signature of the function
            // being described, so EXINT_Init below is also reported with null parameters and
            // return value.
            r.Text += "输入参数  \t: null\r\n";
            r.Text += "输出参数  \t: null\r\n";
            r.Text += "返 回 值 \t\t: null\r\n";
            r.Text += "\r\n";
            r.Text += "\r\n";
            // The history rows are written with empty values, leaving them for the reader of the
            // generated source to fill in.
            r.Text += "修改历史      :\r\n";
            r.Text += "1.日    期   \t       :\r\n";
            r.Text += "2.作    者   \t       :\r\n";
            r.Text += "3.修改内容   : \r\n";
            r.Text += "*****************************************************************************/\r\n";
        }

        /// <summary>
        /// Builds the EXINT_Init C function in richTextBox14 from the edge chosen in each pin combo
        /// box. As the emitted comments show, comboBox60 to comboBox67 stand for PA0 to PA7,
        /// comboBox68 to comboBox75 for PB0 to PB7, and comboBox76 for PC0. It appends and never
        /// clears richTextBox14, so the caller decides whether the box is emptied first. Pin n of
        /// any port drives channel bit n, so PA n, PB n and (for n = 0) PC0 share bits.
        /// </summary>
        private void 外部中断()
        {
            // found is reused for every test, and each assignment overwrites it before it is read,
            // so no result carries over from one pin to the next.
            bool found;
            // If the pin validity check fails, the method returns before writing anything and
            // before resetting 外部中断管脚, so both the box and the field keep their previous contents.
            if (!GPIO合法性判断())
            {
                return;
            }
            // The banner is written first so that it sits directly above the function signature
            // that follows.
            StandHead(richTextBox14, "EXINT_Init", "外部中断管脚初始化");
            richTextBox14.Text += "void EXINT_Init()\r\n";
            richTextBox14.Text += "{\r\n";
            // The preamble writes SFRPAGE first, then 0x00 to all five EXINT registers. Every
            // per-pin line below only ORs bits into a value known to be zero inside the generated
            // function.
            richTextBox14.Text += "      SFRPAGE = 0x02;\r\n";
            richTextBox14.Text += "      EXINTPE   = 0x00;    \r\n";
            richTextBox14.Text += "      EXINTNE   = 0x00;    \r\n";
            richTextBox14.Text += "      EXINTSEL0 = 0x00;    \r\n";
            richTextBox14.Text += "      EXINTSEL1 = 0x00;    \r\n";
            richTextBox14.Text += "      EXINTEN   = 0x00;    \r\n";
            // The mask is rebuilt from zero on each successful run, and each pin block ORs in 1<<n
            // for its channel n. Afterwards bit n is set exactly when PA n, PB n or (for n = 0)
            // PC0 has an edge chosen. Example: PA0 rising plus PB3 falling gives 1 | 8 = 9.
            外部中断管脚 = 0;
            // IndexOf(...) > 0 accepts the marker only when at least one character comes before
            // it. A text that starts with the marker, lacks it or is empty (IndexOf returns -1)
            // counts as no choice. Because of the leading space, " 上升,下降沿" contains neither " 上升沿"
            // nor " 下降沿". The rising, falling, both order therefore matters only if one text holds
            // several markers.
            found = comboBox60.Text.IndexOf(" 上升沿", 0) > 0;
            if (found)
            {
                // Rising edge sets bit n in EXINTPE only, falling sets it in EXINTNE only, and
                // both edges set it in both registers; EXINTEN bit n is set in all three cases.
                richTextBox14.Text += "      EXINTPE   |= 1<<0;    //PA0 上升沿中断\r\n";
                // For a PA pin the emitted select line ORs in 0<<n, which leaves the bit at the 0
                // written by the preamble, so choosing the A pin rests on that earlier clear.
                richTextBox14.Text += "      EXINTSEL0 |= 0<<0;    //PA0,PB0选择PA0\r\n";
                richTextBox14.Text += "      EXINTEN   |= 1<<0;    //允许EXINT0中断\r\n";
                // Channel 0 maps to mask value 1; this OR runs only inside a branch that emitted
                // code, so the mask never claims a pin that produced no lines.
                外部中断管脚 |= 1;
            }
            else
            {
                // Reached only when the rising marker is absent, so a pin gets at most one of its
                // three blocks of lines.
                found = comboBox60.Text.IndexOf(" 下降沿", 0) > 0;
                if (found)
                {
                    richTextBox14.Text += "      EXINTNE   |= 1<<0;    //PA0 下降沿中断\r\n";
                    richTextBox14.Text += "      EXINTSEL0 |= 0<<0;    //PA0,PB0选择PA0\r\n";
                    richTextBox14.Text += "      EXINTEN   |= 1<<0;    //允许EXINT0中断\r\n";
                    外部中断管脚 |= 1;
                }
                else
                {
                    // If none of the three markers is present, the pin emits nothing and leaves
                    // its mask bit as it was.
                    found = comboBox60.Text.IndexOf(" 上升,下降沿", 0) > 0;
                    if (found)
                    {
                        richTextBox14.Text += "      EXINTPE   |= 1<<0;    //PA0 上升沿中断\r\n";
                        richTextBox14.Text += "      EXINTNE   |= 1<<0;    //PA0 下降沿中断\r\n";
                        richTextBox14.Text += "      EXINTSEL0 |= 0<<0;    //PA0,PB0选择PA0\r\n";
                        richTextBox14.Text += "      EXINTEN   |= 1<<0;    //允许EXINT0中断\r\n";
                        外部中断管脚 |= 1;
                    }
                }
            }
            // Channel 1 repeats the channel 0 pattern with shift 1 and mask value 2; the blocks
            // that follow for channels 2 to 7 use masks 4, 8, 16, 32, 64 and 128, each equal to
            // 1<<n.
            found = comboBox61.Text.IndexOf(" 上升沿", 0) > 0;
            if (found)
            {
                richTextBox14.Text += "      EXINTPE   |= 1<<1;    //PA1 上升沿中断\r\n";
                richTextBox14.Text += "      EXINTSEL0 |= 0<<1;    //PA1,PB1选择PA1\r\n";
                richTextBox14.Text += "      EXINTEN   |= 1<<1;    //允许EXINT1中断\r\n";
                外部中断管脚 |= 2;
            }
            else
            {
                found = comboBox61.Text.IndexOf(" 下降沿", 0) > 0;
                if (found)
                {
                    richTextBox14.Text += "      EXINTNE   |= 1<<1;    //PA1 下降沿中断\r\n";
                    richTextBox14.Text += "      EXINTSEL0 |= 0<<1;    //PA1,PB1选择PA1\r\n";
                    richTextBox14.Text += "      EXINTEN   |= 1<<1;    //允许EXINT0中断\r\n";
                    外部中断管脚 |= 2;
                }
                else
                {
                    found = comboBox61.Text.IndexOf(" 上升,下降沿", 0) > 0;
                    if (found)
                    {
                        richTextBox14.Text += "      EXINTPE   |= 1<<1;    //PA1 上升沿中断\r\n";
                        richTextBox14.Text += "      EXINTNE   |= 1<<1;    //PA1 下降沿中断\r\n";
                        richTextBox14.Text += "      EXINTSEL0 |= 0<<1;    //PA1,PB1选择PA1\r\n";
                        richTextBox14.Text += "      EXINTEN   |= 1<<1;    //允许EXINT1中断\r\n";
                        外部中断管脚 |= 2;
                    }
                }
            }
            // PA2 uses shift 2 in all three registers and mask value 4.
            found = comboBox62.Text.IndexOf(" 上升沿", 0) > 0;
            if (found)
            {
                richTextBox14.Text += "      EXINTPE   |= 1<<2;    //PA2 上升沿中断\r\n";
                richTextBox14.Text += "      EXINTSEL0 |= 0<<2;    //PA2,PB2选择PA2\r\n";
                richTextBox14.Text += "      EXINTEN   |= 1<<2;    //允许EXINT1中断\r\n";
                外部中断管脚 |= 4;
            }
            else
            {
                found = comboBox62.Text.IndexOf(" 下降沿", 0) > 0;
                if (found)
                {
                    richTextBox14.Text += "      EXINTNE   |= 1<<2;    //PA2 下降沿中断\r\n";
                    richTextBox14.Text += "      EXINTSEL0 |= 0<<2;    //PA2,PB2选择PA2\r\n";
                    richTextBox14.Text += "      EXINTEN   |= 1<<2;    //允许EXINT0中断\r\n";
                    外部中断管脚 |= 4;
                }
                else
                {
                    found = comboBox62.Text.IndexOf(" 上升,下降沿", 0) > 0;
                    if (found)
                    {
                        richTextBox14.Text += "      EXINTPE   |= 1<<2;    //PA2 上升沿中断\r\n";
                        richTextBox14.Text += "      EXINTNE   |= 1<<2;    //PA2 下降沿中断\r\n";
                        richTextBox14.Text += "      EXINTSEL0 |= 0<<2;    //PA2,PB2选择PA2\r\n";
                        richTextBox14.Text += "      EXINTEN   |= 1<<2;    //允许EXINT1中断\r\n";
                        外部中断管脚 |= 4;
                    }
                }
            }
            // PA3 uses shift 3 and mask value 8; for example, a falling edge here emits EXINTNE |=
            // 1<<3 and EXINTEN |= 1<<3.
            found = comboBox63.Text.IndexOf(" 上升沿", 0) > 0;
            if (found)
            {
                richTextBox14.Text += "      EXINTPE   |= 1<<3;    //PA3 上升沿中断\r\n";
                richTextBox14.Text += "      EXINTSEL0 |= 0<<3;    //PA3,PB3选择PA3\r\n";
                richTextBox14.Text += "      EXINTEN   |= 1<<3;    //允许EXINT1中断\r\n";
                外部中断管脚 |= 8;
            }
            else
            {
                found = comboBox63.Text.IndexOf(" 下降沿", 0) > 0;
                if (found)
                {
                    richTextBox14.Text += "      EXINTNE   |= 1<<3;    //PA3 下降沿中断\r\n";
                    richTextBox14.Text += "      EXINTSEL0 |= 0<<3;    //PA3,PB3选择PA3\r\n";
                    richTextBox14.Text += "      EXINTEN   |= 1<<3;    //允许EXINT0中断\r\n";
                    外部中断管脚 |= 8;
                }
                else
                {
                    found = comboBox63.Text.IndexOf(" 上升,下降沿", 0) > 0;
                    if (found)
                    {
                        richTextBox14.Text += "      EXINTPE   |= 1<<3;    //PA3 上升沿中断\r\n";
                        richTextBox14.Text += "      EXINTNE   |= 1<<3;    //PA3 下降沿中断\r\n";
                        richTextBox14.Text += "      EXINTSEL0 |= 0<<3;    //PA3,PB3选择PA3\r\n";
                        richTextBox14.Text += "      EXINTEN   |= 1<<3;    //允许EXINT1中断\r\n";
                        外部中断管脚 |= 8;
                    }
                }
            }
            // PA4 uses shift 4 and mask value 16.
            found = comboBox64.Text.IndexOf(" 上升沿", 0) > 0;
            if (found)
            {
                richTextBox14.Text += "      EXINTPE   |= 1<<4;    //PA4 上升沿中断\r\n";
                richTextBox14.Text += "      EXINTSEL0 |= 0<<4;    //PA4,PB4选择PA4\r\n";
                richTextBox14.Text += "      EXINTEN   |= 1<<4;    //允许EXINT1中断\r\n";
                外部中断管脚 |= 16;
            }
            else
            {
                found = comboBox64.Text.IndexOf(" 下降沿", 0) > 0;
                if (found)
                {
                    richTextBox14.Text += "      EXINTNE   |= 1<<4;    //PA4 下降沿中断\r\n";
                    richTextBox14.Text += "      EXINTSEL0 |= 0<<4;    //PA4,PB4选择PA4\r\n";
                    richTextBox14.Text += "      EXINTEN   |= 1<<4;    //允许EXINT0中断\r\n";
                    外部中断管脚 |= 16;
                }
                else
                {
                    found = comboBox64.Text.IndexOf(" 上升,下降沿", 0) > 0;
                    if (found)
                    {
                        richTextBox14.Text += "      EXINTPE   |= 1<<4;    //PA4 上升沿中断\r\n";
                        richTextBox14.Text += "      EXINTNE   |= 1<<4;    //PA4 下降沿中断\r\n";
                        richTextBox14.Text += "      EXINTSEL0 |= 0<<4;    //PA4,PB4选择PA4\r\n";
                        richTextBox14.Text += "      EXINTEN   |= 1<<4;    //允许EXINT1中断\r\n";
                        外部中断管脚 |= 16;
                    }
                }
            }
            // PA5 uses shift 5 and mask value 32.
            found = comboBox65.Text.IndexOf(" 上升沿", 0) > 0;
            if (found)
            {
                richTextBox14.Text += "      EXINTPE   |= 1<<5;    //PA5 上升沿中断\r\n";
                richTextBox14.Text += "      EXINTSEL0 |= 0<<5;    //PA5,PB5选择PA5\r\n";
                richTextBox14.Text += "      EXINTEN   |= 1<<5;    //允许EXINT1中断\r\n";
                外部中断管脚 |= 32;
            }
            else
            {
                found = comboBox65.Text.IndexOf(" 下降沿", 0) > 0;
                if (found)
                {
                    richTextBox14.Text += "      EXINTNE   |= 1<<5;    //PA5 下降沿中断\r\n";
                    richTextBox14.Text += "      EXINTSEL0 |= 0<<5;    //PA5,PB5选择PA5\r\n";
                    richTextBox14.Text += "      EXINTEN   |= 1<<5;    //允许EXINT0中断\r\n";
                    外部中断管脚 |= 32;
                }
                else
                {
                    found = comboBox65.Text.IndexOf(" 上升,下降沿", 0) > 0;
                    if (found)
                    {
                        richTextBox14.Text += "      EXINTPE   |= 1<<5;    //PA5 上升沿中断\r\n";
                        richTextBox14.Text += "      EXINTNE   |= 1<<5;    //PA5 下降沿中断\r\n";
                        richTextBox14.Text += "      EXINTSEL0 |= 0<<5;    //PA5,PB5选择PA5\r\n";
                        richTextBox14.Text += "      EXINTEN   |= 1<<5;    //允许EXINT1中断\r\n";
                        外部中断管脚 |= 32;
                    }
                }
            }
            // PA6 uses shift 6 and mask value 64.
            found = comboBox66.Text.IndexOf(" 上升沿", 0) > 0;
            if (found)
            {
                richTextBox14.Text += "      EXINTPE   |= 1<<6;    //PA6 上升沿中断\r\n";
                richTextBox14.Text += "      EXINTSEL0 |= 0<<6;    //PA6,PB6选择PA6\r\n";
                richTextBox14.Text += "      EXINTEN   |= 1<<6;    //允许EXINT1中断\r\n";
                外部中断管脚 |= 64;
            }
            else
            {
                found = comboBox66.Text.IndexOf(" 下降沿", 0) > 0;
                if (found)
                {
                    richTextBox14.Text += "      EXINTNE   |= 1<<6;    //PA6 下降沿中断\r\n";
                    richTextBox14.Text += "      EXINTSEL0 |= 0<<6;    //PA6,PB6选择PA6\r\n";
                    richTextBox14.Text += "      EXINTEN   |= 1<<6;    //允许EXINT0中断\r\n";
                    外部中断管脚 |= 64;
                }
                else
                {
                    found = comboBox66.Text.IndexOf(" 上升,下降沿", 0) > 0;
                    if (found)
                    {
                        richTextBox14.Text += "      EXINTPE   |= 1<<6;    //PA6 上升沿中断\r\n";
                        richTextBox14.Text += "      EXINTNE   |= 1<<6;    //PA6 下降沿中断\r\n";
                        richTextBox14.Text += "      EXINTSEL0 |= 0<<6;    //PA6,PB6选择PA6\r\n";
                        richTextBox14.Text += "      EXINTEN   |= 1<<6;    //允许EXINT1中断\r\n";
                        外部中断管脚 |= 64;
                    }
                }
            }
            // PA7, the last A pin, uses shift 7 and mask value 128, the top bit of the eight-bit
            // channel range.
            found = comboBox67.Text.IndexOf(" 上升沿", 0) > 0;
            if (found)
            {
                richTextBox14.Text += "      EXINTPE   |= 1<<7;    //PA7 上升沿中断\r\n";
                richTextBox14.Text += "      EXINTSEL0 |= 0<<7;    //PA7,PB7选择PA7\r\n";
                richTextBox14.Text += "      EXINTEN   |= 1<<7;    //允许EXINT1中断\r\n";
                外部中断管脚 |= 128;
            }
            else
            {
                found = comboBox67.Text.IndexOf(" 下降沿", 0) > 0;
                if (found)
                {
                    richTextBox14.Text += "      EXINTNE   |= 1<<7;    //PA7 下降沿中断\r\n";
                    richTextBox14.Text += "      EXINTSEL0 |= 0<<7;    //PA7,PB7选择PA7\r\n";
                    richTextBox14.Text += "      EXINTEN   |= 1<<7;    //允许EXINT0中断\r\n";
                    外部中断管脚 |= 128;
                }
                else
                {
                    found = comboBox67.Text.IndexOf(" 上升,下降沿", 0) > 0;
                    if (found)
                    {
                        richTextBox14.Text += "      EXINTPE   |= 1<<7;    //PA7 上升沿中断\r\n";
                        richTextBox14.Text += "      EXINTNE   |= 1<<7;    //PA7 下降沿中断\r\n";
                        richTextBox14.Text += "      EXINTSEL0 |= 0<<7;    //PA7,PB7选择PA7\r\n";
                        richTextBox14.Text += "      EXINTEN   |= 1<<7;    //允许EXINT1中断\r\n";
                        外部中断管脚 |= 128;
                    }
                }
            }
            // PB0 to PB7 reuse channel bits 0 to 7 and the same mask values as PA0 to PA7, and
            // differ only by writing 1<<n into EXINTSEL0. Bits are only ever ORed, so if PA n and
            // PB n are both configured, both sets of edge bits accumulate in the generated code
            // and EXINTSEL0 bit n ends up set.
            found = comboBox68.Text.IndexOf(" 上升沿", 0) > 0;
            if (found)
            {
                richTextBox14.Text += "      EXINTPE   |= 1<<0;    //PB0 上升沿中断\r\n";
                // Setting 1<<n in EXINTSEL0 is what separates a B pin from the A pin of the same
                // number; for PB3 that is 1<<3, value 8.
                richTextBox14.Text += "      EXINTSEL0 |= 1<<0;    //PA0,PB0选择PB0\r\n";
                richTextBox14.Text += "      EXINTEN   |= 1<<0;    //允许EXINT1中断\r\n";
                // Mask bit 0 is shared with PA0 and PC0, so 外部中断管脚 records that channel 0 is used
                // but not which port supplied it.
                外部中断管脚 |= 1;
            }
            else
            {
                found = comboBox68.Text.IndexOf(" 下降沿", 0) > 0;
                if (found)
                {
                    richTextBox14.Text += "      EXINTNE   |= 1<<0;    //PB0 下降沿中断\r\n";
                    richTextBox14.Text += "      EXINTSEL0 |= 1<<0;    //PA0,PB0选择PB0\r\n";
                    richTextBox14.Text += "      EXINTEN   |= 1<<0;    //允许EXINT0中断\r\n";
                    外部中断管脚 |= 1;
                }
                else
                {
                    found = comboBox68.Text.IndexOf(" 上升,下降沿", 0) > 0;
                    if (found)
                    {
                        richTextBox14.Text += "      EXINTPE   |= 1<<0;    //PB0 上升沿中断\r\n";
                        richTextBox14.Text += "      EXINTNE   |= 1<<0;    //PB0 下降沿中断\r\n";
                        richTextBox14.Text += "      EXINTSEL0 |= 1<<0;    //PA0,PB0选择PB0\r\n";
                        richTextBox14.Text += "      EXINTEN   |= 1<<0;    //允许EXINT1中断\r\n";
                        外部中断管脚 |= 1;
                    }
                }
            }
            // PB1 uses shift 1 and mask value 2, the same bits as PA1.
            found = comboBox69.Text.IndexOf(" 上升沿", 0) > 0;
            if (found)
            {
                richTextBox14.Text += "      EXINTPE   |= 1<<1;    //PB1 上升沿中断\r\n";
                richTextBox14.Text += "      EXINTSEL0 |= 1<<1;    //PA1,PB1选择PB1\r\n";
                richTextBox14.Text += "      EXINTEN   |= 1<<1;    //允许EXINT1中断\r\n";
                外部中断管脚 |= 2;
            }
            else
            {
                found = comboBox69.Text.IndexOf(" 下降沿", 0) > 0;
                if (found)
                {
                    richTextBox14.Text += "      EXINTNE   |= 1<<1;    //PB1 下降沿中断\r\n";
                    richTextBox14.Text += "      EXINTSEL0 |= 1<<1;    //PA1,PB1选择PB1\r\n";
                    richTextBox14.Text += "      EXINTEN   |= 1<<1;    //允许EXINT0中断\r\n";
                    外部中断管脚 |= 2;
                }
                else
                {
                    found = comboBox69.Text.IndexOf(" 上升,下降沿", 0) > 0;
                    if (found)
                    {
                        richTextBox14.Text += "      EXINTPE   |= 1<<1;    //PB1 上升沿中断\r\n";
                        richTextBox14.Text += "      EXINTNE   |= 1<<1;    //PB1 下降沿中断\r\n";
                        richTextBox14.Text += "      EXINTSEL0 |= 1<<1;    //PA1,PB1选择PB1\r\n";
                        richTextBox14.Text += "      EXINTEN   |= 1<<1;    //允许EXINT1中断\r\n";
                        外部中断管脚 |= 2;
                    }
                }
            }
            // PB2 uses shift 2 and mask value 4.
            found = comboBox70.Text.IndexOf(" 上升沿", 0) > 0;
            if (found)
            {
                richTextBox14.Text += "      EXINTPE   |= 1<<2;    //PB2 上升沿中断\r\n";
                richTextBox14.Text += "      EXINTSEL0 |= 1<<2;    //PA2,PB2选择PB2\r\n";
                richTextBox14.Text += "      EXINTEN   |= 1<<2;    //允许EXINT1中断\r\n";
                外部中断管脚 |= 4;
            }
            else
            {
                found = comboBox70.Text.IndexOf(" 下降沿", 0) > 0;
                if (found)
                {
                    richTextBox14.Text += "      EXINTNE   |= 1<<2;    //PB2 下降沿中断\r\n";
                    richTextBox14.Text += "      EXINTSEL0 |= 1<<2;    //PA2,PB2选择PB2\r\n";
                    richTextBox14.Text += "      EXINTEN   |= 1<<2;    //允许EXINT0中断\r\n";
                    外部中断管脚 |= 4;
                }
                else
                {
                    found = comboBox70.Text.IndexOf(" 上升,下降沿", 0) > 0;
                    if (found)
                    {
                        richTextBox14.Text += "      EXINTPE   |= 1<<2;    //PB2 上升沿中断\r\n";
                        richTextBox14.Text += "      EXINTNE   |= 1<<2;    //PB2 下降沿中断\r\n";
                        richTextBox14.Text += "      EXINTSEL0 |= 1<<2;    //PA2,PB2选择PB2\r\n";
                        richTextBox14.Text += "      EXINTEN   |= 1<<2;    //允许EXINT1中断\r\n";
                        外部中断管脚 |= 4;
                    }
                }
            }
            // PB3 uses shift 3 and mask value 8.
            found = comboBox71.Text.IndexOf(" 上升沿", 0) > 0;
            if (found)
            {
                richTextBox14.Text += "      EXINTPE   |= 1<<3;    //PB3 上升沿中断\r\n";
                richTextBox14.Text += "      EXINTSEL0 |= 1<<3;    //PA3,PB3选择PB3\r\n";
                richTextBox14.Text += "      EXINTEN   |= 1<<3;    //允许EXINT1中断\r\n";
                外部中断管脚 |= 8;
            }
            else
            {
                found = comboBox71.Text.IndexOf(" 下降沿", 0) > 0;
                if (found)
                {
                    richTextBox14.Text += "      EXINTNE   |= 1<<3;    //PB3 下降沿中断\r\n";
                    richTextBox14.Text += "      EXINTSEL0 |= 1<<3;    //PA3,PB3选择PB3\r\n";
                    richTextBox14.Text += "      EXINTEN   |= 1<<3;    //允许EXINT0中断\r\n";
                    外部中断管脚 |= 8;
                }
                else
                {
                    found = comboBox71.Text.IndexOf(" 上升,下降沿", 0) > 0;
                    if (found)
                    {
                        richTextBox14.Text += "      EXINTPE   |= 1<<3;    //PB3 上升沿中断\r\n";
                        richTextBox14.Text += "      EXINTNE   |= 1<<3;    //PB3 下降沿中断\r\n";
                        richTextBox14.Text += "      EXINTSEL0 |= 1<<3;    //PA3,PB3选择PB3\r\n";
                        richTextBox14.Text += "      EXINTEN   |= 1<<3;    //允许EXINT1中断\r\n";
                        外部中断管脚 |= 8;
                    }
                }
            }
            // PB4 uses shift 4 and mask value 16.
            found = comboBox72.Text.IndexOf(" 上升沿", 0) > 0;
            if (found)
            {
                richTextBox14.Text += "      EXINTPE   |= 1<<4;    //PB4 上升沿中断\r\n";
                richTextBox14.Text += "      EXINTSEL0 |= 1<<4;    //PA4,PB4选择PB4\r\n";
                richTextBox14.Text += "      EXINTEN   |= 1<<4;    //允许EXINT1中断\r\n";
                外部中断管脚 |= 16;
            }
            else
            {
                found = comboBox72.Text.IndexOf(" 下降沿", 0) > 0;
                if (found)
                {
                    richTextBox14.Text += "      EXINTNE   |= 1<<4;    //PB4 下降沿中断\r\n";
                    richTextBox14.Text += "      EXINTSEL0 |= 1<<4;    //PA4,PB4选择PB4\r\n";
                    richTextBox14.Text += "      EXINTEN   |= 1<<4;    //允许EXINT0中断\r\n";
                    外部中断管脚 |= 16;
                }
                else
                {
                    found = comboBox72.Text.IndexOf(" 上升,下降沿", 0) > 0;
                    if (found)
                    {
                        richTextBox14.Text += "      EXINTPE   |= 1<<4;    //PB4 上升沿中断\r\n";
                        richTextBox14.Text += "      EXINTNE   |= 1<<4;    //PB4 下降沿中断\r\n";
                        richTextBox14.Text += "      EXINTSEL0 |= 1<<4;    //PA4,PB4选择PB4\r\n";
                        richTextBox14.Text += "      EXINTEN   |= 1<<4;    //允许EXINT1中断\r\n";
                        外部中断管脚 |= 16;
                    }
                }
            }
            // PB5 uses shift 5 and mask value 32.
            found = comboBox73.Text.IndexOf(" 上升沿", 0) > 0;
            if (found)
            {
                richTextBox14.Text += "      EXINTPE   |= 1<<5;    //PB5 上升沿中断\r\n";
                richTextBox14.Text += "      EXINTSEL0 |= 1<<5;    //PA5,PB5选择PB5\r\n";
                richTextBox14.Text += "      EXINTEN   |= 1<<5;    //允许EXINT1中断\r\n";
                外部中断管脚 |= 32;
            }
            else
            {
                found = comboBox73.Text.IndexOf(" 下降沿", 0) > 0;
                if (found)
                {
                    richTextBox14.Text += "      EXINTNE   |= 1<<5;    //PB5 下降沿中断\r\n";
                    richTextBox14.Text += "      EXINTSEL0 |= 1<<5;    //PA5,PB5选择PB5\r\n";
                    richTextBox14.Text += "      EXINTEN   |= 1<<5;    //允许EXINT0中断\r\n";
                    外部中断管脚 |= 32;
                }
                else
                {
                    found = comboBox73.Text.IndexOf(" 上升,下降沿", 0) > 0;
                    if (found)
                    {
                        richTextBox14.Text += "      EXINTPE   |= 1<<5;    //PB5 上升沿中断\r\n";
                        richTextBox14.Text += "      EXINTNE   |= 1<<5;    //PB5 下降沿中断\r\n";
                        richTextBox14.Text += "      EXINTSEL0 |= 1<<5;    //PA5,PB5选择PB5\r\n";
                        richTextBox14.Text += "      EXINTEN   |= 1<<5;    //允许EXINT1中断\r\n";
                        外部中断管脚 |= 32;
                    }
                }
            }
            // PB6 uses shift 6 and mask value 64.
            found = comboBox74.Text.IndexOf(" 上升沿", 0) > 0;
            if (found)
            {
                richTextBox14.Text += "      EXINTPE   |= 1<<6;    //PB6 上升沿中断\r\n";
                richTextBox14.Text += "      EXINTSEL0 |= 1<<6;    //PA6,PB6选择PB6\r\n";
                richTextBox14.Text += "      EXINTEN   |= 1<<6;    //允许EXINT1中断\r\n";
                外部中断管脚 |= 64;
            }
            else
            {
                found = comboBox74.Text.IndexOf(" 下降沿", 0) > 0;
                if (found)
                {
                    richTextBox14.Text += "      EXINTNE   |= 1<<6;    //PB6 下降沿中断\r\n";
                    richTextBox14.Text += "      EXINTSEL0 |= 1<<6;    //PA6,PB6选择PB6\r\n";
                    richTextBox14.Text += "      EXINTEN   |= 1<<6;    //允许EXINT0中断\r\n";
                    外部中断管脚 |= 64;
                }
                else
                {
                    found = comboBox74.Text.IndexOf(" 上升,下降沿", 0) > 0;
                    if (found)
                    {
                        richTextBox14.Text += "      EXINTPE   |= 1<<6;    //PB6 上升沿中断\r\n";
                        richTextBox14.Text += "      EXINTNE   |= 1<<6;    //PB6 下降沿中断\r\n";
                        richTextBox14.Text += "      EXINTSEL0 |= 1<<6;    //PA6,PB6选择PB6\r\n";
                        richTextBox14.Text += "      EXINTEN   |= 1<<6;    //允许EXINT1中断\r\n";
                        外部中断管脚 |= 64;
                    }
                }
            }
            // PB7 uses shift 7 and mask value 128, the last B pin before the PC0 block.
            found = comboBox75.Text.IndexOf(" 上升沿", 0) > 0;
            if (found)
            {
                richTextBox14.Text += "      EXINTPE   |= 1<<7;    //PB7 上升沿中断\r\n";
                richTextBox14.Text += "      EXINTSEL0 |= 1<<7;    //PA7,PB7选择PB7\r\n";
                richTextBox14.Text += "      EXINTEN   |= 1<<7;    //允许EXINT1中断\r\n";
                外部中断管脚 |= 128;
            }
            else
            {
                found = comboBox75.Text.IndexOf(" 下降沿", 0) > 0;
                if (found)
                {
                    richTextBox14.Text += "      EXINTNE   |= 1<<7;    //PB7 下降沿中断\r\n";
                    richTextBox14.Text += "      EXINTSEL0 |= 1<<7;    //PA7,PB7选择PB7\r\n";
                    richTextBox14.Text += "      EXINTEN   |= 1<<7;    //允许EXINT0中断\r\n";
                    外部中断管脚 |= 128;
                }
                else
                {
                    found = comboBox75.Text.IndexOf(" 上升,下降沿", 0) > 0;
                    if (found)
                    {
                        richTextBox14.Text += "      EXINTPE   |= 1<<7;    //PB7 上升沿中断\r\n";
                        richTextBox14.Text += "      EXINTNE   |= 1<<7;    //PB7 下降沿中断\r\n";
                        richTextBox14.Text += "      EXINTSEL0 |= 1<<7;    //PA7,PB7选择PB7\r\n";
                        richTextBox14.Text += "      EXINTEN   |= 1<<7;    //允许EXINT1中断\r\n";
                        外部中断管脚 |= 128;
                    }
                }
            }
            // PC0 selects through EXINTSEL1 instead of EXINTSEL0. It still drives channel bit 0 in
            // EXINTPE, EXINTNE and EXINTEN, and still sets mask bit 0.
            found = comboBox76.Text.IndexOf(" 上升沿", 0) > 0;
            // PC0 writes 1<<0 into EXINTSEL1 and nothing into EXINTSEL0, so any EXINTSEL0 bit 0
            // left by a PB0 block stays as it was in the generated code.
            if (found)
            {
                richTextBox14.Text += "      EXINTPE   |= 1<<0;    //PC0 上升沿中断\r\n";
                richTextBox14.Text += "      EXINTSEL1 |= 1<<0;    //PC0,PA0,PB0选择PC0\r\n";
                richTextBox14.Text += "      EXINTEN   |= 1<<0;    //允许EXINT1中断\r\n";
                外部中断管脚 |= 1;
            }
            else
            {
                found = comboBox76.Text.IndexOf(" 下降沿", 0) > 0;
                if (found)
                {
                    richTextBox14.Text += "      EXINTNE   |= 1<<0;    //PC0 下降沿中断\r\n";
                    richTextBox14.Text += "      EXINTSEL1 |= 1<<0;    //PC0,PA0,PB0选择PC0\r\n";
                    richTextBox14.Text += "      EXINTEN   |= 1<<0;    //允许EXINT0中断\r\n";
                    外部中断管脚 |= 1;
                }
                else
                {
                    found = comboBox76.Text.IndexOf(" 上升,下降沿", 0) > 0;
                    if (found)
                    {
                        richTextBox14.Text += "      EXINTPE   |= 1<<0;    //PC0 上升沿中断\r\n";
                        richTextBox14.Text += "      EXINTNE   |= 1<<0;    //PC0 下降沿中断\r\n";
                        richTextBox14.Text += "      EXINTSEL1 |= 1<<0;    //PC0,PA0,PB0选择PC0\r\n";
                        richTextBox14.Text += "      EXINTEN   |= 1<<0;    //允许EXINT1中断\r\n";
                        外部中断管脚 |= 1;
                    }
                }
            }
            // The closing brace is appended even when no pin matched, which leaves a function that
            // only runs the preamble and enables no channel.
            richTextBox14.Text += "}\r\n";
        }

        /// <summary>
        /// Ticking checkBox54 enables comboBox46 and button15 together, and unticking disables
        /// both. Enabled is assigned before it is tested, so the test sees the new state, and a
        /// disabled combo gets SelectedIndex -1 and shows no choice.
        /// </summary>
        private void checkBox54_CheckedChanged(object sender, EventArgs e)
        {
            comboBox46.Enabled = checkBox54.Checked;
            button15.Enabled = checkBox54.Checked;
            if (!comboBox46.Enabled)
            {
                comboBox46.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// checkBox60 controls only comboBox47 and no button; unticking clears the combo's
        /// selection so no stale choice remains behind a disabled control.
        /// </summary>
        private void checkBox60_CheckedChanged(object sender, EventArgs e)
        {
            comboBox47.Enabled = checkBox60.Checked;
            if (!comboBox47.Enabled)
            {
                comboBox47.SelectedIndex = -1;
            }
        }


        /// <summary>
        /// comboBox48 is shared with checkBox105 and stays enabled while either box is ticked,
        /// combined with the non-short-circuit |. button17 follows checkBox66 alone. Example:
        /// unticking checkBox66 while checkBox105 is ticked disables button17 but keeps comboBox48
        /// enabled with its selection intact.
        /// </summary>
        private void checkBox66_CheckedChanged(object sender, EventArgs e)
        {
            comboBox48.Enabled = checkBox66.Checked | checkBox105.Checked;
            button17.Enabled = checkBox66.Checked;
            if (!comboBox48.Enabled)
            {
                comboBox48.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// comboBox49 is shared with checkBox96 and stays enabled while either box is ticked;
        /// button18 follows checkBox90 alone, so unticking checkBox90 with checkBox96 ticked
        /// disables only the button.
        /// </summary>
        private void checkBox90_CheckedChanged(object sender, EventArgs e)
        {
            comboBox49.Enabled = checkBox90.Checked | checkBox96.Checked;
            button18.Enabled = checkBox90.Checked;
            if (!comboBox49.Enabled)
            {
                comboBox49.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Mirrors checkBox90_CheckedChanged with the same enable rule for comboBox49, so whichever
        /// box changes leaves the combo in the same state. button19 follows checkBox96 alone, and
        /// the selection is cleared only once both boxes are unticked.
        /// </summary>
        private void checkBox96_CheckedChanged(object sender, EventArgs e)
        {
            comboBox49.Enabled = checkBox90.Checked | checkBox96.Checked;
            button19.Enabled = checkBox96.Checked;
            if (!comboBox49.Enabled)
            {
                comboBox49.SelectedIndex = -1;
            }
        }


        /// <summary>
        /// Applies the same enable rule as checkBox66_CheckedChanged, so either box leaves
        /// comboBox48 in the same state; it changes no button, and button17 stays tied to
        /// checkBox66.
        /// </summary>
        private void checkBox105_CheckedChanged(object sender, EventArgs e)
        {
            comboBox48.Enabled = checkBox66.Checked | checkBox105.Checked;
            if (!comboBox48.Enabled)
            {
                comboBox48.SelectedIndex = -1;
            }
        }


        /// <summary>
        /// checkBox104 controls only comboBox50; unticking disables it and clears its selection.
        /// </summary>
        private void checkBox104_CheckedChanged(object sender, EventArgs e)
        {
            comboBox50.Enabled = checkBox104.Checked;
            if (!comboBox50.Enabled)
            {
                comboBox50.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// comboBox51 is enabled while checkBox106 or checkBox107 is ticked, read when checkBox106
        /// changes. Its selection is cleared only when both are unticked at that moment.
        /// </summary>
        private void checkBox106_CheckedChanged(object sender, EventArgs e)
        {
            comboBox51.Enabled = checkBox106.Checked | checkBox107.Checked;
            if (!comboBox51.Enabled)
            {
                comboBox51.SelectedIndex = -1;
            }
        }
    }
}
