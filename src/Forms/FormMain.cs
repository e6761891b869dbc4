/*
 * Main window of the converter. It collects files to convert into a checked list view from file
 * and folder dialogs, drag and drop, or command-line arguments, and keeps a most-recent-first
 * history of output folders in application settings, shown in the save-path combo box. The
 * constructor sets up controls, language, the settings tabs and the list sorter, and only then
 * loads any command-line paths. Every path that adds files funnels into ListviewFileDisplay, which
 * resets the per-batch counters and passes the paths to BackgroundWorkerReadFiles_Start.
 * Programmatic changes to check boxes, the save-path combo and the language combo detach their own
 * handlers first, so no handler runs as if the user had made the change.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using SA_A1_FileConverter.Converters;
using SA_A1_FileConverter.Converters.Util;
using SA_A1_FileConverter.Properties;

namespace SA_A1_FileConverter.Forms
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Header check box that mirrors whether every list item is checked. It is created by
        /// AddAllSelectCheckBox in the constructor, starts disabled, and is kept in step by
        /// UpdateCheckBoxAll.
        /// </summary>
        private CheckBox mCheckBoxAll;
        private bool mIsInitializing;
        /// <summary>
        /// Set from mouse-down until mouse-up or mouse-leave on the list. While it is set,
        /// ConverterFileListView_ItemCheck vetoes every check change, so mouse presses change check
        /// state only through the double-click path in ConverterFileListView_MouseDown.
        /// </summary>
        private bool mMouseDown;
        /// <summary>
        /// Per-batch counters for adding files. ListviewFileDisplay zeroes them before each read,
        /// and mListViewItemCount records how many items the list held before the batch began.
        /// </summary>
        private int mAddCount;
        private int mNotApplicableCount;
        private int mNotAddCount;
        private int mFnameCount;
        private int mListViewItemCount;
        /// <summary>
        /// Error text for the current read batch; ListviewFileDisplay sets it back to null before
        /// each batch.
        /// </summary>
        private string mErrorMessage;
        private showMessageBoxDelegate mShowMessageBoxDelegate;
        private addConvertFileListViewDelegate mAddConvertFileListViewDelegate;
        private DateTime startDate;
        private DateTime startDate2;
        /// <summary>
        /// Sorter installed on the list in the constructor with six column modes.
        /// </summary>
        private ListViewItemComparer listViewItemSorter;
        private string mSaveFolderPath;
        private resetListViewStatusDelegate mResetListViewStatusDelegate;
        private setListViewStatusDelegate mSetListViewStatusDelegate;
        private getListViewItmeShareChunkDataDelegate mGetListViewItmeShareChunkDataDelegate;
        private IContainer components;
        private MenuStrip menuStripMain;
        private ToolStripMenuItem toolStripMenuItemFile;
        private ToolStripMenuItem toolStripMenuItemConvertFile;
        private ToolStripMenuItem toolStripMenuItemSelectFiles;
        private ToolStripMenuItem toolStripMenuItemSelectFolders;
        private ToolStripMenuItem toolStripMenuItemDeleteItemFormListView;
        private ToolStripMenuItem toolStripMenuItemSaveTo;
        private ToolStripMenuItem toolStripMenuItemSaveToReference;
        private ToolStripMenuItem toolStripMenuItemOpenSaveFolder;
        private ToolStripMenuItem toolStripMenuItemExit;
        private ToolStripMenuItem toolStripMenuItemTools;
        private ToolStripMenuItem toolStripMenuItemSettings;
        private ToolStripMenuItem toolStripMenuItemHelp;
        private ToolStripMenuItem toolStripMenuItemVersionInfo;
        private ComboBox comboBoxSavePath;
        private Label labelSaveFolder;
        private Button buttonSelectSaveFolder;
        private Button buttonConvert;
        private Label labelFileList;
        private TabPage tabPageFT;
        private TabPage tabPageRT;
        private TabControl tabControlSettings;
        private GroupBox groupBoxRtTShort;
        private CheckBox checkBoxTShortLpeak;
        private CheckBox checkBoxTShortLmin;
        private CheckBox checkBoxTShortLmax;
        private CheckBox checkBoxTShortLeq;
        private CheckBox checkBoxTShortLp;
        private GroupBox groupBoxRtBand;
        private Label labelOctave3BandLower;
        private Label labelOctave3BandUpper;
        private Label labelOctave1BandLower;
        private Label labelOctave1BandUpper;
        private ComboBox comboBoxOctave3BandLower;
        private ComboBox comboBoxOctave3BandUpper;
        private Label labelOctave3Band;
        private ComboBox comboBoxOctave1BandLower;
        private ComboBox comboBoxOctave1BandUpper;
        private Label labelOctave1Band;
        private GroupBox groupBoxFtDimension;
        private CheckBox checkBoxPSD;
        private GroupBox groupBoxFtUnit;
        private CheckBox checkBoxDb;
        private ComboBox comboBoxUnit;
        private GroupBox groupBoxFtAmp;
        private ComboBox comboBoxAmplitudeType;
        private ComboBox comboBoxDimension;
        private Label labelDimension;
        private ColumnHeader columnHeaderProductType;
        private ColumnHeader columnHeaderFileName;
        private ColumnHeader columnHeaderProgressStatus;
        private ColumnHeader columnHeaderDataType;
        private ContextMenuStrip convertListcontextMenu;
        private ToolStripMenuItem ListViewToolStripMenuItemListDelete;
        private ColumnHeader columnHeaderCheckBox;
        private GroupBox groupBoxRtTLong;
        private CheckBox checkBoxTLongLN;
        private CheckBox checkBoxTLongLpeak;
        private CheckBox checkBoxTLongLmin;
        private CheckBox checkBoxTLongLmax;
        private CheckBox checkBoxTLongLE;
        private CheckBox checkBoxTLongLeq;
        private Label labelOctave3BandLowerHz;
        private Label labelOctave3BandUpperHz;
        private Label labelOctave1BandLowerHz;
        private Label labelOctave1BandUpperHz;
        private Button buttonSelectFolder;
        private Button buttonOpenSaveFolder;
        private BackgroundWorker backgroundWorkerConvert;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Button buttonCancel;
        private ProgressBar progressBar;
        private Button buttonListDelete;
        private Label labelListCount;
        private ColumnHeader columnHeaderStartTime;
        private ToolStripMenuItem ListViewToolStripMenuItemSelectFolders;
        private ToolStripMenuItem ListViewToolStripMenuItemSelectFiles;
        private ColumnHeader columnHeaderAmpUnit;
        private ColumnHeader columnHeaderChannelNumber;
        private Label labelCoverListView;
        private ToolStripMenuItem toolStripMenuItemFontSizeSettings;
        private ToolStripMenuItem toolStripMenuItemFontSizeLerge;
        private ToolStripMenuItem toolStripMenuItemFontSizeSmall;
        private ColumnHeader columnHeaderProductName;
        private CheckBox checkBoxDebugOutputAllSettingFT;
        private BackgroundWorker backgroundWorkerReadFiles;
        private ConvertFileListView listViewConverterFile;
        private ComboBox comboBoxDebugLanguage;
        private Label labelDebugChangeLanguage;
        private TabPage tabPageVAVM;
        private TabPage tabPageVAFFT;
        private SplitContainer splitContainer1;
        private Button buttonSelectFile;
        private GroupBox groupBoxVaVmOutputUnit;
        private RadioButton radioButtonVaVmIndividualSetting;
        private RadioButton radioButtonVaVmSettingForMeas;
        private GroupBox groupBoxVaVmAcc;
        private Label labelVaVmAccRmsEq;
        private CheckBox checkBoxVaVmAccOutput;
        private ComboBox comboBoxVaVmAccRmsEq;
        private Label labelVaVmAccUnit;
        private GroupBox groupBoxVaVmDisp;
        private ComboBox comboBoxVaVmDispUnit;
        private Label labelVaVmDispUnit;
        private ComboBox comboBoxVaVmDispRmsEq;
        private Label labelVaVmDispRmsEq;
        private CheckBox checkBoxVaVmDispOutput;
        private GroupBox groupBoxVaVmVel;
        private ComboBox comboBoxVaVmVelUnit;
        private Label labelVaVmVelUnit;
        private ComboBox comboBoxVaVmVelRmsEq;
        private Label labelVaVmVelRmsEq;
        private CheckBox checkBoxVaVmVelOutput;
        private ComboBox comboBoxVaVmAccUnit;
        private GroupBox groupBoxVaFftDisp;
        private ComboBox comboBoxVaFtDispUnit;
        private Label labelVafftDispUnit;
        private ComboBox comboBoxVaFtDispRmsEq;
        private Label labelVaFftDispRmsEq;
        private GroupBox groupBoxVaFftVel;
        private ComboBox comboBoxVaFtVelUnit;
        private Label labelVaFftVelUnit;
        private ComboBox comboBoxVaFtVelRmsEq;
        private Label labelVaFftVelRmsEq;
        private GroupBox groupBoxVaFftAcc;
        private ComboBox comboBoxVaFtAccUnit;
        private Label labelVaFftAccUnit;
        private ComboBox comboBoxVaFtAccRmsEq;
        private Label labelVaFftAccRmsEq;
        private GroupBox groupBoxVaFftUnit;
        private CheckBox checkBoxVaFtDb;
        private GroupBox groupBoxVaFftOutputUnit;
        private RadioButton radioButtonVaFftIndividualSetting;
        private RadioButton radioButtonVaFftSettingForMeas;
        private GroupBox groupBox0HzEnabled;
        private CheckBox checkBox0HzEnabled;
        /// <summary>
        /// The shared default settings instance. Changes made here last beyond this run only after
        /// Save is called, which is why each setter in this form is followed by mSettings.Save().
        /// </summary>
        private Properties.Settings mSettings = Properties.Settings.Default;
        private string[] mListItems = new string[9];

        public FormMain(string[] args)
        {

            // Must run first, because every later call in the constructor reads or changes
            // designer-created controls.
            InitializeComponent();
            AddAllSelectCheckBox();
            mCheckBoxAll.Enabled = false;

            // The value "system" leaves the language as it is. Any other saved value is applied
            // before InitializeResouces and the other initializers run.
            if (!mSettings.ApplicationLanguage.Equals("system"))
            {
                ChangedLanguage(mSettings.ApplicationLanguage);
            }
            InitializeResouces();
            Listview_SetEventHandler();
            SaveComboBoxPathInitialize();
            InitializeRTSetting();
            InitializeFTSetting();
            InitializeVAVMSetting();
            InitializeVAFTSetting();
            progressBar.Visible = false;
            buttonCancel.Enabled = false;
            listViewItemSorter = new ListViewItemComparer();
            // The six-element enum array starts with every entry at the enum's zero value, so each
            // column uses that comparer mode until something changes it.
            listViewItemSorter.ColumnModes = new ListViewItemComparer.ComparerMode[6];
            listViewConverterFile.ListViewItemSorter = listViewItemSorter;
            convertListcontextMenu.Items[2].Enabled = false;

            //ListViewフォントのデフォルト値が存在しない場合はデフォルト値をセットする
            InitializeListViewFont();
            // Restores the tab that was selected when the settings were last saved.
            tabControlSettings.SelectedIndex = mSettings.RtFtSetting_SelectedTab;

            //コマンドライン起動時
            if (args.Length != 0)
            {
                // Command-line arguments are treated as file or folder paths and loaded the same
                // way as dropped ones. The cover label is hidden only if the list already has
                // items when this call returns.
                ListviewFileDisplay(args);

                if (listViewConverterFile.Items.Count > 0)
                {
                    labelCoverListView.Visible = false;
                }
            }

            // Detached so that setting SelectedIndex to match the saved language does not run the
            // language-change handler. The mapping is "system" to 0, "ja" to 1, "en" to 2, and any
            // other value to 0.
            comboBoxDebugLanguage.SelectedIndexChanged -= comboBoxDebugLanguage_SelectedIndexChanged;
            if (mSettings.ApplicationLanguage.Equals("system"))
            {
                comboBoxDebugLanguage.SelectedIndex = 0;
            }
            else if (mSettings.ApplicationLanguage.Equals("ja"))
            {
                comboBoxDebugLanguage.SelectedIndex = 1;
            }
            else if (mSettings.ApplicationLanguage.Equals("en"))
            {
                comboBoxDebugLanguage.SelectedIndex = 2;
            }
            else 
            {
                comboBoxDebugLanguage.SelectedIndex = 0;
            }
            comboBoxDebugLanguage.SelectedIndexChanged += comboBoxDebugLanguage_SelectedIndexChanged;

            // The debug controls are hidden after their state is set, so the language combo still
            // holds the saved language even though the user cannot see it.
            checkBoxDebugOutputAllSettingFT.Visible = false;
            labelDebugChangeLanguage.Visible = false;
            comboBoxDebugLanguage.Visible = false;
        }

        #region メニューストリップ イベントハンドラ
        private void ToolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            // Close is called before Application.Exit, so the form goes through its normal closing
            // path before the message loop ends.
            Close();
            Application.Exit();
        }
        #endregion

        #region ファイル・サブフォルダ読み込み
        #region 画面フォーム イベントハンドラ
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Turns on double buffering for the file list once the form has loaded.
            listViewConverterFile.EnableDoubleBuffer();
        }
        private void ToolStripMenuItemSelectFiles_Click(object sender, EventArgs e)
        {
            // A null result means the dialog was cancelled, and nothing is added.
            string[] result = ShowFileSelectDialog();

            // 未選択
            if (result == null)
            {
                return;
            }

            ListviewFileDisplay(result);
        }

        private void ToolStripMenuItemSelectFolders_Click(object sender, EventArgs e)
        {
            selectReadFolder();
        }

        private void selectReadFolder()
        {
            // 変換対象データフォルダ選択
            string[] selectedFolder = new string[1];
            // The single folder is wrapped in a one-element array so it takes the same
            // ListviewFileDisplay path as several dropped paths. The folder is saved as the
            // last-used project folder only after it has been passed to the list, and only if a
            // folder was chosen.
            selectedFolder[0] = ShowFolderSelectDialog(false, mSettings.AppLastSelectProjectFolder);
            // 未選択
            if (String.IsNullOrEmpty(selectedFolder[0]))
            {
                return;
            }
            // 画面のリストビューに表示する
            ListviewFileDisplay(selectedFolder);
            mSettings.AppLastSelectProjectFolder = selectedFolder[0];
            mSettings.Save();
        }

        private void 一覧から削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears the whole conversion list, not just the selected items.
            ClearConvertFileList();
        }
        #endregion

        #region 事前チェック
        /// <summary>
        /// 保存先テキストボックスのドラッグアンドドロップ処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SavePassTextBox_DragEnter(object sender, DragEventArgs e)
        {
            // Decides the drag cursor for the save-path box. Copy is offered only when exactly one
            // existing directory is dragged, that directory lacks the System attribute, and its
            // path does not start with two backslashes. Files, multiple items and non-file data
            // all get None.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] droppedFileOrFolders = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                if (droppedFileOrFolders == null)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                // 複数ドロップ禁止
                if (1 < droppedFileOrFolders.Length)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                // ファイルではなくフォルダが放り込まれた場合
                if (System.IO.Directory.Exists(droppedFileOrFolders[0]))
                {
                    //選択したのがドライブなどのルートパスの場合は無効とする
                    DirectoryInfo di = new DirectoryInfo(droppedFileOrFolders[0]);
                    if ((di.Attributes & FileAttributes.System) == FileAttributes.System)
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }
                    // マイネットワーク強制ログオフ
                    if (droppedFileOrFolders[0].Substring(0, 2).Equals(@"\\"))
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// ドラッグアンドドロップによるフォルダ指定用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SavePassTextBox_DragDrop(object sender, DragEventArgs e)
        {
            // The System-attribute and double-backslash rules are enforced only in
            // SavePassTextBox_DragEnter; its None effect keeps such drops from reaching this
            // handler. This handler checks the count again, then the folder's existence and its
            // length.
            string[] droppedFileOrFolders = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            // 複数ドロップ禁止
            if (1 < droppedFileOrFolders.Length)
            {
                return;
            }

            foreach (string path in droppedFileOrFolders)
            {
                if (Directory.Exists(path))
                {
                    try
                    {
                        //保存フォルダ名文字数指定
                        string savePath = path;
                        // Paths longer than 190 characters are refused. For example, a
                        // 191-character folder path shows the limit message, and break ends the
                        // loop without changing the history.
                        if (savePath.Length > 190)
                        {
                            string message = String.Format(Resources.ErrorMessage_SaveFolderNameLimitLength, 190);
                            MessageBox.Show(this, message, Resources.MessageBoxTitle_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }

                        // An accepted folder moves to the top of the history through SetSavePass
                        // and is also remembered as the starting folder for the next folder
                        // dialog.
                        SetSavePass(savePath);
                        mSettings.AppLastSaveFolder = savePath;
                        mSettings.Save();
                    }
                    catch (DirectoryNotFoundException foundException)
                    {
                        Debug.WriteLine(foundException.StackTrace);
                    }
                    catch (FileNotFoundException foundException)
                    {
                        Debug.WriteLine(foundException.StackTrace);
                    }
                    catch (IOException ioException)
                    {
                        Debug.WriteLine(ioException.StackTrace);
                    }
                    catch (UnauthorizedAccessException undException)
                    {
                        Debug.WriteLine(undException.StackTrace);
                    }
                }
                else
                {
                    MessageBox.Show(this, Resources.ErrorMessage_SaveFolderDragDropFile, Resources.MessageBoxTitle_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 起動時のセーブパスコンボボックスに最近使用したパスをセットする
        /// </summary>
        public void SaveComboBoxPathInitialize()
        {
            // Rebuilds the combo from the saved history in stored order, so index 0 is the most
            // recent folder. Empty entries, which SetSavePass writes as padding, are skipped. If
            // no history exists yet, an empty collection is created in memory but not saved here.
            comboBoxSavePath.Items.Clear();

            if (mSettings.FormDataOutputPathHistory != null)
            {
                int pathnum = mSettings.FormDataOutputPathHistory.Count;

                for (int i = 0; i < pathnum; i++)
                {
                    if (!String.IsNullOrEmpty(mSettings.FormDataOutputPathHistory[i]))
                    {
                        comboBoxSavePath.Items.Add(mSettings.FormDataOutputPathHistory[i]);
                    }
                }

                if (0 < comboBoxSavePath.Items.Count)
                {
                    comboBoxSavePath.SelectedIndex = 0;
                }
            }
            else
            {
                mSettings.FormDataOutputPathHistory = new StringCollection();
            }
        }
        #endregion

        #region 保存先フォルダ
        /// <summary>
        /// 保存フォルダ>参照 を押下したときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 参照ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectSaveFolder();
        }

        /// <summary>
        /// 保存先指定用フォルダ選択からの処理
        /// 変換先の保存先フォルダ指定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectSaveFolderbutton_Click(object sender, EventArgs e)
        {
            SelectSaveFolder();
        }

        private void SelectSaveFolder()
        {
            // Checks run in this order: the folder must exist, must not be a path starting with
            // two backslashes, must not carry the System attribute, and must be at most 190
            // characters long. The first failing check shows its own message and stops.
            string saveFolder = ShowFolderSelectDialog(true, mSettings.AppLastSaveFolder);

            // 選択したものがセットされている
            if (!String.IsNullOrEmpty(saveFolder))
            {
                //フォルダが存在しない場合はメソッドを抜ける
                if (!Directory.Exists(saveFolder))
                {
                    MessageBox.Show(this, Resources.ErrorMessage_SaveFolderExists,
                                    Resources.MessageBoxTitle_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // 保存フォルダにマイ ネットワークを指定した場合
                if (saveFolder.Substring(0, 2).Equals(@"\\"))
                {
                    MessageBox.Show(this, Resources.ErrorMessage_SaveFolderCanNotChoose, Resources.MessageBoxTitle_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                //選択したのがドライブなどのルートパスの場合は無効とする
                DirectoryInfo di = new DirectoryInfo(saveFolder);
                if ((di.Attributes & FileAttributes.System) == FileAttributes.System)
                {
                    MessageBox.Show(this, Resources.ErrorMessage_SaveFolderSelectedSystemFolder, Resources.MessageBoxTitle_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                //保存フォルダ名文字数指定
                if (saveFolder.Length > 190)
                {
                    string message = String.Format(Resources.ErrorMessage_SaveFolderNameLimitLength, 190);
                    MessageBox.Show(this, message, Resources.MessageBoxTitle_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                //保存フォルダコンボボックスに保存
                SetSavePass(saveFolder);
                mSettings.AppLastSaveFolder = saveFolder;
                mSettings.Save();
            }
        }

        /// <summary>
        /// 保存先指定コンボボックスリストから、フォルダを選択したときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SavePassTextBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing an older entry moves it to the front of the history. The handler returns
            // early when the selection is cleared, so clearing never changes the history.
            if (comboBoxSavePath.SelectedItem == null)
            {
                return;
            }

            // selectedindexchangeで更新したことによって、再度イベントが発生しないようにイベント呼び出しを一時的にイベント呼び出しをマスクする
            comboBoxSavePath.SelectedIndexChanged -= SavePassTextBox_SelectedIndexChanged;

            // 項目の情報を取得してセットをリストとするファイルの先頭に追加する
            SetSavePass(comboBoxSavePath.SelectedItem.ToString());

            // イベントハンドラのマスク解除
            comboBoxSavePath.SelectedIndexChanged += SavePassTextBox_SelectedIndexChanged;
        }

        /// <summary>
        /// 保存フォルダ>クリアのメニューストリップ押下したときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void クリアToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only clears the selection. The early return on a null SelectedItem in the change
            // handler leaves the stored history untouched.
            comboBoxSavePath.SelectedIndex = -1;
        }

        /// <summary>
        /// 保存先をエクスプローラで開くをクリックしたときの処理
        /// 変換先の保存先フォルダを、Windowsのエクスプローラで開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 保存先をエクスプローラで開くToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string errorMessage = "";

            // Uses the combo's Text rather than its selected item, so a typed path is also
            // checked. An empty box and a folder that does not exist each produce their own
            // message.
            if (String.IsNullOrEmpty(comboBoxSavePath.Text))
            {
                errorMessage = Resources.ErrorMessage_SaveFolderIsNull;
            }
            else if (!Directory.Exists(comboBoxSavePath.Text))
            {
                errorMessage = Resources.ErrorMessage_OpenSaveFolderPathExists;
            }

            if (!String.IsNullOrEmpty(errorMessage))
            {
                MessageBox.Show(this, errorMessage, Resources.MessageBoxTitle_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Starting a process on a directory path opens that folder in the Windows shell.
            Process.Start(comboBoxSavePath.Text);
        }

        /// <summary>
        /// 保存先のパスをセーブメモリへセットする
        /// </summary>
        /// <param name="savePass">セットするパス</param>
        private void SetSavePass(string savePass)
        {
            // Puts savePass at the front of the history and always writes exactly
            // AppOutputPathHistoryNum entries, padding the end with empty strings and dropping the
            // oldest entries once the limit is reached. For example, with a limit of 3 and history
            // [A, B, C], saving D gives [D, A, B]. Saving B instead first removes B, then gives
            // [B, A, C].
            if (String.IsNullOrEmpty(savePass))
            {
                return;
            }

            // 保存を履歴の値の最大数で決めている。名前の部分も変更
            string[] tmpConvertSeveList = new string[mSettings.AppOutputPathHistoryNum];
            int fileNameCnt;
            if (mSettings.FormDataOutputPathHistory == null)
            {
                fileNameCnt = 0;
                mSettings.FormDataOutputPathHistory = new StringCollection();
            }
            else
            {
                // The count is read before any duplicate is removed, and the loop below indexes
                // the history using that count.
                fileNameCnt = mSettings.FormDataOutputPathHistory.Count;
                // 既にある場所と同じ場所が設定された場合は履歴側から削除
                if (mSettings.FormDataOutputPathHistory.Contains(savePass))
                {
                    mSettings.FormDataOutputPathHistory.Remove(savePass);
                }
            }

            // そして、保存先のテキストボックスを一番目に
            tmpConvertSeveList[0] = savePass;

            for (int i = 1; i < tmpConvertSeveList.Length; i++)
            {
                if ((i - 1) < fileNameCnt)
                {
                    tmpConvertSeveList[i] = mSettings.FormDataOutputPathHistory[i - 1];
                }
                else
                {
                    tmpConvertSeveList[i] = "";
                }
            }

            // The saved collection is replaced wholesale with the rebuilt array and then
            // persisted.
            mSettings.FormDataOutputPathHistory.Clear();
            mSettings.FormDataOutputPathHistory.AddRange(tmpConvertSeveList);
            mSettings.Save();

            // 保存先履歴コンボテキストボックスの生成
            comboBoxSavePath.Items.Clear();
            // Empty padding entries are left out of the combo, and index 0 selects the path just
            // saved.
            for (int i = 0; i < tmpConvertSeveList.Length; i++)
            {
                if (!tmpConvertSeveList[i].Equals(""))
                {
                    comboBoxSavePath.Items.Add(tmpConvertSeveList[i]);
                }
            }

            comboBoxSavePath.SelectedIndex = 0;
        }
        #endregion

        #region リストビュー
        #region ドラッグアンドドロップ&リスト削除
        /// <summary>
        /// Offers Copy for any file drop, without filtering. Which paths are usable is decided
        /// later, when they are read.
        /// </summary>
        private void Listview_DragEnter(object sender, DragEventArgs e)
        {
            listViewConverterFile.BeginUpdate();

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }

            listViewConverterFile.EndUpdate();
        }

        /// <summary>
        /// The cover label sits over the empty list, so its drag events are forwarded to make drops
        /// onto it behave like drops onto the list.
        /// </summary>
        private void CoverListViewLabel_DragEnter(object sender, DragEventArgs e)
        {
            Listview_DragEnter(sender, e);
        }

        /// <summary>
        /// リストビューにドラッグアンドドロップされた時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Listview_DragDrop(object sender, DragEventArgs e)
        {
            string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            // Sorted with the default string comparison, so paths are added in name order rather
            // than in the order the shell supplies them.
            Array.Sort(fileNames);

            ListviewFileDisplay(fileNames);
        }

        private void CoverListViewLabel_DragDrop(object sender, DragEventArgs e)
        {
            Listview_DragDrop(sender, e);
        }

        /// <summary>
        /// ConverterFileListView カーソルが項目の外に移動したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConverterFileListView_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the list ends the mouse-down state, just as releasing the button does, so a
            // release outside the list cannot leave check changes blocked.
            mMouseDown = false;
        }

        private void ConverterFileListView_MouseUp(object sender, MouseEventArgs e)
        {
            mMouseDown = false;
        }

        private void ConverterFileListView_MouseDown(object sender, MouseEventArgs e)
        {
            mMouseDown = true;
            // Only a double click toggles an item. Because mMouseDown is already true, ItemCheck
            // would veto the change, so the handler is detached while the item is flipped, the
            // "checked / total" label (for example "3 / 10") is refreshed, and the header box is
            // updated.
            if (2 <= e.Clicks)
            {
                ListView listView = (ListView)sender;
                ListViewItem listViewItem = listView.GetItemAt(e.X, e.Y);
                if (null != listViewItem)
                {
                    listViewConverterFile.ItemCheck -= ConverterFileListView_ItemCheck;
                    listViewItem.Checked = !listViewItem.Checked;
                    labelListCount.Text = listViewConverterFile.CheckedItems.Count + " / " + listViewConverterFile.Items.Count;
                    UpdateCheckBoxAll(listViewConverterFile.Items[listViewItem.Index].Checked, listViewItem.Index);
                    listViewConverterFile.ItemCheck += ConverterFileListView_ItemCheck;
                }
            }
        }

        //↓CheckBoxにチェックした時にListViewItemが選択されたままになるのを解除する
        public void ConverterFileListView_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Any check change made while a mouse button is held over the list is cancelled by
            // copying CurrentValue into NewValue.
            if (mMouseDown)
            {
                e.NewValue = e.CurrentValue;
                return;
            }
            // If the item being changed is one of several selected items, every selected item gets
            // the same new state, with the handler detached so each assignment does not run it
            // again. The count is then read from CheckedItems after the loop.
            if (listViewConverterFile.SelectedIndices.Count > 1
                && listViewConverterFile.Items[e.Index].Selected)
            {
                listViewConverterFile.ItemCheck -= ConverterFileListView_ItemCheck;
                foreach (ListViewItem item in listViewConverterFile.SelectedItems)
                {
                    item.Checked = e.NewValue == CheckState.Checked;
                }
                listViewConverterFile.ItemCheck += ConverterFileListView_ItemCheck;
                labelListCount.Text = listViewConverterFile.CheckedItems.Count + " / " + listViewConverterFile.Items.Count;
            }
            else
            {
                //変更するItemのみは NewValue と State に変更が反映されていないため、個数には反対のStateを集計する
                labelListCount.Text = listViewConverterFile.CheckedItems.Count + (e.NewValue == CheckState.Checked ? 1 : -1) + " / " + listViewConverterFile.Items.Count;
            }

            // Passes the pending state and the item's index, because the item's Checked property
            // does not yet hold the new value.
            UpdateCheckBoxAll(e.NewValue == CheckState.Checked, e.Index);
        }

        private void UpdateCheckBoxAll()
        {
            // Passing an index of -1 skips no item, so the header becomes checked only if every
            // item is checked. An empty list counts as all checked.
            UpdateCheckBoxAll(true, -1);
        }

        /// <summary>
        /// Works out the header state from the changing item's new state plus the current state of
        /// every other item. An unchecked new state sets the header to unchecked without a scan.
        /// For example, with items 0 and 1 checked and item 2 being checked, item 2 is skipped, the
        /// rest are checked, and the header becomes checked. The header is set with
        /// CheckBoxAll_Clicked detached, and only when its state actually differs.
        /// </summary>
        private void UpdateCheckBoxAll(bool nowChangedItemNewChecked, int nowChangedItemIndex)
        {
            //全て選択メニューのチェック状態更新
            bool newChecked = nowChangedItemNewChecked;	//一番最後にイベントが発生したItemのチェック状態

            if (newChecked == true)
            {
                foreach (ListViewItem item in listViewConverterFile.Items)
                {
                    //このイベントで変更中のItemはスキップする
                    if (item.Index != nowChangedItemIndex)
                    {
                        if (item.Checked == false)
                        {
                            newChecked = false;
                            break;
                        }
                    }
                }
            }


            if (mCheckBoxAll.Checked != newChecked)
            {
                mCheckBoxAll.CheckedChanged -= CheckBoxAll_Clicked;
                mCheckBoxAll.Checked = newChecked;
                mCheckBoxAll.CheckedChanged += CheckBoxAll_Clicked;
            }
        }
        #endregion

        /// <summary>
        /// 選択された項目のエラーメッセージをステータスバーに表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConverterFileListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The status bar changes only when exactly one item is selected. The item's Tag is
            // read as a ShareChunk, and its errorCord is turned into a message. With no selection
            // or several selected items, the previous text stays.
            if (1 == listViewConverterFile.SelectedItems.Count)
            {
                ShareChunk shareChunk = (ShareChunk)listViewConverterFile.SelectedItems[0].Tag;
                toolStripStatusLabel1.Text = ErrorManager.GetErrorMessage(shareChunk.errorCord);
            }
        }

        /// <summary>
        /// マウスのイベントハンドラに関して設定する
        /// </summary>
        private void Listview_SetEventHandler()
        {
            // These handlers are attached in code once, from the constructor. Calling this method
            // again would attach each handler a second time.
            listViewConverterFile.DragEnter += new DragEventHandler(Listview_DragEnter);
            listViewConverterFile.DragDrop += new DragEventHandler(Listview_DragDrop);
            listViewConverterFile.ItemCheck += new ItemCheckEventHandler(ConverterFileListView_ItemCheck);
        }
        #endregion
        public void ListviewFileDisplay(string[] fullNames)
        {
            // The whole batch is refused when the list already holds Constant.CONVERT_FILE_LIMIT
            // items or more. Only the current count is checked here, not the size of the incoming
            // batch.
            if (Constant.CONVERT_FILE_LIMIT <= listViewConverterFile.Items.Count)
            {
                string message = String.Format(Resources.ErrorMessage_ConvertFileListViewLimit, Constant.CONVERT_FILE_LIMIT);
                MessageBox.Show(this, message,
                                Resources.MessageBoxTitle_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            mAddCount = 0;
            mNotApplicableCount = 0;
            mNotAddCount = 0;
            mFnameCount = 0;
            // Captures the item count from before the batch, so later counting can tell new items
            // from ones already in the list.
            mListViewItemCount = listViewConverterFile.Items.Count;
            mErrorMessage = null;

            // Clears the selection before reading starts, so the status text and multi-select
            // check logic do not act on old items while new ones arrive.
            listViewConverterFile.SelectedItems.Clear();

            BackgroundWorkerReadFiles_Start(fullNames);
        }
        #endregion
    }
}
