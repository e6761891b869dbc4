/*
 * Loads measurement files into the conversion list on a background worker, then unlocks the form
 * and reports the result. BackgroundWorkerReadFiles_Start locks the UI, detaches the list's
 * ItemCheck and SelectedIndexChanged handlers and starts the worker.
 * BackgroundWorkerReadFiles_DoWork runs on the worker thread: it expands folders through
 * SeatchDirectory, sorts the paths and passes each one to AddListFile. AddListFile filters the
 * file, parses it with Share, may patch some files in place behind a ".bak" backup, and hands the
 * row to AddConvertFileListView, which marshals to the UI thread.
 * BackgroundWorkerReadFiles_RunWorkerCompleted undoes the lock and calls EndListviewFileDisplay,
 * and the counters mAddCount, mNotAddCount and mErrorMessage carry the outcome between these
 * steps.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using SA_A1_FileConverter.Converters;
using SA_A1_FileConverter.Converters.Util;

namespace SA_A1_FileConverter.Forms
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Runs last in a read, from the completion handler. When no row was added and no duplicate
        /// was found, it only shows a message and returns, so the list cover label, the select-all
        /// checkbox and the tab stay as they were. Otherwise it reveals the list, enables
        /// context-menu item 2, may switch the settings tab to match the kinds of file now listed,
        /// and shows any error message that was collected during the read.
        /// </summary>
        public void EndListviewFileDisplay()
        {
            // 有効なデータファイルが読み込まれなかった場合
            if (mAddCount <= 0 && mNotAddCount <= 0)
            {
                // The form is activated before the message box so that the box is owned by a
                // foreground window.
                this.Activate();
                // An empty mErrorMessage means nothing went wrong, only that nothing usable was
                // found. A set message, such as the long-path error from SeatchDirectory, is shown
                // instead of the generic one.
                if (String.IsNullOrEmpty(mErrorMessage))
                {
                    MessageBox.Show(this,
                                    Properties.Resources.ErrorMessage_ListViewDragDropNoEffectiveFile,
                                    Properties.Resources.MessageBoxTitle_Information,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(this,
                                    mErrorMessage,
                                    Properties.Resources.MessageBoxTitle_Information,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Returning here also skips the final mErrorMessage check, so the error text is
                // shown only once.
                return;
            }

            if (this.labelCoverListView.Visible)
            {
                this.labelCoverListView.Visible = false;
            }

            // The select-all checkbox is re-synced with the list before it is enabled again.
            UpdateCheckBoxAll();
            mCheckBoxAll.Enabled = true;

            // コンテキストメニューの削除ボタンが有効になってなかったら
            if (!this.convertListcontextMenu.Items[2].Enabled)
            {
                // 読み込みが終わっているので、コンテキストメニューの削除ボタンを有効にする。
                this.convertListcontextMenu.Items[2].Enabled = true;
            }

            // 登録したデバイスのチェック。
            if (mAddCount > 0)
            {
                // A flag stays true while no file of that kind has been seen. Column 3 holds the
                // file-type text. "RT" is tested first, so a text containing both "RT" and "FT"
                // counts as ring only. "VAFT" contains "FT", so it counts as FFT.
                bool RingFlag = true;
                bool FftFlag = true;
                bool VMFlag = true;
                // 読んだファイルを何種類か判別する。
                for (int i = 0; i < this.listViewConverterFile.Items.Count; i++)
                {
                    // リングファイルなら
                    if (this.listViewConverterFile.Items[i].SubItems[3].Text.IndexOf("RT") >= 0)
                    {
                        RingFlag = false;
                    }
                    // FFTファイルなら
                    else if (this.listViewConverterFile.Items[i].SubItems[3].Text.IndexOf("FT") >= 0)
                    {
                        FftFlag = false;
                    }
                    // VMファイルなら
                    else if (this.listViewConverterFile.Items[i].SubItems[3].Text.IndexOf("VM") >= 0)
                    {
                        VMFlag = false;
                    }

                    // リングとFFTが含まれていたら終了
                    if (RingFlag == false && FftFlag == false)
                    {
                        // Once both ring and FFT files are present, no single-kind tab can be
                        // chosen, so the scan stops early.
                        break;
                    }
                }
                // The tab changes only when exactly one kind is present. For example, rows of
                // types RT and RT select tab 0, while rows of RT and VM leave the current tab
                // unchanged.
                if (RingFlag == false && FftFlag == true && VMFlag == true)
                {
                    // リングタブを表示
                    this.tabControlSettings.SelectedIndex = 0;
                }
                else if (RingFlag == true && FftFlag == false && VMFlag == true)
                {
                    // FFTタブを表示
                    this.tabControlSettings.SelectedIndex = 1;
                }
                else if (RingFlag == true && FftFlag == true && VMFlag == false)
                {
                    // 振動コントロールタブを表示
                    this.tabControlSettings.SelectedIndex = 2;
                }
            }

            // This branch runs when rows were added or duplicates were found. It still reports an
            // error gathered during the read, for example a write error set by the completion
            // handler.
            if (!String.IsNullOrEmpty(mErrorMessage))
            {
                MessageBox.Show(this,
                                mErrorMessage,
                                Properties.Resources.MessageBoxTitle_Information,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// メッセージボックスを表示する
        /// </summary>
        private void ShowMessageBox(IWin32Window owner, string message, string title, MessageBoxButtons button,
            MessageBoxIcon icon)
        {
            // DoWork and AddListFile call this from the worker thread. Invoke runs the same method
            // on the UI thread and blocks the worker until the box is closed.
            // mShowMessageBoxDelegate must already exist, and BackgroundWorkerReadFiles_Start
            // creates it.
            if (InvokeRequired)
            {
                // The arguments are passed in the same order as the method's parameters, because
                // the delegate points back at this method.
                Invoke(mShowMessageBoxDelegate, new object[] { owner, message, title, button, icon });
                return;
            }

            // On the UI thread the box is shown directly.
            MessageBox.Show(owner, message, title, button, icon);
        }

        #region バックグラウンドワーカー

        /// <summary>
        /// バックグラウンド読み込み開始時処理
        /// </summary>
        /// <param name="DirectoryFiles">読込対象のファイル配列</param>
        private void BackgroundWorkerReadFiles_Start(string[] DirectoryFiles)
        {
            // With no paths, nothing is locked and no worker starts.
            if (DirectoryFiles == null)
            {
                return;
            }

            // 作成するViewの表示を非表示にする。
            this.listViewConverterFile.BeginUpdate();

            // イベント解除
            this.listViewConverterFile.ItemCheck -= this.ConverterFileListView_ItemCheck;
            // The handlers are detached so that marking each new row checked and selected in
            // AddConvertFileListView does not fire them once per row.
            // BackgroundWorkerReadFiles_RunWorkerCompleted re-attaches them, so the two methods
            // must always run as a pair.
            this.listViewConverterFile.SelectedIndexChanged -= this.ConverterFileListView_SelectedIndexChanged;

            // The form is locked while the read runs, and only the cancel button stays usable. The
            // completion handler restores each of these controls.
            this.ControlBox = false;    // コントロールボックスを非表示にする
            menuStripMain.Enabled = false;  //メニューを無効にする
            buttonSelectSaveFolder.Enabled = false; // 保存先フォルダ選択ボタンを無効にする
            buttonSelectFile.Enabled = false; // ファイル選択ボタンを無効にする
            buttonSelectFolder.Enabled = false; // フォルダ選択ボタンを無効にする
            buttonListDelete.Enabled = false;   //リストを消去を無効にする
            buttonConvert.Enabled = false;  // 変換ボタンを無効にする
            buttonOpenSaveFolder.Enabled = false;   // 保存先フォルダを開くボタンを無効にする
            tabControlSettings.Enabled = false; // 出力ファイルの種類選択タブコントロール
            listViewConverterFile.Enabled = false;//変換リストを無効にする
            comboBoxSavePath.Enabled = false;//保存フォルダのコンボボックスを無効にする
            mCheckBoxAll.Enabled = false;
            // The cancel button sets CancellationPending, which DoWork checks before each path and
            // each file.
            buttonCancel.Enabled = true;//キャンセルボタンを有効にする。

            // リストビューに追加するデリゲートのチェック
            if (mAddConvertFileListViewDelegate == null)
            {
                // 生成
                mAddConvertFileListViewDelegate = new addConvertFileListViewDelegate(AddConvertFileListView);
            }

            // メッセージボックス表示デリゲートのチェック
            if (mShowMessageBoxDelegate == null)
            {
                // 生成
                mShowMessageBoxDelegate = new showMessageBoxDelegate(ShowMessageBox);
            }

            // 読込状況表示プログレスバーの設定
            progressBar.Style = ProgressBarStyle.Marquee;
            progressBar.Minimum = 0;
            // This first Maximum is only the number of dropped paths. The bar stays in marquee
            // style until DoWork reports progress 1, and the ProgressChanged handler then sets the
            // real file total.
            progressBar.Maximum = DirectoryFiles.Length;
            progressBar.Value = 0;
            progressBar.Visible = true;

            // バックグラウンドのプロパティの設定
            backgroundWorkerReadFiles.WorkerReportsProgress = true;
            // Cancellation is also requested from inside AddListFile after a write error. The
            // running DoWork then stops at its next loop check.
            backgroundWorkerReadFiles.WorkerSupportsCancellation = true;

            // ステータスラベルの初期値の設定
            toolStripStatusLabel1.Text = Properties.Resources.StatusLabelMessage_ExecutionFileReading;

            // バックグラウンド開始
            backgroundWorkerReadFiles.RunWorkerAsync(DirectoryFiles);
        }

        /// <summary>
        /// バックグラウンド進捗状況更新処理
        /// </summary>
        private void BackgroundWorkerReadFiles_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // プログレスバーの更新
            this.progressBar.Value = e.ProgressPercentage;

            // プログレスバーの最大値の更新
            if (this.progressBar.Value == 1)
            {
                // Progress value 1 is reported exactly once, after the file list is built, and its
                // UserState is the int total.
                this.progressBar.Style = ProgressBarStyle.Continuous;
                // The total is the file count plus one, because DoWork's counter starts at 1. For
                // example, with 5 files the Maximum is 6, the reports after each file go 2, 3, 4,
                // 5, 6, and the bar ends full.
                this.progressBar.Maximum = (int)e.UserState;
            }
            else
            {
                // ステータスラベルの更新
                this.toolStripStatusLabel1.Text = e.UserState.ToString();
            }

            // 一つでもリストに入ったらリストビューの表示を見えるようにする。
            if (this.listViewConverterFile.Items.Count > 0)
            {
                // The cover label is hidden as soon as the first row has arrived, without waiting
                // for the read to finish.
                if (this.labelCoverListView.Visible)
                {
                    this.labelCoverListView.Visible = false;
                }
            }
        }

        /// <summary>
        /// バックグラウンド再帰探索処理
        /// </summary>
        /// <param name="path">検索するフォルダパス</param>
        /// <param name="fileList">再帰検索したファイルパスのリスト</param>
        private void SeatchDirectory(string path, ref List<string> fileList)
        {
            // Walks the tree depth-first, adding the "*.bin" files of each folder before
            // descending into its subfolders. Each recursion level has its own catch, so a failing
            // subfolder is skipped while its siblings and the files already gathered are kept.
            // Missing or inaccessible folders are skipped silently. Any other IOException, which
            // includes PathTooLongException, stores the long-path message in mErrorMessage for
            // EndListviewFileDisplay to show.
            try
            {
                // フォルダ配下の*.binファイルを検索
                foreach (string file in Directory.GetFiles(path, "*.bin", System.IO.SearchOption.TopDirectoryOnly))
                {
                    fileList.Add(file);
                }

                //'再帰処理
                foreach (string childPath in Directory.GetDirectories(path))
                {
                    SeatchDirectory(childPath, ref fileList);
                }
            }
            catch (DirectoryNotFoundException)
            {
            }
            catch (FileNotFoundException)
            {
            }
            catch (IOException)
            {
                mErrorMessage = Properties.Resources.ErrorMessage_CanNotReadPathTheLongLength;
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// リストファイル読み込み中バックグラウンド処理
        /// </summary>
        private void BackgroundWorkerReadFiles_DoWork(object sender, DoWorkEventArgs e)
        {
            // Unless the setting is "system", ChangedLanguage is applied on this worker thread
            // too, before any resource string below is read.
            if (!mSettings.ApplicationLanguage.Equals("system"))
            {
                ChangedLanguage(mSettings.ApplicationLanguage);
            }

            BackgroundWorker backgroundWorker = (BackgroundWorker)sender;
            // e.Argument carries the array that BackgroundWorkerReadFiles_Start passed to
            // RunWorkerAsync.
            string[] DirectoryFiles = (string[])e.Argument;

            // 進捗状況の初期値の設定
            backgroundWorker.ReportProgress(0, Properties.Resources.StatusLabelMessage_ExecutionFileReading);

            List<string> fileList = new List<string>();
            // First pass: each folder is expanded recursively, and any other path is kept as
            // given. AddListFile later drops paths that are not existing files.
            foreach (string path in DirectoryFiles)
            {
                // キャンセル
                if (backgroundWorker.CancellationPending)
                {
                    // Setting e.Cancel marks the run as cancelled, and the completion handler
                    // still runs.
                    e.Cancel = true;
                    return;
                }

                if (Directory.Exists(path) == true)
                {
                    // A drive root such as "C:\" ends the whole read before any file is added,
                    // including files from the other dropped paths. The completion handler then
                    // runs as it would for a normal finish.
                    if (Regex.IsMatch(path, @"[a-zA-Z]:\\$"))
                    {
                        ShowMessageBox(this, Properties.Resources.ErrorMessage_SaveFolderDragDropInvalidFolder,
                                       Properties.Resources.MessageBoxTitle_Error,
                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    SeatchDirectory(path, ref fileList);
                }
                else
                {
                    fileList.Add(path);
                }
            }

            // The collected paths are sorted, so files are processed in path order regardless of
            // the order they were dropped in.
            string[] fileArray = fileList.ToArray();
            Array.Sort(fileArray);
            // This report switches the bar to continuous mode and sets its real maximum.
            backgroundWorker.ReportProgress(1, fileArray.Length + 1);
            int count = 1;

            // ディレクトリ内のファイル分ループ
            foreach (string path in fileArray)
            {
                // キャンセル
                if (backgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                // The limit counts the rows listed before this read plus those added in it.
                // Reaching the limit stops the read with a message, and the files already added
                // stay in the list.
                if (mListViewItemCount + mAddCount >= Constant.CONVERT_FILE_LIMIT)
                {
                    ShowMessageBox(this,
                                   String.Format(Properties.Resources.ErrorMessage_ConvertFileListViewLimit,
                                              Constant.CONVERT_FILE_LIMIT),
                                   Properties.Resources.MessageBoxTitle_Error,
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                this.startDate2 = DateTime.Now;
                // AddListFile either adds a row, counts a duplicate, skips the file, or requests
                // cancellation after a write error.
                AddListFile(path);
                count++;

                // 進捗状況の更新
                backgroundWorker.ReportProgress(count, Properties.Resources.StatusLabelMessage_ExecutionFileReading);
            }
        }

        /// <summary>
        /// バックグラウンド処理完了時処理
        /// </summary>
        private void BackgroundWorkerReadFiles_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A read that stopped on an exception is reported when the read ends.
            if (e.Error != null)
            {
                // An exception thrown out of DoWork, such as a file name that cannot be parsed in
                // AddListFile, replaces any earlier mErrorMessage with the write-error text.
                mErrorMessage = Properties.Resources.ErrorMessage_FileWriteError;
            }

            // イベント再登録
            this.listViewConverterFile.ItemCheck += this.ConverterFileListView_ItemCheck;
            this.listViewConverterFile.SelectedIndexChanged += this.ConverterFileListView_SelectedIndexChanged;

            // The rows are re-sorted once all additions are done, after the handlers are back in
            // place.
            this.listViewConverterFile.Sort();

            // 作成したView表示
            this.listViewConverterFile.EndUpdate();
            // EndUpdate closes the BeginUpdate from BackgroundWorkerReadFiles_Start, which
            // AddConvertFileListView keeps balanced when it flushes the view along the way.
            this.listViewConverterFile.Update();

            // プログレスバーを完了させてから非表示にする
            progressBar.Value = progressBar.Maximum;
            // The full bar stays visible for the short pause below, which blocks the UI thread,
            // and then the bar is hidden.
            toolStripStatusLabel1.Text = "";

            // 完了感を与えるためにちょっと待つ
            Thread.Sleep(100);

            // ファイル読み込みのプログレスバーを非表示にする
            progressBar.Visible = false;

            // フォーム操作やボタンを戻す
            this.ControlBox = true;  //コントロールボックスを表示する
            // These lines reverse each lock set in BackgroundWorkerReadFiles_Start.
            menuStripMain.Enabled = true;  // メニューを有効にする
            buttonSelectSaveFolder.Enabled = true;  // 保存先フォルダ選択ボタンを有効にする
            buttonSelectFile.Enabled = true; // ファイル選択ボタンを有効にする
            buttonSelectFolder.Enabled = true; // フォルダ選択ボタンを有効にする
            this.buttonListDelete.Enabled = true;   //リストを消去を有効にする
            buttonConvert.Enabled = true;  //変換ボタンを有効にする
            buttonOpenSaveFolder.Enabled = true;    // 保存先フォルダを開くボタンを有効にする
            tabControlSettings.Enabled = true;  // 出力ファイルの種類選択タブコントロール
            listViewConverterFile.Enabled = true;	//変換リストを有効にする
            comboBoxSavePath.Enabled = true;//保存フォルダのコンボボックスを有効にする
            mCheckBoxAll.Enabled = true;
            buttonCancel.Enabled = false;//キャンセルボタンを無効にする。

            // This is called after the controls are usable again, so any message box it raises
            // appears over a working form.
            EndListviewFileDisplay();
        }

        /// <summary>
        /// ファイル情報を変換リストに登録し、共通Chunk情報をリストに返却
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        private void AddListFile(string filePath)
        {
            // Decides whether one path becomes a row. A missing file, or one whose name matches
            // none of the five patterns, is skipped, and only the pattern miss is counted in
            // mNotApplicableCount. A file that Share cannot parse is skipped without being
            // counted. Some FT and RT files are then patched in place and parsed again, before the
            // type and channel texts are built for AddConvertFileListView.
            this.startDate = DateTime.Now;
            // ファイルの読み込み
            if (File.Exists(filePath) == false)
            {
                // Missing paths, including non-file entries from the first pass in DoWork, are
                // dropped without being counted.
                return;
            }

            // ファイルパスからファイル名を切り取る
            string fileName = Path.GetFileName(filePath);

            //読み込むファイルが対象のファイルかどうかのチェック
            if (!Regex.IsMatch(fileName, Constant.RT_PATTERN) &&
                !Regex.IsMatch(fileName, Constant.FT_PATTERN) &&
                !Regex.IsMatch(fileName, Constant.VM_PATTERN) &&
                !Regex.IsMatch(fileName, Constant.VA_FT_PATTERN) &&
                !Regex.IsMatch(fileName, Constant.REGULAR_PATTERN_RECALC))
            {
                // 対象ファイルではなかった
                mNotApplicableCount++;
                return;
            }

            Share readFile = new Share();

            ShareChunk shareChunk = readFile.GetShareChunkData(filePath);

            if (shareChunk == null)
            {
                // A file that cannot be parsed is silently left out of the list.
                return;
            }

            // This patch applies to FFT files, and "VAFT" also matches, when any channel has
            // ChxDiscontinuous equal to 1. Two bytes of the file are overwritten, and the file is
            // then parsed again.
            if (shareChunk.typeChunk.FileTypeToString().Contains("FT"))
            {
                bool addChx = false;
                for (int i = 0; i < shareChunk.commonChannelChunk.Length; i++)
                {
                    if (shareChunk.commonChannelChunk[i].ChxDiscontinuous == 1)
                    {
                        addChx = true;
                        break;
                    }
                }
                if (addChx)
                {
                    // 読み取り専用='1'の判定
                    if ((File.GetAttributes(shareChunk.filePath) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        ShowMessageBox(this, Properties.Resources.ErrorMessage_writeError,
                                       Properties.Resources.MessageBoxTitle_Error,
                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                        backgroundWorkerReadFiles.CancelAsync();
                        return;
                    }

                    // ファイルストリーム用変数定義
                    FileStream fs = null;
                    try
                    {
                        // The original is renamed to ".bak" and copied back, so its untouched
                        // bytes survive until the patched copy has parsed successfully.
                        File.Move(shareChunk.filePath, shareChunk.filePath + ".bak");
                        File.Copy(shareChunk.filePath + ".bak", shareChunk.filePath);

                        //	対象ファイルを開く
                        fs = new FileStream(shareChunk.filePath,
                                            FileMode.Open, FileAccess.ReadWrite);

                        // The write offset is 12, plus the type chunk size plus 8, plus the common
                        // chunk size plus 8, plus 18. For example, chunk sizes of 20 and 100 give
                        // 12 + 28 + 108 + 18 = 166.
                        int addlength = 0;
                        addlength += 12;
                        addlength += (int)shareChunk.typeChunk.ChunkSize + 8;
                        addlength += (int)shareChunk.commonShareChunk.ChunkSize + 8;
                        addlength += 18;

                        fs.Seek(addlength, SeekOrigin.Begin);
                        byte[] measureMaximum = System.BitConverter.GetBytes(65535);
                        // Only the first two bytes of the int 65535 are written, and on
                        // little-endian Windows these are 0xFF 0xFF.
                        fs.Write(measureMaximum, 0, 2);
                        fs.Flush();
                    }
                    // ファイルアクセス：I/O系エラー
                    catch (IOException)
                    {
                        // The patched copy is closed first, so that it can be deleted.
                        Converters.Util.OutputFile.WriteFile.CloseQuietly(fs);
                        try
                        {
                            // The patched copy is replaced by the backup. If that restore fails,
                            // the failure is ignored and the error is still reported.
                            if (File.Exists(shareChunk.filePath + ".bak"))
                            {
                                File.Delete(shareChunk.filePath);
                                File.Move(shareChunk.filePath + ".bak", shareChunk.filePath);
                            }
                        }
                        // ファイルアクセス：I/O系エラー
                        catch (IOException)
                        {
                        }
                        ShowMessageBox(this, Properties.Resources.ErrorMessage_writeError,
                                       Properties.Resources.MessageBoxTitle_Error,
                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                        backgroundWorkerReadFiles.CancelAsync();
                        return;
                    }
                    finally
                    {
                        try
                        {
                            // ファイルを閉じる
                            if (fs != null)
                            {
                                fs.Close();
                                fs.Dispose();
                                fs = null;
                            }
                        }
                            // ファイルアクセス：I/O系エラー
                        catch (IOException)
                        {
                        }
                    }

                    //	対象ファイルを開く
                    shareChunk = readFile.GetShareChunkData(filePath);
                    // The patched file is parsed again. If that fails, the backup is put back
                    // before the error and the cancel request.
                    if (shareChunk == null)
                    {
                        if (File.Exists(filePath + ".bak"))
                        {
                            File.Delete(filePath);
                            File.Move(filePath + ".bak", filePath);
                        }
                        ShowMessageBox(this, Properties.Resources.ErrorMessage_writeError,
                                       Properties.Resources.MessageBoxTitle_Error,
                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                        backgroundWorkerReadFiles.CancelAsync();
                        return;
                    }
                    // On success, the backup is no longer needed.
                    if (File.Exists(shareChunk.filePath + ".bak"))
                    {
                        File.Delete(shareChunk.filePath + ".bak");
                    }
                }
            }

            //FS431
            if (shareChunk.typeChunk.FileTypeToString().Contains("RT"))
            {
                // This applies only to ring files whose data type is DATA_TYPE_TSHORT and whose
                // serial number is at least 597. The file name is split on '_': field 3 is read as
                // yyyyMMdd and field 4 as HHmmss, so "093005" gives hour 9, minute 30 and second
                // 5. The result becomes milliseconds since the Unix epoch in UTC. A name without
                // these fields throws, which ends the whole read.
                if (shareChunk.octaveSettingChunk.DataType == Constant.DATA_TYPE_TSHORT
                    && shareChunk.commonShareChunk.FileSerialNumber >= 597)
                {
                    string[] splitName = shareChunk.fileName.Split('_');
                    int year = int.Parse(splitName[3].Substring(0, 4));
                    int month = int.Parse(splitName[3].Substring(4, 2));
                    int day = int.Parse(splitName[3].Substring(6, 2));
                    int hour = int.Parse(splitName[4].Substring(0, 2));
                    int minutes = int.Parse(splitName[4].Substring(2, 2));
                    int seconds = int.Parse(splitName[4].Substring(4, 2));
                    DateTime dt = new DateTime(year, month, day, hour, minutes, seconds, DateTimeKind.Utc);
                    DateTime origin = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                    double ts = (dt - origin).TotalMilliseconds;

                    // 読み取り専用='1'の判定
                    bool readonlyflg = (File.GetAttributes(shareChunk.filePath) & FileAttributes.ReadOnly) ==
                                       FileAttributes.ReadOnly;
                    // There are two patch cases. In the first, the serial number is from 598 to
                    // 1000 and StartTime is below the time taken from the file name. In the
                    // second, the serial number is exactly 597 and ActualRecordTime is negative. A
                    // read-only file is refused only when one of these cases applies, and in any
                    // other case it passes unchanged.
                    if (
                        (((shareChunk.commonShareChunk.StartTime < ts) && ((shareChunk.commonShareChunk.FileSerialNumber >= 598)) &&
                          ((shareChunk.commonShareChunk.FileSerialNumber <= 1000)))
                         || (shareChunk.commonShareChunk.ActualRecordTime < 0 &&
                             shareChunk.commonShareChunk.FileSerialNumber == 597))
                        && readonlyflg)
                    {
                        ShowMessageBox(this, Properties.Resources.ErrorMessage_writeError,
                                Properties.Resources.MessageBoxTitle_Error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        backgroundWorkerReadFiles.CancelAsync();
                        return;
                    }
                    // ファイルストリーム用変数定義
                    FileStream fs = null;
                    try
                    {
                        // In the first case, StartTime plus 2^32 is written as 8 bytes at offset
                        // 60. For example, a StartTime of 1000 becomes 4294968296.
                        if (((shareChunk.commonShareChunk.StartTime < ts) &&
                             ((shareChunk.commonShareChunk.FileSerialNumber >= 598)) &&
                              ((shareChunk.commonShareChunk.FileSerialNumber <= 1000))))
                        {
                            File.Move(shareChunk.filePath, shareChunk.filePath + ".bak");
                            File.Copy(shareChunk.filePath + ".bak", shareChunk.filePath);

                            //	対象ファイルを開く
                            fs = new FileStream(shareChunk.filePath,
                                                FileMode.Open, FileAccess.ReadWrite);
                            fs.Seek(60, SeekOrigin.Begin);
                            byte[] strtime = System.BitConverter.GetBytes((shareChunk.commonShareChunk.StartTime + (long)UInt32.MaxValue + 1));
                            fs.Write(strtime, 0, 8);
                            fs.Flush();
                        }
                        else if (shareChunk.commonShareChunk.ActualRecordTime < 0 && shareChunk.commonShareChunk.FileSerialNumber == 597)
                        {
                            // In the second case, ActualRecordTime plus 2^32 is written as 8 bytes
                            // at offset 68.
                            File.Move(shareChunk.filePath, shareChunk.filePath + ".bak");
                            File.Copy(shareChunk.filePath + ".bak", shareChunk.filePath);

                            //	対象ファイルを開く
                            fs = new FileStream(shareChunk.filePath,
                                                FileMode.Open, FileAccess.ReadWrite);
                            fs.Seek(68, SeekOrigin.Begin);
                            byte[] acttime = System.BitConverter.GetBytes((shareChunk.commonShareChunk.ActualRecordTime + (long)UInt32.MaxValue + 1));
                            fs.Write(acttime, 0, 8);
                            fs.Flush();
                        }
                    }
                    // ファイルアクセス：I/O系エラー
                    catch (IOException)
                    {
                        // The patched copy is closed first, so that it can be deleted.
                        Converters.Util.OutputFile.WriteFile.CloseQuietly(fs);
                        try
                        {
                            if (File.Exists(shareChunk.filePath + ".bak"))
                            {
                                File.Delete(shareChunk.filePath);
                                File.Move(shareChunk.filePath + ".bak", shareChunk.filePath);
                            }
                        }
                        // ファイルアクセス：I/O系エラー
                        catch (IOException)
                        {
                        }
                        ShowMessageBox(this, Properties.Resources.ErrorMessage_writeError,
                                       Properties.Resources.MessageBoxTitle_Error,
                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                        backgroundWorkerReadFiles.CancelAsync();
                        return;
                    }
                    finally
                    {
                        try
                        {
                            // ファイルを閉じる
                            if (fs != null)
                            {
                                fs.Close();
                                fs.Dispose();
                                fs = null;
                            }
                        }
                            // ファイルアクセス：I/O系エラー
                        catch (IOException)
                        {
                        }
                    }

                    //	対象ファイルを開く
                    shareChunk = readFile.GetShareChunkData(filePath);
                    // The file is parsed again even when neither case applied. In that case no
                    // file was changed and no ".bak" exists to remove.
                    if (shareChunk == null)
                    {
                        if (File.Exists(filePath + ".bak"))
                        {
                            File.Delete(filePath);
                            File.Move(filePath + ".bak", filePath);
                        }
                        ShowMessageBox(this, Properties.Resources.ErrorMessage_writeError,
                                       Properties.Resources.MessageBoxTitle_Error,
                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                        backgroundWorkerReadFiles.CancelAsync();
                        return;
                    }
                    if (File.Exists(shareChunk.filePath + ".bak"))
                    {
                        File.Delete(shareChunk.filePath + ".bak");
                    }
                }

            }

            this.startDate = DateTime.Now;

            // If the matching settings chunk is missing, the row is still added, with empty type
            // and channel texts.
            string dataType = "";
            string channelString = "";

            // 読み込んだファイルがリングファイルの場合
            if (0 <= shareChunk.typeChunk.FileTypeToString().IndexOf("RT"))
            {
                // 読み込んだファイルがRichdataの場合
                if (shareChunk.octaveSettingChunk != null)
                {
                    // The channel text lists the numbers of the enabled channels with their
                    // commas. For example, enabled channels 1 and 3 give "1,3," and the trailing
                    // comma is then removed, giving "1,3".
                    dataType = shareChunk.octaveSettingChunk.DataTypeToString();
                    channelString = "";
                    for (int i = 0; i < shareChunk.commonChannelChunk.Length; i++)
                    {
                        if (shareChunk.commonChannelChunk[i].ChxEnabled == 1)
                        {
                            channelString = channelString + shareChunk.commonChannelChunk[i].ChxNumber.ToString() + ",";
                        }
                    }
                    if (channelString.Length > 0)
                    {
                        channelString = channelString.Remove(channelString.Length - 1);
                    }
                }
            }
                // 読み込んだファイルが振動コントロールファイルの場合
            else if (0 <= shareChunk.typeChunk.FileTypeToString().IndexOf("VM"))
            {
                // 読み込んだファイルが振動コントロールの場合
                if (shareChunk.vmSettings != null)
                {
                    // Vibration-control files get a fixed data type and the same enabled-channel
                    // list as ring files.
                    dataType = ("VM");
                    channelString = "";
                    for (int i = 0; i < shareChunk.commonChannelChunk.Length; i++)
                    {
                        if (shareChunk.commonChannelChunk[i].ChxEnabled == 1)
                        {
                            channelString = channelString + shareChunk.commonChannelChunk[i].ChxNumber.ToString() + ",";
                        }
                    }
                    if (channelString.Length > 0)
                    {
                        channelString = channelString.Remove(channelString.Length - 1);
                    }
                }
            }
                // 読み込んだファイルがオーバーオール1本のFFTファイルの場合
            else if (0 <= shareChunk.typeChunk.FileTypeToString().IndexOf("VAFT"))
            {
                // 読み込んだファイルがオーバーオール1本の場合
                if (shareChunk.vaFttSettings != null)
                {
                    // "VAFT" is tested before "FT" because "VAFT" also contains "FT". The source
                    // channel is shown as 1-based, so a source channel of 0 shows as "1ch".
                    dataType = "VAFT";
                    channelString = (shareChunk.vaFttSettings.SourceChannel + 1).ToString() + "ch";
                }
            }
                // 読み込んだファイルがFFTファイルの場合
            else if (0 <= shareChunk.typeChunk.FileTypeToString().IndexOf("FT"))
            {
                // 読み込んだファイルがFFTFuleの場合
                if (shareChunk.fftSettingsChunk != null)
                {
                    dataType = shareChunk.fftSettingsChunk.FileFormatAnalysisTypeToString();
                    channelString = shareChunk.fftSettingsChunk.DisplyChannelToString();
                }
            }
            else
            {
                // A file type matching none of these is dropped without being counted.
                return;
            }

            FileInfo fileInfo = new FileInfo(filePath);
            AddConvertFileListView(shareChunk, dataType, channelString, fileInfo.Name, fileInfo.DirectoryName);
        }

        /// <summary>
        /// 変換リストにファイル情報を登録
        /// </summary>
        /// <param name="shareChunk">共通Chunkデータ</param>
        /// <param name="dataType">データ種別</param>
        /// <param name="channelString">読込みCH</param>
        /// <param name="fileName">ファイル名</param>
        /// <param name="directoryPass">ディレクトリパス</param>
        private void AddConvertFileListView(ShareChunk shareChunk,
                                            string dataType, string channelString, string fileName, string directoryPass)
        {
            // When the caller is the worker thread, Invoke runs this method on the UI thread and
            // waits for it, using the delegate created in BackgroundWorkerReadFiles_Start. The
            // worker then pauses for 200 ms whenever mFnameCount, as updated on the UI thread, is
            // a multiple of 87.
            if (InvokeRequired)
            {
                // ビューが変更されている可能性がある場合はInvokeで処理を行う。
                Invoke(mAddConvertFileListViewDelegate,
                       new object[] { shareChunk, dataType, channelString, fileName, directoryPass });
                if (mFnameCount % 87 == 0)
                {
                    Thread.Sleep(200);
                }
                return;
            }

            // 追加の速さが上昇する処理
            if ((listViewConverterFile.Items.Count % 67) == 0)
            {
                // Viewの更新を止めて追加中のデータを隠し高速化を図る。
                listViewConverterFile.EndUpdate();
                listViewConverterFile.Refresh();
                listViewConverterFile.BeginUpdate();
            }
            // アイテム数３０００いじょうは追加しない。
            if (mListViewItemCount + mAddCount >= Constant.CONVERT_FILE_LIMIT)
            {
                // This repeats the limit check from DoWork, because a row may also arrive after
                // that check was made.
                return;
            }

            // Duplicates are detected by file name alone, which is the row key, so the same name
            // in another folder counts as already listed. The existing row is selected and counted
            // in mNotAddCount, which EndListviewFileDisplay treats as an effective read.
            mFnameCount++;

            // 重複チェック
            int cnt = listViewConverterFile.Items.IndexOfKey(fileName);

            // すでに追加済みの場合
            if (cnt >= 0)
            {
                // 追加済みの項目を選択状態にする
                this.listViewConverterFile.Items[cnt].Selected = true;
                // 重複チェックだけに引っかかるカウントを一つ増やす。
                mNotAddCount++;
                return;
            }

            // mListItems is reused for each row. Its nine columns are: blank, project, unit, file
            // type (read by EndListviewFileDisplay), data type, channels, file name, blank, and
            // start time (reformatted by UpdateConvertFileListViewDateTime).
            short count = 0;
            //リング計測の場合
            if (0 <= shareChunk.typeChunk.FileTypeToString().IndexOf("RT"))
            {
                //ＦＳ２０３Ｒリングの場合はＢ４　Ｂ２帯域で区別する。
                if (shareChunk.octaveSettingChunk.DataType == Constant.DATA_TYPE_RECLAC)
                {
                    // DATA_TYPE_RECLAC ring rows leave the unit and start-time columns empty.
                    // UpdateConvertFileListViewDateTime skips these rows for that reason.
                    mListItems[count++] = "";
                    mListItems[count++] = shareChunk.projectName;
                    mListItems[count++] = "";
                    mListItems[count++] = shareChunk.typeChunk.FileTypeToString();
                    mListItems[count++] = dataType;
                    mListItems[count++] = channelString;
                    mListItems[count++] = fileName;
                    mListItems[count++] = "";
                    mListItems[count++] = "";
                }
                else
                {
                    mListItems[count++] = "";
                    mListItems[count++] = shareChunk.projectName;
                    mListItems[count++] = shareChunk.commonShareChunk.unitDisplyString();
                    mListItems[count++] = shareChunk.typeChunk.FileTypeToString();
                    mListItems[count++] = dataType;
                    mListItems[count++] = channelString;
                    mListItems[count++] = fileName;
                    mListItems[count++] = "";
                    mListItems[count++] = shareChunk.commonShareChunk.StartTimeToString();
                }
            }
                //振動コントロールChunkのある計測データの場合
            else if (0 <= shareChunk.typeChunk.FileTypeToString().IndexOf("VAFT"))
            {
                mListItems[count++] = "";
                mListItems[count++] = shareChunk.projectName;
                mListItems[count++] = shareChunk.commonShareChunk.unitDisplyString();
                mListItems[count++] = shareChunk.typeChunk.FileTypeToString(); 
                mListItems[count++] = dataType;
                mListItems[count++] = channelString;
                mListItems[count++] = fileName;
                mListItems[count++] = "";
                mListItems[count++] = shareChunk.commonShareChunk.StartTimeToString();
            }
                //FFT計測の場合
            else if (0 <= shareChunk.typeChunk.FileTypeToString().IndexOf("FT"))
            {
                mListItems[count++] = "";
                mListItems[count++] = shareChunk.projectName;
                mListItems[count++] = shareChunk.commonShareChunk.unitDisplyString();
                mListItems[count++] = shareChunk.typeChunk.FileTypeToString();
                mListItems[count++] = dataType;
                mListItems[count++] = channelString;
                mListItems[count++] = fileName;
                mListItems[count++] = "";
                mListItems[count++] = shareChunk.commonShareChunk.StartTimeToString();
            }
                //それ以外
            else
            {
                mListItems[count++] = "";
                mListItems[count++] = shareChunk.projectName;
                mListItems[count++] = shareChunk.commonShareChunk.unitDisplyString();
                mListItems[count++] = shareChunk.typeChunk.FileTypeToString();
                mListItems[count++] = dataType;
                mListItems[count++] = channelString;
                mListItems[count++] = fileName;
                mListItems[count++] = "";
                mListItems[count++] = shareChunk.commonShareChunk.StartTimeToString();
            }

            // 変換リストに読み込んだファイル名・情報を追加
            ListViewItem li = new ListViewItem(mListItems);

            // ファイル名をListViewItemのNameに登録
            li.Name = fileName;

            // Tagにファイル情報を保存
            li.Tag = shareChunk;

            // 追加アイテムを選択状態にする
            li.Checked = true;

            //アイテムを追加状態にする
            li.Selected = true;

            // Because ItemCheck is detached during a read, adding a checked row does not run its
            // handler. The label then shows checked rows over all rows, for example "12 / 15".
            this.listViewConverterFile.Items.Add(li);
            this.startDate = DateTime.Now;
            this.labelListCount.Text = this.listViewConverterFile.CheckedItems.Count + " / " + this.listViewConverterFile.Items.Count;
            // mAddCount counts rows added in this run. It feeds both the limit checks and
            // EndListviewFileDisplay.
            mAddCount++;
        }

        /// <summary>
        /// Rewrites column 8 of each row from bfFormat to afFormat, parsing with the current
        /// culture. It skips DATA_TYPE_RECLAC ring rows and rows that are neither RT nor FT.
        /// Because the FT check also matches "VAFT", those rows are rewritten too. Text that does
        /// not match bfFormat makes ParseExact throw.
        /// </summary>
        public void UpdateConvertFileListViewDateTime(string bfFormat, string afFormat)
        {
            for (int i = 0; i < this.listViewConverterFile.Items.Count; i++)
            {
                ShareChunk shareChunk = (ShareChunk)this.listViewConverterFile.Items[i].Tag;
                //リング計測の場合
                if (0 <= shareChunk.typeChunk.FileTypeToString().IndexOf("RT"))
                {
                    if (shareChunk.octaveSettingChunk.DataType != Constant.DATA_TYPE_RECLAC)
                    {
                        this.listViewConverterFile.Items[i].SubItems[8].Text = DateTime.ParseExact(this.listViewConverterFile.Items[i].SubItems[8].Text, bfFormat, null).ToString(afFormat);
                    }
                }
                else if (0 <= shareChunk.typeChunk.FileTypeToString().IndexOf("FT"))
                {
                    // FFT計測の場合
                    this.listViewConverterFile.Items[i].SubItems[8].Text = DateTime.ParseExact(this.listViewConverterFile.Items[i].SubItems[8].Text, bfFormat, null).ToString(afFormat);
                }
            }
        }
        #endregion

        /// <summary>
        /// 全選択処理。
        /// </summary>
        private void Listview_SelectAll()
        {
            // Each row is selected and focused in turn, so the last row ends up holding the focus.
            for (int i = 0; i < this.listViewConverterFile.Items.Count; i++)
            {
                this.listViewConverterFile.Items[i].Selected = true;
                this.listViewConverterFile.Items[i].Focused = true;
            }
            // Input focus moves to the list view, so the selection shows as active.
            this.listViewConverterFile.Select();
        }
    }
}
