/*
 * Converts the files checked in the main form's list and handles that list's layout. The Convert
 * click checks the selection and the save folder, locks the controls and starts a background
 * worker. For each checked item in order, the worker picks a converter from the item's file type,
 * writes the output through WriteFile and reports three progress steps. It reaches the list view
 * only through the Invoke-based helpers, because it runs off the UI thread. The completion handler
 * reports errors and unlocks the controls. The font-size handlers scale the list's column widths
 * and store the size in mSettings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using SA_A1_FileConverter.Converters;
using SA_A1_FileConverter.Converters.Ft;
using SA_A1_FileConverter.Converters.Rt;
using SA_A1_FileConverter.Converters.Util;
using SA_A1_FileConverter.Converters.Util.OutputFile;
using SA_A1_FileConverter.Converters.Va;
using SA_A1_FileConverter.Properties;

namespace SA_A1_FileConverter.Forms
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// Checks the request in stages: a one-time VM notice, then the save folder, then the
		/// combined errors, then a warning when an RT output group is off, and only then does it
		/// lock the UI and start the worker.
		/// </summary>
		private void ConvertButton_Click(object sender, EventArgs e)
		{
			bool vmFileChecked = false;
			// Column 3 holds the file-type text, so a checked item whose type contains "VM"
			// triggers the notice, unless a setting already turns it off.
			foreach (ListViewItem listViewItem in this.listViewConverterFile.CheckedItems)
			{
				if (listViewItem.SubItems[3].Text.IndexOf("VM") >= 0)
				{
					vmFileChecked = true;
					break;
				}
			}
			if (vmFileChecked && !this.mSettings.VAVMOutputForMeasSettings && !this.mSettings.VAVMConvertCheck)
			{
				using (FormMessageBox formMessageBox = new FormMessageBox())
				{
					formMessageBox.Title = Resources.MessageBoxTitle_ConvertFileVaVm;
					formMessageBox.Message = Resources.MessageBoxText_ConvertFileVaVm;
					formMessageBox.CheckBoxMessage = Resources.MessageBoxCheckBoxText_DontShowAgain;
					formMessageBox.Buttons = FormMessageBox.MessageBoxButtons.OK;
					formMessageBox.Icon = MessageBoxIcon.Asterisk;
					formMessageBox.CheckBoxChecked = false;
					formMessageBox.StartPosition = FormStartPosition.CenterParent;
					formMessageBox.ShowDialog(this);
					if (formMessageBox.DialogResult == DialogResult.OK)
					{
						// The "don't show again" choice is stored only when the dialog closes with
						// OK.
						this.mSettings.VAVMConvertCheck = formMessageBox.CheckBoxChecked;
						this.mSettings.Save();
					}
				}
			}
			if (string.IsNullOrEmpty(this.comboBoxSavePath.Text))
			{
				this.SelectSaveFolder();
			}
			// Errors are gathered into one message, separated by blank lines, so the user sees
			// every problem in a single box.
			string message = "";
			if (this.listViewConverterFile.CheckedItems.Count <= 0)
			{
				message = Resources.ErrorMessage_NotSelectedConvertFile;
			}
			// Still empty means the user dismissed the folder picker, so the click ends quietly
			// without showing the other errors.
			if (string.IsNullOrEmpty(this.comboBoxSavePath.Text))
			{
				return;
			}
			if (!Directory.Exists(this.comboBoxSavePath.Text))
			{
				if (!string.IsNullOrEmpty(message))
				{
					message += "\n\n";
				}
				message += Resources.ErrorMessage_NotSelectedSaveFolder;
			}
			else
			{
				DriveInfo driveInfo = new DriveInfo(this.comboBoxSavePath.Text);
				// Free space is checked only when the drive reports ready, so a drive that is not
				// ready passes this check.
				if (driveInfo.IsReady && driveInfo.AvailableFreeSpace <= 0L)
				{
					if (!string.IsNullOrEmpty(message))
					{
						message += "\n\n";
					}
					message += Resources.ErrorMessage_SaveFolderNoMemory;
				}
			}
			if (Constant.CONVERT_FILE_LIMIT < this.listViewConverterFile.CheckedItems.Count)
			{
				if (!string.IsNullOrEmpty(message))
				{
					message += "\n\n";
				}
				message += string.Format(Resources.ErrorMessage_ConvertFileOverLimit, Constant.CONVERT_FILE_LIMIT);
			}
			if (!string.IsNullOrEmpty(message))
			{
				MessageBox.Show(this, message, Resources.MessageBoxTitle_Error, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				// The warning fires if either whole group is off. For example, all five
				// short-period outputs unchecked warns even when every long-period output is on.
				bool rtOutputOff = false;
				if (!Settings.Default.RTSetting_TShort_Lp && !Settings.Default.RTSetting_TShort_Leq && !Settings.Default.RTSetting_TShort_Lmax && !Settings.Default.RTSetting_TShort_Lmin && !Settings.Default.RTSetting_TShort_Lpeak)
				{
					rtOutputOff = true;
				}
				if (!Settings.Default.RTSetting_TLong_LE && !Settings.Default.RTSetting_TLong_Leq && !Settings.Default.RTSetting_TLong_Lmax && !Settings.Default.RTSetting_TLong_Lmin && !Settings.Default.RTSetting_TLong_Lpeak && !Settings.Default.RTSetting_TLong_LN)
				{
					rtOutputOff = true;
				}
				if (rtOutputOff && !this.mSettings.MessageBox_SettingIsChecked_NotDisply)
				{
					using (FormMessageBox formMessageBox = new FormMessageBox())
					{
						formMessageBox.Title = Resources.MessageBoxTitle_SettingIsChecked;
						formMessageBox.Message = Resources.MessageBoxText_SettingIsChecked;
						formMessageBox.CheckBoxMessage = Resources.MessageBoxCheckBoxText_SettingIsChecked;
						formMessageBox.Buttons = FormMessageBox.MessageBoxButtons.OK_Cancel;
						formMessageBox.Icon = MessageBoxIcon.Asterisk;
						formMessageBox.CheckBoxChecked = false;
						formMessageBox.StartPosition = FormStartPosition.CenterParent;
						formMessageBox.ShowDialog(this);
						// The checkbox is saved whichever button is pressed, and Cancel then
						// aborts the conversion.
						this.mSettings.MessageBox_SettingIsChecked_NotDisply = formMessageBox.CheckBoxChecked;
						this.mSettings.Save();
						if (formMessageBox.DialogResult == DialogResult.Cancel)
						{
							return;
						}
					}
				}
				// Clears the per-run state that DoWork reads, so a stop result of 3 left over from
				// an earlier run cannot end this run at its first file.
				this.mSettings.MessageBox_ConvertCheckFileExists_NotDisply = false;
				this.mSettings.MessageBox_ConvertCheckFileExists_Result = 0;
				this.mSettings.BGWorkerCancelFlag = false;
				this.mSettings.Save();
				// Everything except Cancel is disabled for the run. RunWorkerCompleted enables the
				// same controls again.
				this.ControlBox = false;
				this.menuStripMain.Enabled = false;
				this.buttonSelectSaveFolder.Enabled = false;
				this.buttonSelectFile.Enabled = false;
				this.buttonSelectFolder.Enabled = false;
				this.buttonListDelete.Enabled = false;
				this.buttonConvert.Enabled = false;
				this.buttonOpenSaveFolder.Enabled = false;
				this.tabControlSettings.Enabled = false;
				this.listViewConverterFile.Enabled = false;
				this.comboBoxSavePath.Enabled = false;
				this.mCheckBoxAll.Enabled = false;
				this.buttonCancel.Enabled = true;
				this.listViewConverterFile.BeginUpdate();
				this.listViewConverterFile.EndUpdate();
				// The path is copied into a field so the worker thread never reads the combo box
				// itself.
				this.mSaveFolderPath = this.comboBoxSavePath.Text;
				// The delegates are created once and reused by the helpers below when they marshal
				// calls to the UI thread.
				if (this.mResetListViewStatusDelegate == null)
				{
					this.mResetListViewStatusDelegate = new FormMain.resetListViewStatusDelegate(this.ResetListViewStatus);
				}
				if (this.mSetListViewStatusDelegate == null)
				{
					this.mSetListViewStatusDelegate = new FormMain.setListViewStatusDelegate(this.SetListViewStatus);
				}
				if (this.mGetListViewItmeShareChunkDataDelegate == null)
				{
					this.mGetListViewItmeShareChunkDataDelegate = new FormMain.getListViewItmeShareChunkDataDelegate(this.GetListViewItmeShareChunkData);
				}
				this.progressBar.Minimum = 0;
				// Each file takes three progress steps: start (i*3+1), written (i*3+2) and
				// finished (i*3+3). For example, 4 files give a maximum of 12, and the file at
				// index 2 reports 7, 8 and 9.
				this.progressBar.Maximum = this.listViewConverterFile.CheckedItems.Count * 3;
				this.progressBar.Value = 0;
				this.progressBar.Visible = true;
				this.backgroundWorkerConvert.WorkerReportsProgress = true;
				this.backgroundWorkerConvert.WorkerSupportsCancellation = true;
				this.toolStripStatusLabel1.Text = Resources.StatusLabelMessage_ExecutionFileConvert;
				this.backgroundWorkerConvert.RunWorkerAsync(this.listViewConverterFile.CheckedItems.Count);
			}
		}

		/// <summary>
		/// Clears the status column and the error fields of every checked item's ShareChunk. This
		/// lets the completion check see only errors from the current run.
		/// </summary>
		public void ResetListViewStatus()
		{
			if (base.InvokeRequired)
			{
				// Invoke blocks until the UI thread has run the reset, so the worker starts
				// converting only after the list is cleared.
				base.Invoke(this.mResetListViewStatusDelegate);
			}
			else
			{
				this.listViewConverterFile.BeginUpdate();
				foreach (ListViewItem listViewItem in this.listViewConverterFile.CheckedItems)
				{
					listViewItem.SubItems[7].Text = "";
					((ShareChunk)listViewItem.Tag).errorCord = ErrorManager.NotError;
					((ShareChunk)listViewItem.Tag).errorLine = 0;
					((ShareChunk)listViewItem.Tag).errorMessage = "";
					((ShareChunk)listViewItem.Tag).errorWinCord = 0;
				}
				this.listViewConverterFile.EndUpdate();
				this.listViewConverterFile.Update();
			}
		}

		/// <summary>
		/// The index refers to CheckedItems, not Items, which matches the loop counter in DoWork.
		/// </summary>
		public void SetListViewStatus(int index, string status)
		{
			if (base.InvokeRequired)
			{
				base.Invoke(this.mSetListViewStatusDelegate, new object[]
				{
					index,
					status
				});
			}
			else
			{
				this.listViewConverterFile.BeginUpdate();
				this.listViewConverterFile.CheckedItems[index].SubItems[7].Text = status;
				this.listViewConverterFile.EndUpdate();
				// Update forces an immediate repaint, so the status shows while the worker is
				// still busy.
				this.listViewConverterFile.Update();
			}
		}

		/// <summary>
		/// Returns the ShareChunk stored in the Tag of a checked item. From the worker thread,
		/// Invoke runs this same method on the UI thread and hands back its return value.
		/// </summary>
		public ShareChunk GetListViewItmeShareChunkData(int index)
		{
			if (base.InvokeRequired)
			{
				return (ShareChunk)base.Invoke(this.mGetListViewItmeShareChunkDataDelegate, new object[]
				{
					index
				});
			}
			return (ShareChunk)this.listViewConverterFile.CheckedItems[index].Tag;
		}
		
		/// <summary>
		/// Sets the UI culture on the calling thread, which is the worker thread when DoWork calls
		/// it. This lets resource strings fetched during conversion follow the chosen language. It
		/// also sets the application-wide culture and input language.
		/// </summary>
		public void ChangedLanguage(string languageType)
		{
			Thread.CurrentThread.CurrentUICulture = CultureInfo.CreateSpecificCulture(languageType);
			Application.CurrentInputLanguage = InputLanguage.FromCulture(CultureInfo.GetCultureInfo(languageType));
			Application.CurrentCulture = CultureInfo.GetCultureInfo(languageType);
		}
		
		/// <summary>
		/// Cancelling needs a confirmation. It sets the saved BGWorkerCancelFlag and requests
		/// cancellation of whichever worker is busy. The convert worker checks for cancellation
		/// only before each file, so the current file still finishes.
		/// </summary>
		private void CancelButton_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(this, Resources.MessageBoxText_ExecutionFileConvertCancel, Resources.MessageBoxTitle_ExecutionFileConvertCancel, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
			{
				this.buttonCancel.Enabled = false;
				this.mSettings.BGWorkerCancelFlag = true;
				this.mSettings.Save();
				if (this.backgroundWorkerConvert.IsBusy)
				{
					this.backgroundWorkerConvert.CancelAsync();
				}
				else if (this.backgroundWorkerReadFiles.IsBusy)
				{
					this.backgroundWorkerReadFiles.CancelAsync();
				}
			}
		}

		/// <summary>
		/// Maps the progress value back to a checked-item index. For example, 9 is divisible by 3,
		/// so it gives 9/3-1 = 2, while 7 and 8 both give integer division by 3 = 2. Both later
		/// branches compute the same index.
		/// </summary>
		private void backgroundWorkerConvert_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			this.progressBar.Value = e.ProgressPercentage;
			if (this.progressBar.Value % 3 == 0)
			{
				this.listViewConverterFile.CheckedItems[this.progressBar.Value / 3 - 1].SubItems[7].Text = e.UserState.ToString();
				return;
			}
			if (this.progressBar.Value % 2 == 0)
			{
				this.listViewConverterFile.CheckedItems[this.progressBar.Value / 3].SubItems[7].Text = e.UserState.ToString();
				return;
			}
			this.listViewConverterFile.CheckedItems[this.progressBar.Value / 3].SubItems[7].Text = e.UserState.ToString();
		}

		/// <summary>
		/// Runs on the worker thread and processes the checked items in order. A file's error is
		/// recorded in its ShareChunk and the loop moves on, while a stop result of 3 in mSettings
		/// ends the whole loop.
		/// </summary>
		private void backgroundWorkerConvert_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker backgroundWorker = (BackgroundWorker)sender;
			// Any language other than "system" is applied to this thread before any status strings
			// are read.
			if (!this.mSettings.ApplicationLanguage.Equals("system"))
			{
				this.ChangedLanguage(this.mSettings.ApplicationLanguage);
			}
			this.ResetListViewStatus();
			int fileCount = (int)e.Argument;
			WriteFile writeFile = new WriteFile(this, this.mSaveFolderPath);
			ShareChunk shareChunk = null;
			this.startDate = DateTime.Now;
			for (int i = 0; i < fileCount; i++)
			{
				// Cancellation is tested only here, between files.
				if (backgroundWorker.CancellationPending)
				{
					e.Cancel = true;
					break;
				}
				this.SetListViewStatus(i, Resources.ListViewStatus_ConvertRunning);
				backgroundWorker.ReportProgress(i * 3 + 1, Resources.ListViewStatus_ConvertRunning);
				shareChunk = this.GetListViewItmeShareChunkData(i);
				// An item without a ShareChunk is marked as an error, and no converter runs for
				// it.
				if (shareChunk == null)
				{
					backgroundWorker.ReportProgress(i * 3 + 3, Resources.ListViewStatus_ConvertError);
				}
				else
				{
					// The order of the tests matters: "VAFT" must be tested before "FT", because a
					// "VAFT" type also contains "FT" and would otherwise reach the FFT branch.
					if (GetValues.getChar(shareChunk.typeChunk.FileType).IndexOf("RT") >= 0)
					{
						SA_A1_FileConverter.Converters.Rt.RT rt = new SA_A1_FileConverter.Converters.Rt.RT();
						DataChunk dataChunk = rt.CommonRT(shareChunk);
						// A stop result of 3 right after the RT conversion ends the run before
						// this file is written, leaving its status blank.
						if (this.mSettings.MessageBox_ConvertCheckFileExists_Result == 3)
						{
							backgroundWorker.ReportProgress(i * 3 + 3, "");
							break;
						}
						// A conversion error skips the write and goes to the next file, with the
						// item already marked as an error.
						if (ErrorManager.IsError(shareChunk.errorCord))
						{
							backgroundWorker.ReportProgress(i * 3 + 3, Resources.ListViewStatus_ConvertError);
							continue;
						}
						backgroundWorker.ReportProgress(i * 3 + 2, Resources.ListViewStatus_ConvertRunning);
						writeFile.Output(shareChunk, dataChunk);
					}
					else if (GetValues.getChar(shareChunk.typeChunk.FileType).IndexOf("VM") >= 0)
					{
						Vm vm = new Vm();
						VmData vmData = vm.GetVmData(ref shareChunk);
						if (ErrorManager.IsError(shareChunk.errorCord))
						{
							backgroundWorker.ReportProgress(i * 3 + 3, Resources.ListViewStatus_ConvertError);
							continue;
						}
						backgroundWorker.ReportProgress(i * 3 + 2, Resources.ListViewStatus_ConvertRunning);
						writeFile.Output(shareChunk, vmData);
					}
					else if (GetValues.getChar(shareChunk.typeChunk.FileType).IndexOf("VAFT") >= 0)
					{
						VaFt vaFt = new VaFt();
						VaFtData vaFtData = vaFt.GetVaFtData(ref shareChunk);
						if (ErrorManager.IsError(shareChunk.errorCord))
						{
							backgroundWorker.ReportProgress(i * 3 + 3, Resources.ListViewStatus_ConvertError);
							continue;
						}
						backgroundWorker.ReportProgress(i * 3 + 2, Resources.ListViewStatus_ConvertRunning);
						writeFile.Output(shareChunk, vaFtData);
					}
					else if (GetValues.getChar(shareChunk.typeChunk.FileType).IndexOf("FT") >= 0)
					{
						SA_A1_FileConverter.Converters.Ft.FftShare fftShare = new SA_A1_FileConverter.Converters.Ft.FftShare();
						FftDataChunk fftData = fftShare.getFFTData(ref shareChunk);
						if (ErrorManager.IsError(shareChunk.errorCord))
						{
							backgroundWorker.ReportProgress(i * 3 + 3, Resources.ListViewStatus_ConvertError);
							continue;
						}
						backgroundWorker.ReportProgress(i * 3 + 2, Resources.ListViewStatus_ConvertRunning);
						writeFile.Output(shareChunk, fftData);
					}
					// Runs after the write, so errors raised while writing are caught here too. A
					// type that matches none of the four branches writes nothing and arrives here
					// with the error code that ResetListViewStatus set.
					if (ErrorManager.IsError(shareChunk.errorCord))
					{
						backgroundWorker.ReportProgress(i * 3 + 3, Resources.ListViewStatus_ConvertError);
						if (this.mSettings.MessageBox_ConvertCheckFileExists_Result == 3)
						{
							break;
						}
					}
					else
					{
						// A stop result of 3 ends the run after the current file is written,
						// leaving that file's status blank.
						if (this.mSettings.MessageBox_ConvertCheckFileExists_Result == 3)
						{
							backgroundWorker.ReportProgress(i * 3 + 3, "");
							break;
						}
						backgroundWorker.ReportProgress(i * 3 + 3, Resources.ListViewStatus_ConvertComplete);
					}
				}
			}
		}
		
		/// <summary>
		/// Runs on the UI thread. It fills the bar and pauses half a second so the full bar is
		/// visible, then shows the result and enables the controls again.
		/// </summary>
		private void backgroundWorkerConvert_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			this.listViewConverterFile.Update();
			this.progressBar.Value = this.listViewConverterFile.CheckedItems.Count * 3;
			Thread.Sleep(500);
			// A worker that stopped on an exception ends with the error message too.
			bool hasError = e.Error != null;
			foreach (ListViewItem listViewItem in this.listViewConverterFile.CheckedItems)
			{
				if (((ShareChunk)listViewItem.Tag).errorCord != 0u)
				{
					hasError = true;
					break;
				}
			}
			if (hasError)
			{
				MessageBox.Show(this, Resources.MessageBoxText_ExecutionFileConvertCompleteAndError, Resources.MessageBoxTitle_ExecutionFileConvertCompleteAndError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				MessageBox.Show(this, Resources.MessageBoxText_ExecutionFileConvertComplete, Resources.MessageBoxTitle_ExecutionFileConvertComplete, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			this.toolStripStatusLabel1.Text = "";
			this.listViewConverterFile.SelectedItems.Clear();
			this.progressBar.Visible = false;
			this.ControlBox = true;
			this.menuStripMain.Enabled = true;
			this.buttonSelectSaveFolder.Enabled = true;
			this.buttonSelectFile.Enabled = true;
			this.buttonSelectFolder.Enabled = true;
			this.buttonListDelete.Enabled = true;
			this.buttonConvert.Enabled = true;
			this.buttonOpenSaveFolder.Enabled = true;
			this.tabControlSettings.Enabled = true;
			this.listViewConverterFile.Enabled = true;
			this.comboBoxSavePath.Enabled = true;
			this.mCheckBoxAll.Enabled = true;
			this.buttonCancel.Enabled = false;
		}
		
		/// <summary>
		/// Hides any of the three left-hand buttons that would come within 3 pixels of the Convert
		/// button. Each button is tested on its own.
		/// </summary>
		private void FormMain_SizeChanged(object sender, EventArgs e)
		{
			if (this.buttonConvert.Location.X <= this.buttonListDelete.Location.X + this.buttonListDelete.Size.Width + 3)
			{
				this.buttonListDelete.Visible = false;
			}
			else
			{
				this.buttonListDelete.Visible = true;
			}
			if (this.buttonConvert.Location.X <= this.buttonSelectFolder.Location.X + this.buttonSelectFolder.Size.Width + 3)
			{
				this.buttonSelectFolder.Visible = false;
			}
			else
			{
				this.buttonSelectFolder.Visible = true;
			}
			if (this.buttonConvert.Location.X <= this.buttonSelectFile.Location.X + this.buttonSelectFile.Size.Width + 3)
			{
				this.buttonSelectFile.Visible = false;
				return;
			}
			this.buttonSelectFile.Visible = true;
		}
		
		private void ConverterFileListView_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
		{
			// Column 0 keeps its fixed width of 24 set in UpdateListViewWidth, and user resizing
			// of it is cancelled.
			if (e.ColumnIndex == 0)
			{
				e.NewWidth = this.listViewConverterFile.Columns[e.ColumnIndex].Width;
				e.Cancel = true;
			}
		}

		private void ConverterFileListView_ColumnReordered(object sender, ColumnReorderedEventArgs e)
		{
			// Stops any reorder that would move column 0 or place another column in front of it.
			if (e.OldDisplayIndex == 0 || e.NewDisplayIndex == 0)
			{
				e.Cancel = true;
			}
		}

		private void ConverterFileListView_CursorChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Does nothing if the large size is already checked. Otherwise it applies size 14 and
		/// widens the columns by 1.6 in a single batched redraw.
		/// </summary>
		private void toolStripMenuItemFontSizeLerge_Click(object sender, EventArgs e)
		{
			if (!this.toolStripMenuItemFontSizeLerge.Checked)
			{
				this.toolStripMenuItemFontSizeLerge.Checked = true;
				this.toolStripMenuItemFontSizeSmall.Checked = false;
				this.listViewConverterFile.BeginUpdate();
				this.SetListViewFontSize(14);
				this.UpdateListViewWidth(1.6);
				this.listViewConverterFile.EndUpdate();
			}
		}

		private void ToolStripMenuItemFontSizeSmall_Click(object sender, EventArgs e)
		{
			if (!this.toolStripMenuItemFontSizeSmall.Checked)
			{
				this.toolStripMenuItemFontSizeLerge.Checked = false;
				this.toolStripMenuItemFontSizeSmall.Checked = true;
				this.listViewConverterFile.BeginUpdate();
				this.SetListViewFontSize(9);
				this.UpdateListViewWidth();
				this.listViewConverterFile.EndUpdate();
			}
		}
		
		/// <summary>
		/// Keeps the current font family, changes only the size, and saves the size to the
		/// settings.
		/// </summary>
		private void SetListViewFontSize(short size)
		{
			this.listViewConverterFile.Font = new System.Drawing.Font(this.listViewConverterFile.Font.FontFamily, size);
			this.mSettings.AppFontSize = size;
			this.mSettings.Save();
		}

		/// <summary>
		/// Restores the saved size when it is 14 or 9, without saving again. Any other stored value
		/// is replaced by 9 and saved through SetListViewFontSize.
		/// </summary>
		private void InitializeListViewFont()
		{
			if (this.mSettings.AppFontSize == 14)
			{
				this.toolStripMenuItemFontSizeLerge.Checked = true;
				this.toolStripMenuItemFontSizeSmall.Checked = false;
				this.listViewConverterFile.Font = new System.Drawing.Font(this.listViewConverterFile.Font.FontFamily, this.mSettings.AppFontSize);
				this.UpdateListViewWidth(1.6);
				return;
			}
			if (this.mSettings.AppFontSize == 9)
			{
				this.toolStripMenuItemFontSizeLerge.Checked = false;
				this.toolStripMenuItemFontSizeSmall.Checked = true;
				this.listViewConverterFile.Font = new System.Drawing.Font(this.listViewConverterFile.Font.FontFamily, this.mSettings.AppFontSize);
				this.UpdateListViewWidth();
				return;
			}
			this.toolStripMenuItemFontSizeLerge.Checked = false;
			this.toolStripMenuItemFontSizeSmall.Checked = true;
			this.SetListViewFontSize(9);
			this.UpdateListViewWidth();
		}

		private void UpdateListViewWidth()
		{
			this.UpdateListViewWidth(1.0);
		}

		/// <summary>
		/// Widths are base values times the rate, truncated to whole pixels, for example 110 * 1.6
		/// = 176 and 270 * 1.6 = 432. Column 0 stays at 24 for any rate. Column 3 holds the
		/// file-type text checked for "VM", and column 7 is the status column written during
		/// conversion.
		/// </summary>
		private void UpdateListViewWidth(double rate)
		{
			int column = 0;
		
			this.listViewConverterFile.Columns[column++].Width = 24;
			this.listViewConverterFile.Columns[column++].Width = (int)(110.0 * rate);
			this.listViewConverterFile.Columns[column++].Width = (int)(50.0 * rate);
			this.listViewConverterFile.Columns[column++].Width = (int)(70.0 * rate);
			this.listViewConverterFile.Columns[column++].Width = (int)(90.0 * rate);
			this.listViewConverterFile.Columns[column++].Width = (int)(60.0 * rate);
			this.listViewConverterFile.Columns[column++].Width = (int)(270.0 * rate);
			this.listViewConverterFile.Columns[column++].Width = (int)(60.0 * rate);
			this.listViewConverterFile.Columns[column++].Width = (int)(140.0 * rate);
		}
	}
}
