/*
 * Opens the main form under Modal.Run to check that construction and showing raise no message box,
 * that it has seven tabs and a sizable border, and that textBox162 sits on the fourth tab.
 */
using System.Windows.Forms;
using Xunit;

namespace TALTEVO.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void MainOpensOnItsVisiblePagesWithoutMessageBox()
        {
            if (Host.Relaunch(this)) return;
            Assert.EndsWith("TALTEVO.Tests/bin/Debug/net48", Application.StartupPath);
            Assert.True(System.IO.File.Exists(Application.StartupPath + "/as.exe"));
            main form = null;
            Assert.Empty(Modal.Run(() => { form = new main(); form.Show(); Application.DoEvents(); }));
            var tabs = (TabControl)form.Controls.Find("tabControl1", true)[0];
            Assert.Equal(7, tabs.TabPages.Count);
            Assert.Equal(FormBorderStyle.Sizable, form.FormBorderStyle);
            // Parent.Parent: the text box lies inside a container whose parent is that tab page.
            Assert.Same(tabs.TabPages[3], form.Controls.Find("textBox162", true)[0].Parent.Parent);
            form.Hide();
        }
    }
}
