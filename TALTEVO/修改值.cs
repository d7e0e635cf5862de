/*
 * Modal dialog that shows one value's kind, name, optional address and current value, and passes
 * the typed hex text back through the owning main form's SetValue. It must be shown with a main
 * form as owner, or the cast fails.
 */
using System;
using System.Windows.Forms;

namespace TALTEVO
{
    public partial class 修改值 : Form
    {
        public 修改值(string kind, string name, string address, string value)
        {
            InitializeComponent();
            // An empty address drops the whole address part, so the label reads kind, name and
            // current value only.
            label1.Text = kind + " " + name + (address == "" ? "" : "  地址:" + address) + "  当前值:" + value;
        }

        // 调用者总会读SetValue, 取消或关闭时为""
        private void 修改值_Load(object sender, EventArgs e)
        {
            ((main)Owner).SetValue = "";
        }

        /// <summary>
        /// button1 carries DialogResult OK, so the dialog closes after this handler has stored the
        /// text.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ((main)Owner).SetValue = textBox1.Text;
        }
    }
}
