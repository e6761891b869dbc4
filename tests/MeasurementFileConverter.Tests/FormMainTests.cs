/*
 * Checks FormMain's window: the controls it builds, found by name, the font size menu items with
 * their stored setting, and the version dialog. The version test runs the whole program in a
 * separate AppDomain. OpenVersionDialogOnce runs there first to hook Application.Idle, and then
 * ExecuteAssembly starts the program. The hooked handler opens the dialog, a timer copies its
 * label texts into the domain's data and closes it, and the test compares those texts with the
 * assembly's attributes.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SA_A1_FileConverter.Forms;
using SA_A1_FileConverter.Properties;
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
                // Find also searches nested controls, and Single demands exactly one match.
                TabControl tabs = (TabControl)form.Controls.Find("tabControlSettings", true).Single();
                Assert.Equal(new[] { "RT", "FFT", "VM", "VA FFT" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                ListView list = (ListView)form.Controls.Find("listViewConverterFile", true).Single();
                // Nine columns, with File Name at index 6, the index the other tests read file
                // names from.
                Assert.Equal(9, list.Columns.Count);
                Assert.Equal("File Name", list.Columns[6].Text);
                // Each button must have some text; its name serves as the assertion message.
                foreach (string name in new[] { "buttonSelectFile", "buttonSelectFolder", "buttonListDelete", "buttonConvert", "buttonOpenSaveFolder", "buttonSelectSaveFolder" })
                {
                    Assert.False(string.IsNullOrEmpty(form.Controls.Find(name, true).Single().Text), name);
                }
            }
        }

        [Fact]
        public void FontSizeChangesTheListAndIsKept()
        {
            using (Program p = new Program())
            {
                // Large sets the list font to 14 and stores it, so a second window built without
                // resetting settings also starts at 14.
                p.Call("toolStripMenuItemFontSizeLerge_Click", p.Form, EventArgs.Empty);
                Assert.Equal(14f, p.List.Font.Size);
                using (Program restarted = new Program(false))
                {
                    Assert.Equal(14f, restarted.List.Font.Size);
                }
                // Small brings the font back to 9 and stores 9 in AppFontSize.
                p.Call("ToolStripMenuItemFontSizeSmall_Click", p.Form, EventArgs.Empty);
                Assert.Equal(9f, p.List.Font.Size);
                Assert.Equal(9, Settings.Default.AppFontSize);
            }
        }

        [Fact]
        public void VersionDialogShowsTheProgramsNameVersionAndCopyright()
        {
            // The dialog reads the entry assembly, so the program runs as one, in a domain of its own.
            AppDomain domain = AppDomain.CreateDomain("program", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // Runs the static method inside the new domain to hook Application.Idle before the
                // program starts.
                domain.DoCallBack(OpenVersionDialogOnce);
                // Returns once the program running in the domain ends, which follows main.Close
                // below.
                domain.ExecuteAssembly(typeof(FormMain).Assembly.Location);
                Assembly program = typeof(FormMain).Assembly;
                Assert.Equal(new[]
                {
                    program.GetCustomAttribute<AssemblyProductAttribute>().Product,
                    program.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion,
                    program.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright,
                }, (string[])domain.GetData("texts"));
            }
            finally
            {
                // Unloads the domain even when an assertion fails.
                AppDomain.Unload(domain);
            }
        }

        /// <summary>Once the main window waits for input: Help > Version Information, its labels kept, then both windows closed.</summary>
        private static void OpenVersionDialogOnce()
        {
            // Declared before it is assigned so that the handler can remove itself on its first
            // run.
            EventHandler idle = null;
            idle = (s, e) =>
            {
                Application.Idle -= idle;
                FormMain main = Application.OpenForms.OfType<FormMain>().Single();
                // The timer is set up before the dialog opens. Each tick looks for open version
                // dialogs, copies their labels, closes them and disposes the timer.
                Timer timer = new Timer { Interval = 50, Enabled = true };
                timer.Tick += (t, a) =>
                {
                    foreach (FormAppVersion dialog in Application.OpenForms.OfType<FormAppVersion>().ToArray())
                    {
                        AppDomain.CurrentDomain.SetData("texts", new[] { "labelAppName", "labelVersionCode", "labelCopyright" }.Select(name => dialog.Controls.Find(name, true).Single().Text).ToArray());
                        dialog.Close();
                        timer.Dispose();
                    }
                };
                // Opens the dialog through the private method, then closes the main window so the
                // program can end.
                typeof(FormMain).GetMethod("AppVersionFormDisplay", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, null);
                main.Close();
            };
            Application.Idle += idle;
        }
    }
}
