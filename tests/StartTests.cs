using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SplitPstGardeLio.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowBuildsAndItsLoadStopsAtTheLicence()
        {
            using (SplitFirstForm form = new SplitFirstForm())
            {
                // Showing the form raises Load. The list then holds only "All Folders", which
                // shows that Load went no further than the licence step.
                form.Show();
                Application.DoEvents();
                ComboBox folders = (ComboBox)typeof(SplitFirstForm).GetField("drpFolder", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.Equal("Split Outlook PST", form.Text);
                Assert.NotNull(form.Icon);
                Assert.Equal(new object[] { "All Folders" }, new System.Collections.ArrayList(folders.Items).ToArray());
            }
        }
    }
}
