using System.Linq;
using System.Windows.Forms;
using SA_A1_FileConverter.Forms;
using Xunit;

namespace MeasurementFileConverter.Tests
{
    public class FormMainTests
    {
        [Fact]
        public void StartBuildsTheMainWindow()
        {
            using (FormMain form = new FormMain(new string[0]))
            {
                TabControl tabs = (TabControl)form.Controls.Find("tabControlSettings", true).Single();
                Assert.Equal(new[] { "RT", "FFT", "VM", "VA FFT" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                ListView list = (ListView)form.Controls.Find("listViewConverterFile", true).Single();
                Assert.Equal(9, list.Columns.Count);
                Assert.Equal("File Name", list.Columns[6].Text);
                foreach (string name in new[] { "buttonSelectFile", "buttonSelectFolder", "buttonListDelete", "buttonConvert", "buttonOpenSaveFolder", "buttonSelectSaveFolder" })
                {
                    Assert.False(string.IsNullOrEmpty(form.Controls.Find(name, true).Single().Text), name);
                }
            }
        }
    }
}
