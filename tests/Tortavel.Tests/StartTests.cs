/*
 * Opens the main MDI window and checks its menu bar titles and the Información dialog reached from
 * the help menu.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tortavel.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsItsMenu()
        {
            using (var main = new MDIform1())
            {
                main.Show();
                Assert.True(main.IsMdiContainer);
                var titles = main.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToList();
                Assert.Contains("&Archivo", titles);
                Assert.Contains("A&yuda", titles);
            }
        }

        [Fact]
        public void AboutBoxOpensFromTheMenu()
        {
            using (var main = new MDIform1())
            {
                main.Show();
                Form about = null;
                // PerformClick only returns after the About box closes, so a timer polling every
                // 200 ms finds it, stops, and closes it, keeping a reference for the checks that
                // follow.
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    about = Application.OpenForms.OfType<Info>().FirstOrDefault();
                    if (about != null) { timer.Stop(); about.Close(); }
                };
                timer.Start();
                var ayuda = (ToolStripMenuItem)main.MainMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == "A&yuda");
                ayuda.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "&Información").PerformClick();
                Assert.NotNull(about);
                Assert.Equal("Información", about.Text);
            }
        }
    }
}
