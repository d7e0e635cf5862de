/*
 * Dialog that shows the owning main form's current Offset_Address as hex and, on OK, writes back
 * the typed start address. It needs a main form as owner.
 */
using System;
using System.Windows.Forms;

namespace TALTEVO
{
    public partial class 偏移地址 : Form
    {
        public 偏移地址()
        {
            InitializeComponent();
        }

        private void 偏移地址_Load(object sender, EventArgs e)
        {
            label1.Text = "当前偏移:0x" + ((main)Owner).Offset_Address;
        }

        // 起始字地址, 十六进制, 去掉"0x"
        private void button1_Click(object sender, EventArgs e)
        {
            string s = textBox1.Text;
            // Only the prefix is checked, case-insensitively: "0X1A" becomes "1A"; other text is
            // stored unchecked.
            if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                s = s.Substring(2);
            ((main)Owner).Offset_Address = s;
        }
    }
}
