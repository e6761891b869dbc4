using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SA_A1_FileConverter.Forms;
using SA_A1_FileConverter.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MeasurementFileConverter.Tests
{
    /// <summary>
    /// One main window with default settings, driven through the program's own steps: AddListFile
    /// as the read worker calls it for each path, then what ConvertButton_Click starts a batch
    /// with: the answer settings cleared and backgroundWorkerConvert_DoWork run with the form's
    /// worker, whose progress handler then fills the status column.
    /// </summary>
    internal sealed class Program : IDisposable
    {
        public FormMain Form;
        public readonly string InFolder = NewFolder();
        public readonly string OutFolder = NewFolder();

        public Program(bool defaults = true)
        {
            if (defaults) ResetSettings();
            Form = new FormMain(new string[0]);
        }

        /// <summary>Puts every setting back to its default, stored values of an earlier run too.</summary>
        public static void ResetSettings()
        {
            // Mono's Reset puts back only the values that this run has already read.
            string read = Settings.Default.OutputSetting_OutputFileDate;
            Settings.Default.Reset();
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "mfc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public T Get<T>(string name)
        {
            return (T)typeof(FormMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
        }

        public object Call(string name, params object[] args)
        {
            return typeof(FormMain).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(Form, args);
        }

        public ListView List { get { return Get<ListView>("listViewConverterFile"); } }

        public string Status(int row) { return List.Items[row].SubItems[7].Text; }

        public void Add(params string[] paths)
        {
            foreach (string path in paths) Call("AddListFile", path);
        }

        public void Convert()
        {
            typeof(FormMain).GetField("mSaveFolderPath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Form, OutFolder);
            Settings.Default.MessageBox_ConvertCheckFileExists_NotDisply = false;
            Settings.Default.MessageBox_ConvertCheckFileExists_Result = 0;
            Settings.Default.BGWorkerCancelFlag = false;
            BackgroundWorker worker = Get<BackgroundWorker>("backgroundWorkerConvert");
            worker.WorkerReportsProgress = true;
            Call("backgroundWorkerConvert_DoWork", worker, new DoWorkEventArgs(List.CheckedItems.Count));
            Application.DoEvents();
        }

        public string[] Output(string name)
        {
            return File.ReadAllLines(Path.Combine(OutFolder, name));
        }

        /// <summary>Runs this thread's messages, where a background worker ends, until done or five seconds have passed.</summary>
        public static void Until(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        /// <summary>Handles each shown dialog of type T once; returns the count handled.</summary>
        public Func<int> OnDialog<T>(Action<T> handle) where T : Form
        {
            HashSet<T> handled = new HashSet<T>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (T dialog in Application.OpenForms.OfType<T>().Where(d => d.Visible && handled.Add(d)).ToArray())
                {
                    handle(dialog);
                }
            };
            timer.Start();
            return () => { timer.Dispose(); return handled.Count; };
        }

        /// <summary>Answers every overwrite question with the named button.</summary>
        public Func<int> Answer(string button, bool applyToAll)
        {
            return OnDialog<FormMessageBox>(box =>
            {
                ((CheckBox)box.Controls.Find("checkBox", true)[0]).Checked = applyToAll;
                ((Button)box.Controls.Find(button, true)[0]).PerformClick();
            });
        }

        public void Dispose()
        {
            Form.Dispose();
            Directory.Delete(InFolder, true);
            Directory.Delete(OutFolder, true);
        }
    }
}
