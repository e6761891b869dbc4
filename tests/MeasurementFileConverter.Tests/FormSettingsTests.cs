/*
 * Drives FormSettings as it is shown from the main window. OnDialog catches the dialog once it is
 * visible, and Choose and Descendants find its radio buttons and buttons by text anywhere in its
 * nested controls. The tests then check the stored settings, the list's date column and the
 * converted files. Button and option texts come from the program's Resources, so the tests follow
 * those strings. Where a click opens a further message box, the click is queued with BeginInvoke
 * so that the timer tick handling the dialog returns first.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SA_A1_FileConverter.Forms;
using SA_A1_FileConverter.Properties;
using Xunit;

namespace MeasurementFileConverter.Tests
{
    public class FormSettingsTests
    {
        /// <summary>
        /// Ticks the radio button matching each text; First throws if a text is not found.
        /// </summary>
        private static void Choose(Control dialog, params string[] texts)
        {
            foreach (string text in texts)
            {
                Descendants(dialog).OfType<RadioButton>().First(r => r.Text == text).Checked = true;
            }
        }

        /// <summary>
        /// Walks the control tree depth-first, yielding each control before its children.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control grandchild in Descendants(child)) yield return grandchild;
            }
        }

        [Fact]
        public void TabSeparatedWithDecimalCommaReachesTheOutputAndTheList()
        {
            using (Program p = new Program())
            {
                p.Add(ConvertTests.RtLong().Save(p.InFolder, ConvertTests.RtLongName), ConvertTests.FtPws().Save(p.InFolder, ConvertTests.FtPwsName));
                // Picks date type 3 and tab-separated output with a comma decimal, then presses
                // OK.
                var shown = p.OnDialog<FormSettings>(dialog =>
                {
                    Choose(dialog, Resources.SettingDateFormatItmeLabel_Type3, Resources.SettingFileFormatItmeLabel_TSV_Comma);
                    Descendants(dialog).OfType<Button>().First(c => c.Text == Resources.ButtonName_OK).PerformClick();
                });
                p.Call("SettingsFormDisplay");
                Assert.Equal(1, shown());
                // The list's date column already follows the new format: day first, with a comma
                // before the tenths.
                Assert.Equal("12/11/2022 14:13:59,0", p.List.Items[0].SubItems[8].Text);

                // Data and settings of a file no longer share a name: nothing asks to overwrite.
                var asked = p.Answer("buttonYes", false);
                // Converts both ticked rows into the helper's output folder.
                p.Convert();
                Assert.Equal(0, asked());
                // The FFT file gives a .txt holding its settings and a .tsv holding its data.
                Assert.Contains("[FFT Analysis Settings]", p.Output(ConvertTests.FtPwsOut + ".txt"));
                Assert.Contains("Analysis Type\tPower Spectrum", p.Output(ConvertTests.FtPwsOut + ".tsv"));
                // Index 1 holds the version pair, and index 8 holds the first data row, whose
                // fields are tab-separated with comma decimals.
                string[] leq = p.Output("A1-06_20221112_141359_0059_RT_Long_1ch_Leq.tsv");
                Assert.Equal("Version\t1", leq[1]);
                Assert.StartsWith("12/11/2022\t14:13:59,0\t00d 00:00:01,0\t65,0\t30,0\t30,1\t", leq[8]);
                // The .txt start time has its own date layout but still uses the comma decimal.
                Assert.Contains("Start Time=2022-11-12_14:13:59,0", p.Output("A1-06_20221112_141359_0059_RT_Long.txt"));
            }
        }

        [Fact]
        public void CancelKeepsTheOutputChoices()
        {
            using (Program p = new Program())
            {
                // Choosing TSV and then Cancel must leave the comma delimiter and the csv
                // extension stored.
                var shown = p.OnDialog<FormSettings>(dialog =>
                {
                    Choose(dialog, Resources.SettingFileFormatItmeLabel_TSV_Dot);
                    Descendants(dialog).OfType<Button>().First(c => c.Text == Resources.ButtonName_Cancel).PerformClick();
                });
                p.Call("SettingsFormDisplay");
                Assert.Equal(1, shown());
                Assert.Equal(",", Settings.Default.OutputSetting_OutputFileFormatDelimiter);
                Assert.Equal("csv", Settings.Default.OutputSetting_OutputFileFormatExtension);
            }
        }

        [Fact]
        public void InitializeAsksThenRestoresTheSectionDefaults()
        {
            using (Program p = new Program())
            {
                // Two settings are changed first, and the main window applies them through
                // InitializeRTSetting.
                Settings.Default.RTSetting_TShort_Lp = false;
                Settings.Default.FTSetting_dB = true;
                p.Form.InitializeRTSetting();
                // Kept so that the message box branch can reach the settings dialog.
                FormSettings settings = null;
                var handled = p.OnDialog<Form>(dialog =>
                {
                    if (dialog is FormSettings)
                    {
                        // The click opens a message box, so it runs after this timer tick returns.
                        settings = (FormSettings)dialog;
                        // Selects the second tab, then queues the Initialize click.
                        Descendants(dialog).OfType<TabControl>().First().SelectedIndex = 1;
                        dialog.BeginInvoke((Action)Descendants(dialog).OfType<Button>().First(c => c.Text == Resources.ButtonName_Initialize).PerformClick);
                    }
                    else
                    {
                        // Answers the question with Yes, then queues OK on the settings dialog to
                        // run after this tick.
                        dialog.DialogResult = DialogResult.Yes;
                        settings.BeginInvoke((Action)Descendants(settings).OfType<Button>().First(c => c.Text == Resources.ButtonName_OK).PerformClick);
                    }
                });
                p.Call("SettingsFormDisplay");
                // Two forms were handled: the settings dialog and its question. Afterwards
                // TShort_Lp is back on in both the settings and the main window's checkbox, and
                // FTSetting_dB is still true.
                Assert.Equal(2, handled());
                Assert.True(Settings.Default.RTSetting_TShort_Lp);
                Assert.True(p.Get<CheckBox>("checkBoxTShortLp").Checked);
                Assert.True(Settings.Default.FTSetting_dB);
            }
        }

        [Fact]
        public void InitializeThenCancelBringsTheListDatesToTheDefaultFormat()
        {
            using (Program p = new Program())
            {
                // A non-default date format is set before the file is added.
                Settings.Default.OutputSetting_OutputFileDate = Resources.SettingDateFormatItme_Type2;
                p.Add(ConvertTests.RtLong().Save(p.InFolder, ConvertTests.RtLongName));
                var handled = p.OnDialog<Form>(dialog =>
                {
                    if (dialog is FormSettings)
                    {
                        Descendants(dialog).OfType<TabControl>().First().SelectedIndex = 1;
                        // The fifth Initialize button puts back the output settings; its click returns once the question is answered.
                        Button[] buttons = Descendants(dialog).OfType<Button>().ToArray();
                        // Both clicks run in one queued call. Initialize returns once the else
                        // branch has answered its question, and then Cancel closes the dialog.
                        dialog.BeginInvoke((Action)(() =>
                        {
                            buttons.Where(c => c.Text == Resources.ButtonName_Initialize).ElementAt(4).PerformClick();
                            buttons.First(c => c.Text == Resources.ButtonName_Cancel).PerformClick();
                        }));
                    }
                    else
                    {
                        dialog.DialogResult = DialogResult.Yes;
                    }
                });
                p.Call("SettingsFormDisplay");
                Assert.Equal(2, handled());
                // Although Cancel was pressed, the row's date is back in the default format.
                Assert.Equal("2022/11/12 14:13:59.0", p.List.Items[0].SubItems[8].Text);

                // Opening the dialog again and pressing OK keeps that format.
                var shown = p.OnDialog<FormSettings>(dialog => Descendants(dialog).OfType<Button>().First(c => c.Text == Resources.ButtonName_OK).PerformClick());
                p.Call("SettingsFormDisplay");
                Assert.Equal(1, shown());
                Assert.Equal("2022/11/12 14:13:59.0", p.List.Items[0].SubItems[8].Text);
            }
        }
    }
}
