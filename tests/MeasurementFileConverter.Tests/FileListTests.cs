/*
 * Tests the main window's file list by calling its private handlers through the Program helper's
 * reflection. Read runs the read worker's DoWork handler synchronously on the test thread with the
 * given paths. Column collects one sub-item column of every row in list order. Files come from
 * ConvertTests builders saved into the helper's temporary input folder, and each test disposes the
 * helper, which deletes its folders. The checks cover folder searches and duplicates, sorting, the
 * tick-all box and deleting, a failed read, a command-line start, and the save-folder history with
 * its stored settings.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SA_A1_FileConverter.Forms;
using SA_A1_FileConverter.Properties;
using Xunit;

namespace MeasurementFileConverter.Tests
{
    public class FileListTests
    {
        private static void Read(Program p, params string[] paths)
        {
            // The worker is passed with progress reporting on, since
            // BackgroundWorker.ReportProgress throws when it is off. The paths go in as the
            // event's Argument, and Call looks the handler up by these arguments' runtime types.
            p.Call("BackgroundWorkerReadFiles_DoWork", new BackgroundWorker { WorkerReportsProgress = true }, new DoWorkEventArgs(paths));
        }

        private static string[] Column(Program p, int column)
        {
            // Reads the given sub-item index of each row in display order; index 6 is the File
            // Name column.
            return p.List.Items.Cast<ListViewItem>().Select(item => item.SubItems[column].Text).ToArray();
        }

        [Fact]
        public void FolderSearchAddsEachValidFileOnce()
        {
            using (Program p = new Program())
            {
                // The valid files sit at different depths, in a and in b/c, so the search has to
                // go into subfolders.
                Directory.CreateDirectory(Path.Combine(p.InFolder, "a"));
                Directory.CreateDirectory(Path.Combine(p.InFolder, "b", "c"));
                string rt = ConvertTests.RtLong().Save(Path.Combine(p.InFolder, "a"), ConvertTests.RtLongName);
                ConvertTests.FtPws().Save(Path.Combine(p.InFolder, "b", "c"), ConvertTests.FtPwsName);
                // Folder b also holds an empty .bin file and a .txt file.
                File.WriteAllText(Path.Combine(p.InFolder, "b", "readme.bin"), "");
                File.WriteAllText(Path.Combine(p.InFolder, "b", "notes.txt"), "");

                // Reading the root folder should list both valid files in this order. The empty
                // readme.bin should be counted once as not applicable, and notes.txt should not be
                // counted at all.
                Read(p, p.InFolder);
                Assert.Equal(new[] { ConvertTests.RtLongName, ConvertTests.FtPwsName }, Column(p, 6));
                Assert.Equal(1, p.Get<int>("mNotApplicableCount"));
                ListViewItem row = p.List.Items[0];
                // Checks columns 2 to 5 of the Long file's row; the Trim allows column 3 to carry
                // padding.
                Assert.Equal(new[] { "A1-06", "RT", "T-Long", "1" }, new[] { row.SubItems[2].Text, row.SubItems[3].Text.Trim(), row.SubItems[4].Text, row.SubItems[5].Text });
                Assert.Equal("2022/11/12 14:13:59.0", row.SubItems[8].Text);
                Assert.Equal("Power Spectrum", p.List.Items[1].SubItems[4].Text);

                // Reading a path that is already listed adds no row and raises mNotAddCount to 1.
                Read(p, rt);
                Assert.Equal(2, p.List.Items.Count);
                Assert.Equal(1, p.Get<int>("mNotAddCount"));
            }
        }

        [Fact]
        public void ListSortsChecksAndDeletes()
        {
            using (Program p = new Program())
            {
                // Two rows: T-Long is added before Power Spectrum.
                p.Add(ConvertTests.RtLong().Save(p.InFolder, ConvertTests.RtLongName), ConvertTests.FtPws().Save(p.InFolder, ConvertTests.FtPwsName));
                // Mono sorts the rows of a list view that has a window.
                System.IntPtr window = p.List.Handle;
                // The first click on column 4 sorts ascending and marks its header with an up
                // triangle. The second click reverses the order and shows a down triangle.
                // Clicking column 0 then clears column 4's mark.
                p.Call("ConverterFileListView_ColumnClick", p.List, new ColumnClickEventArgs(4));
                Assert.Equal(new[] { "Power Spectrum", "T-Long" }, Column(p, 4));
                Assert.Equal("Data Type \u25B2", p.List.Columns[4].Text);
                p.Call("ConverterFileListView_ColumnClick", p.List, new ColumnClickEventArgs(4));
                Assert.Equal(new[] { "T-Long", "Power Spectrum" }, Column(p, 4));
                Assert.Equal("Data Type \u25BC", p.List.Columns[4].Text);
                p.Call("ConverterFileListView_ColumnClick", p.List, new ColumnClickEventArgs(0));
                Assert.Equal("Data Type", p.List.Columns[4].Text);

                // With the settings tab at index 3, ending the file display must not move it.
                TabControl tabs = p.Get<TabControl>("tabControlSettings");
                tabs.SelectedIndex = 3;
                p.Form.EndListviewFileDisplay();
                // Ring and FFT files together leave the settings tab as it is.
                Assert.Equal(3, tabs.SelectedIndex);
                // After the display ends, the tick-all box is on. Turning it off unticks every
                // row, and the count label reads ticked over total, here 0 / 2.
                Assert.True(p.Get<CheckBox>("mCheckBoxAll").Checked);
                p.Get<CheckBox>("mCheckBoxAll").Checked = false;
                Assert.Empty(p.List.CheckedItems);
                Assert.Equal("0 / 2", p.Get<Label>("labelListCount").Text);

                // Any selection is cleared first so that only the first row is deleted; the label
                // then reads 0 / 1.
                p.List.SelectedItems.Clear();
                p.List.Items[0].Selected = true;
                p.Call("ListDeleteButton_Click", p.List, System.EventArgs.Empty);
                Assert.Single(p.List.Items);
                Assert.Equal("0 / 1", p.Get<Label>("labelListCount").Text);
            }
        }

        [Fact]
        public void AReadThatFailsEndsWithAMessage()
        {
            using (Program p = new Program())
            {
                // One valid Long file is saved alongside the T-Short file built below, which
                // should fail the read.
                string rt = ConvertTests.RtLong().Save(p.InFolder, ConvertTests.RtLongName);
                // A T-Short file from serial 597 on is checked against the time in its name, whose month 13 does not exist.
                BinFile f = ConvertTests.Rt(0, 1, 48, 200);
                // Writes 597 as a ushort at offset 58 of the built file, then moves the writer
                // back to the end before saving.
                f.W.Seek(58, SeekOrigin.Begin); f.W.Write((ushort)597); f.W.Seek(0, SeekOrigin.End);
                string tShort = f.Save(p.InFolder, "RT_Short_A1-06_20221312_141359_0059.bin");
                // Touching Handle creates the form's window before the read starts.
                System.IntPtr window = p.Form.Handle;
                TabControl tabs = p.Get<TabControl>("tabControlSettings");
                // Starting on tab 1 means the later switch to tab 0 shows that the tab was chosen
                // by the read.
                tabs.SelectedIndex = 1;
                // Answers every shown form, here the error message, with OK. Calling shown() later
                // stops the timer and returns how many forms were handled.
                var shown = p.OnDialog<Form>(dialog => dialog.DialogResult = DialogResult.OK);
                p.Form.ListviewFileDisplay(new[] { rt, tShort });
                // The convert button coming back on marks the end of the read; Until gives up
                // after about five seconds.
                Program.Until(() => p.Get<Button>("buttonConvert").Enabled);
                Assert.Equal(1, shown());
                // Only the Long file reached the list.
                Assert.Equal(new[] { ConvertTests.RtLongName }, Column(p, 6));
                // Only ring files were read: their tab is shown.
                Assert.Equal(0, tabs.SelectedIndex);
            }
        }

        [Fact]
        public void AllTicksEveryRowAfterACommandLineStart()
        {
            using (Program p = new Program())
            {
                // Two saved files are given as command-line arguments.
                string[] args = { ConvertTests.RtLong().Save(p.InFolder, ConvertTests.RtLongName), ConvertTests.FtPws().Save(p.InFolder, ConvertTests.FtPwsName) };
                // The window the helper made is disposed and replaced. The helper's Dispose later
                // disposes the new one, since it disposes whatever Form holds.
                p.Form.Dispose();
                p.Form = new FormMain(args);
                CheckBox all = p.Get<CheckBox>("mCheckBoxAll");
                // The tick-all box becoming enabled marks that the start-up read has listed both
                // files.
                Program.Until(() => all.Enabled);
                Assert.Equal(2, p.List.Items.Count);
                // Turning the box off and then on ticks both rows; turning it off again unticks
                // them all.
                all.Checked = false;
                all.Checked = true;
                Assert.Equal(2, p.List.CheckedItems.Count);
                all.Checked = false;
                Assert.Empty(p.List.CheckedItems);
            }
        }

        [Fact]
        public void SaveFolderHistoryKeepsTheMostRecentFirst()
        {
            using (Program p = new Program())
            {
                // The history keeps three entries.
                Settings.Default.AppOutputPathHistoryNum = 3;
                string[] folders = Enumerable.Range(0, 4).Select(i => Directory.CreateDirectory(Path.Combine(p.OutFolder, "s" + i)).FullName).ToArray();
                // Trace: s0 gives [s0], s1 gives [s1, s0] and s2 gives [s2, s1, s0]. Then s3 gives
                // [s3, s2, s1], dropping s0, and s1 again moves to the front: [s1, s3, s2].
                foreach (string folder in folders.Concat(new[] { folders[1] })) p.Call("SetSavePass", folder);
                ComboBox combo = p.Get<ComboBox>("comboBoxSavePath");
                Assert.Equal(new[] { folders[1], folders[3], folders[2] }, combo.Items.Cast<string>());

                // A dropped folder longer than 190 characters is refused with a message.
                string longFolder = p.OutFolder;
                while (longFolder.Length <= 190) longFolder = Path.Combine(longFolder, new string('x', 40));
                // The path is built from 40-character segments until it passes 190 characters, and
                // is created so the drop names a folder that exists.
                Directory.CreateDirectory(longFolder);
                var refused = p.OnDialog<Form>(dialog => dialog.DialogResult = DialogResult.OK);
                // Dropping it on the combo box should bring up exactly one message and leave
                // folders[1] as the first entry.
                p.Call("SavePassTextBox_DragDrop", combo, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { longFolder }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Equal(1, refused());
                Assert.Equal(folders[1], combo.Items[0]);

                // Reload drops unsaved values, so the second window, built without resetting
                // settings, shows only the history that was stored.
                Settings.Default.Reload();
                using (Program restarted = new Program(false))
                {
                    Assert.Equal(new[] { folders[1], folders[3], folders[2] }, restarted.Get<ComboBox>("comboBoxSavePath").Items.Cast<string>());
                }
            }
        }
    }
}
