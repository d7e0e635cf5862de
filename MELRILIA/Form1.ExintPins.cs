/*
 * Keeps a pin-configuration form consistent. Each port-pin checkbox enables its own combo box, and
 * unchecking it clears that combo and two dependent checkboxes. Ticking a pin whose conflicting
 * pin is already ticked shows a warning and unticks the new box. PA0, PB0 and PC0 (checkBox200,
 * checkBox224, checkBox248) exclude one another, and PAn excludes PBn for n from 1 to 7. Two
 * buttons copy a rich text box's text to the clipboard.
 */
using System;
using System.Windows.Forms;

namespace MELRILIA
{
    public partial class Form1 : Form
    {

        private void checkBox107_CheckedChanged(object sender, EventArgs e)
        {
            // The combo stays usable while either checkBox106 or checkBox107 is ticked; it is
            // disabled only when both are clear. The non-short-circuit | gives the same result as
            // || here, because both operands are plain property reads.
            comboBox51.Enabled = checkBox106.Checked | checkBox107.Checked;
            if (!comboBox51.Enabled)
            {
                // An index of -1 leaves no item selected, so a disabled combo never keeps an old
                // value.
                comboBox51.SelectedIndex = -1;
            }
        }

        private void checkBox109_CheckedChanged(object sender, EventArgs e)
        {

            // Same pattern as the handler above, but comboBox52 depends on checkBox109 alone.
            comboBox52.Enabled = (checkBox109.Checked);
            if (!comboBox52.Enabled)
            {
                comboBox52.SelectedIndex = -1;
            }

        }

        private void checkBox108_CheckedChanged(object sender, EventArgs e)
        {
            // checkBox108 drives comboBox53, and checkBox109 drives comboBox52, so the checkbox
            // and combo numbers do not run in the same order.
            comboBox53.Enabled = (checkBox108.Checked);
            if (!comboBox53.Enabled)
            {
                comboBox53.SelectedIndex = -1;
            }
        }

        private void checkBox111_CheckedChanged(object sender, EventArgs e)
        {
            // checkBox111 controls comboBox54 and checkBox110 controls comboBox55, again in
            // crossed order.
            comboBox54.Enabled = (checkBox111.Checked);
            if (!comboBox54.Enabled)
            {
                comboBox54.SelectedIndex = -1;
            }
        }

        private void checkBox110_CheckedChanged(object sender, EventArgs e)
        {
            comboBox55.Enabled = (checkBox110.Checked);
            if (!comboBox55.Enabled)
            {
                comboBox55.SelectedIndex = -1;
            }
        }

        private void button9_Click(object sender, EventArgs e)
        {
            // SetDataObject with a single argument places non-persistent data, so the copied text
            // stays on the clipboard only while this application is running.
            Clipboard.SetDataObject(richTextBox8.Text);
        }

        private void button8_Click(object sender, EventArgs e)
        {
            // button8 copies richTextBox7, and button9 copies richTextBox8.
            Clipboard.SetDataObject(richTextBox7.Text);
        }

        private void checkBox200_CheckedChanged(object sender, EventArgs e)
        {
            // This handler and those for checkBox224 and checkBox248 form the three-way
            // PA0/PB0/PC0 group; each one checks the other two before accepting a tick.
            if (checkBox200.Checked)
            {
                // Only the other boxes in the group are tested, and they are left unchanged. The
                // box being ticked now is the one refused.
                if (checkBox224.Checked || checkBox248.Checked)
                {
                    // The message says that only one of PA0, PB0 and PC0 may be chosen.
                    // MessageBox.Show is modal, so the box stays ticked until the user dismisses
                    // it.
                    MessageBox.Show("PA0 与 PB0 ,PC0, 只能3选1");
                    // Changing Checked raises CheckedChanged again, so this handler runs a second
                    // time and takes the else branch, which does the cleanup below. For example,
                    // if checkBox224 is already ticked and the user ticks checkBox200, the user
                    // sees the warning, comboBox100 ends disabled with index -1, and checkBox201
                    // and checkBox202 are cleared.
                    checkBox200.Checked = false;
                }
                else
                {
                    comboBox100.Enabled = true;
                    // Setting SelectedIndex to 0 needs comboBox100 to hold at least one item;
                    // otherwise ArgumentOutOfRangeException is thrown. Every enable branch below
                    // depends on the same rule.
                    comboBox100.SelectedIndex = 0;
                }
            }
            else
            {
                comboBox100.Enabled = false;
                comboBox100.SelectedIndex = -1;
                // The two checkboxes numbered just after the pin box are options for that pin.
                // They are unticked whenever the pin is unticked, whether by the user or by the
                // refusal above. Every pin handler in this group clears its own next two boxes
                // this way.
                checkBox201.Checked = false;
                checkBox202.Checked = false;
            }

        }

        private void checkBox203_CheckedChanged(object sender, EventArgs e)
        {

            if (checkBox203.Checked)
            {
                // From here on the groups are pairs: checkBox203 (PA1) can only be ticked while
                // checkBox227 (PB1) is clear, and checkBox227 tests checkBox203 in return.
                if (checkBox227.Checked)
                {
                    MessageBox.Show("PA1 与 PB1  只能2选1");
                    // As in the PA0 case, this assignment re-enters the handler, and the else
                    // branch disables comboBox101 and clears checkBox204 and checkBox205.
                    checkBox203.Checked = false;
                }
                else
                {
                    comboBox101.Enabled = true;
                    comboBox101.SelectedIndex = 0;
                }
            }
            else
            {
                comboBox101.Enabled = false;
                comboBox101.SelectedIndex = -1;
                checkBox204.Checked = false;
                checkBox205.Checked = false;
            }


        }

        private void checkBox206_CheckedChanged(object sender, EventArgs e)
        {

            if (checkBox206.Checked)
            {
                // The PA2/PB2 pair is checkBox206 and checkBox230. On the A side the combo numbers
                // run from 100 to 107 and advance by one for every three checkboxes.
                if (checkBox230.Checked)
                {
                    MessageBox.Show("PA2 与 PB2  只能2选1");
                    checkBox206.Checked = false;
                }
                else
                {
                    comboBox102.Enabled = true;
                    comboBox102.SelectedIndex = 0;
                }
            }
            else
            {
                comboBox102.Enabled = false;
                comboBox102.SelectedIndex = -1;
                checkBox207.Checked = false;
                checkBox208.Checked = false;
            }



        }

        private void checkBox209_CheckedChanged(object sender, EventArgs e)
        {


            if (checkBox209.Checked)
            {
                // The PA3 partner is checkBox233. Each A-side box n is paired with B-side box
                // n+24.
                if (checkBox233.Checked)
                {
                    MessageBox.Show("PA3 与 PB3  只能2选1");
                    checkBox209.Checked = false;
                }
                else
                {
                    comboBox103.Enabled = true;
                    comboBox103.SelectedIndex = 0;
                }
            }
            else
            {
                comboBox103.Enabled = false;
                comboBox103.SelectedIndex = -1;
                checkBox210.Checked = false;
                checkBox211.Checked = false;
            }



        }

        private void checkBox212_CheckedChanged(object sender, EventArgs e)
        {


            if (checkBox212.Checked)
            {
                // The PA4 box, checkBox212, pairs with checkBox236 and owns comboBox104 plus
                // checkBox213 and checkBox214.
                if (checkBox236.Checked)
                {
                    MessageBox.Show("PA4 与 PB4  只能2选1");
                    checkBox212.Checked = false;
                }
                else
                {
                    comboBox104.Enabled = true;
                    comboBox104.SelectedIndex = 0;
                }
            }
            else
            {
                comboBox104.Enabled = false;
                comboBox104.SelectedIndex = -1;
                checkBox213.Checked = false;
                checkBox214.Checked = false;
            }

        }

        private void checkBox215_CheckedChanged(object sender, EventArgs e)
        {


            if (checkBox215.Checked)
            {
                // The PA5 box, checkBox215, pairs with checkBox239 and owns comboBox105.
                if (checkBox239.Checked)
                {
                    MessageBox.Show("PA5 与 PB5  只能2选1");
                    checkBox215.Checked = false;
                }
                else
                {
                    comboBox105.Enabled = true;
                    comboBox105.SelectedIndex = 0;
                }
            }
            else
            {
                comboBox105.Enabled = false;
                comboBox105.SelectedIndex = -1;
                checkBox216.Checked = false;
                checkBox217.Checked = false;
            }



        }

        private void checkBox218_CheckedChanged(object sender, EventArgs e)
        {

            if (checkBox218.Checked)
            {
                // The PA6 box, checkBox218, pairs with checkBox242 and owns comboBox106.
                if (checkBox242.Checked)
                {
                    MessageBox.Show("PA6 与 PB6  只能2选1");
                    checkBox218.Checked = false;
                }
                else
                {
                    comboBox106.Enabled = true;
                    comboBox106.SelectedIndex = 0;
                }
            }
            else
            {
                comboBox106.Enabled = false;
                comboBox106.SelectedIndex = -1;
                checkBox219.Checked = false;
                checkBox220.Checked = false;
            }





        }

        private void checkBox221_CheckedChanged(object sender, EventArgs e)
        {


            if (checkBox221.Checked)
            {
                // The PA7 box, checkBox221, pairs with checkBox245 and owns comboBox107, the last
                // combo on the A side.
                if (checkBox245.Checked)
                {
                    MessageBox.Show("PA7 与 PB7  只能2选1");
                    checkBox221.Checked = false;
                }
                else
                {
                    comboBox107.Enabled = true;
                    comboBox107.SelectedIndex = 0;
                }
            }
            else
            {
                comboBox107.Enabled = false;
                comboBox107.SelectedIndex = -1;
                checkBox222.Checked = false;
                checkBox223.Checked = false;
            }



        }

        private void checkBox224_CheckedChanged(object sender, EventArgs e)
        {

            if (checkBox224.Checked)
            {
                // This is the PB0 member of the three-way group, so it must test both checkBox200
                // and checkBox248, not a single partner.
                if (checkBox200.Checked || checkBox248.Checked)
                {
                    MessageBox.Show("PA0 与 PB0 ,PC0, 只能3选1");
                    checkBox224.Checked = false;
                }
                else
                {
                    // The B-side combos continue the numbering from comboBox108 to comboBox115,
                    // and the PC0 box follows with comboBox116.
                    comboBox108.Enabled = true;
                    comboBox108.SelectedIndex = 0;
                }
            }
            else
            {
                comboBox108.Enabled = false;
                comboBox108.SelectedIndex = -1;
                // Unticking PB0 clears checkBox225 and checkBox226. This also happens when the PB0
                // tick is refused, because of the same re-entry through the Checked setter.
                checkBox225.Checked = false;
                checkBox226.Checked = false;
            }



        }

        private void checkBox227_CheckedChanged(object sender, EventArgs e)
        {

            if (checkBox227.Checked)
            {
                // This is the B side of the PA1/PB1 pair and mirrors the checkBox203 handler, so
                // both orders of ticking are blocked.
                if (checkBox203.Checked)
                {
                    MessageBox.Show("PA1 与 PB1  只能2选1");
                    checkBox227.Checked = false;
                }
                else
                {
                    comboBox109.Enabled = true;
                    comboBox109.SelectedIndex = 0;
                }
            }
            else
            {
                comboBox109.Enabled = false;
                comboBox109.SelectedIndex = -1;
                checkBox228.Checked = false;
                checkBox229.Checked = false;
            }


        }

        private void checkBox230_CheckedChanged(object sender, EventArgs e)
        {


            if (checkBox230.Checked)
            {
                // The PB2 box, checkBox230, refuses a tick while checkBox206 is ticked.
                if (checkBox206.Checked)
                {
                    MessageBox.Show("PA2 与 PB2  只能2选1");
                    checkBox230.Checked = false;
                }
                else
                {
                    comboBox110.Enabled = true;
                    comboBox110.SelectedIndex = 0;
                }
            }
            else
            {
                comboBox110.Enabled = false;
                comboBox110.SelectedIndex = -1;
                checkBox231.Checked = false;
                checkBox232.Checked = false;
            }


        }

        private void checkBox233_CheckedChanged(object sender, EventArgs e)
        {


            if (checkBox233.Checked)
            {
                // The PB3 box, checkBox233, refuses a tick while checkBox209 is ticked.
                if (checkBox209.Checked)
                {
                    MessageBox.Show("PA3 与 PB3  只能2选1");
                    checkBox233.Checked = false;
                }
                else
                {
                    comboBox111.Enabled = true;
                    comboBox111.SelectedIndex = 0;
                }
            }
            else
            {
                comboBox111.Enabled = false;
                comboBox111.SelectedIndex = -1;
                checkBox234.Checked = false;
                checkBox235.Checked = false;
            }




        }

        private void checkBox236_CheckedChanged(object sender, EventArgs e)
        {

            if (checkBox236.Checked)
            {
                // The PB4 box, checkBox236, refuses a tick while checkBox212 is ticked.
                if (checkBox212.Checked)
                {
                    MessageBox.Show("PA4 与 PB4  只能2选1");
                    checkBox236.Checked = false;
                }
                else
                {
                    comboBox112.Enabled = true;
                    comboBox112.SelectedIndex = 0;
                }
            }
            else
            {
                comboBox112.Enabled = false;
                comboBox112.SelectedIndex = -1;
                checkBox237.Checked = false;
                checkBox238.Checked = false;
            }





        }

        private void checkBox239_CheckedChanged(object sender, EventArgs e)
        {


            if (checkBox239.Checked)
            {
                // The PB5 box, checkBox239, refuses a tick while checkBox215 is ticked.
                if (checkBox215.Checked)
                {
                    MessageBox.Show("PA5 与 PB5  只能2选1");
                    checkBox239.Checked = false;
                }
                else
                {
                    comboBox113.Enabled = true;
                    comboBox113.SelectedIndex = 0;
                }
            }
            else
            {
                comboBox113.Enabled = false;
                comboBox113.SelectedIndex = -1;
                checkBox240.Checked = false;
                checkBox241.Checked = false;
            }



        }

        private void checkBox242_CheckedChanged(object sender, EventArgs e)
        {

            if (checkBox242.Checked)
            {
                // The PB6 box, checkBox242, refuses a tick while checkBox218 is ticked.
                if (checkBox218.Checked)
                {
                    MessageBox.Show("PA6 与 PB6  只能2选1");
                    checkBox242.Checked = false;
                }
                else
                {
                    comboBox114.Enabled = true;
                    comboBox114.SelectedIndex = 0;
                }
            }
            else
            {
                comboBox114.Enabled = false;
                comboBox114.SelectedIndex = -1;
                checkBox243.Checked = false;
                checkBox244.Checked = false;
            }





        }

        private void checkBox245_CheckedChanged(object sender, EventArgs e)
        {

            if (checkBox245.Checked)
            {
                // The PB7 box, checkBox245, refuses a tick while checkBox221 is ticked.
                if (checkBox221.Checked)
                {
                    MessageBox.Show("PA7 与 PB7  只能2选1");
                    checkBox245.Checked = false;
                }
                else
                {
                    comboBox115.Enabled = true;
                    comboBox115.SelectedIndex = 0;
                }
            }
            else
            {
                comboBox115.Enabled = false;
                comboBox115.SelectedIndex = -1;
                checkBox246.Checked = false;
                checkBox247.Checked = false;
            }





        }

        private void checkBox248_CheckedChanged(object sender, EventArgs e)
        {


            if (checkBox248.Checked)
            {
                // This is the PC0 member of the three-way group, testing the same two boxes as the
                // PA0 handler, in the other order.
                if (checkBox224.Checked || checkBox200.Checked)
                {
                    MessageBox.Show("PA0 与 PB0 ,PC0, 只能3选1");
                    // Re-entry leaves comboBox116 disabled with no selection and clears
                    // checkBox249 and checkBox250.
                    checkBox248.Checked = false;
                }
                else
                {
                    comboBox116.Enabled = true;
                    comboBox116.SelectedIndex = 0;
                }
            }
            else
            {
                comboBox116.Enabled = false;
                comboBox116.SelectedIndex = -1;
                checkBox249.Checked = false;
                checkBox250.Checked = false;

            }


        }
    }
}
