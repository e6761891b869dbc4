/*
 * Handles the main form's file list and settings panels. The list view holds the files to convert:
 * the user can add files through dialogs, remove the selected rows, toggle check boxes from the
 * keyboard or through a separate "all" check box placed above the list, and sort by clicking a
 * column header. Each settings group has an Initialize method that copies stored values from
 * mSettings into its controls, and a change handler on every control that writes one value back
 * and calls Save straight away. Bulk check changes detach the ItemCheck handler first and then
 * update the "checked / total" label themselves. AddAllSelectCheckBox must run before any code
 * that touches mCheckBoxAll.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;

namespace SA_A1_FileConverter.Forms
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class FormMain : Form
    {
        #region // フォーム表示系の処理
        #region // ListView操作系
        /// <summary>
        /// リストビューからの項目クリア
        /// </summary>
        private void ClearConvertFileList()
        {
            // リストビューからの項目削除
            listViewConverterFile.BeginUpdate();

            // The selected indices are copied into an array first, because each RemoveAt changes
            // the live SelectedIndices collection while it is being walked.
            int removeCount = listViewConverterFile.SelectedIndices.Count;
            int[] setRemoveIndexs = new int[removeCount];
            listViewConverterFile.SelectedIndices.CopyTo(setRemoveIndexs, 0);
            // Rows are removed from the last stored index to the first, so earlier rows never
            // shift. With indices {1, 3}, row 3 goes first and row 1 stays where it was; removing
            // row 1 first would move the old row 3 to index 2.
            for (int i = removeCount - 1; i >= 0; i--)
            {
                // ファイル情報を削除
                listViewConverterFile.Items.RemoveAt(setRemoveIndexs[i]);
            }

            // リストアイテム選択の解除
            listViewConverterFile.SelectedItems.Clear();

            // The label below shows checked items over total items. With 3 of 10 rows checked it
            // reads "3 / 10", and after every row is removed it reads "0 / 0".
            listViewConverterFile.EndUpdate();

            // 件数の更新
            labelListCount.Text = listViewConverterFile.CheckedItems.Count.ToString() + " / " + listViewConverterFile.Items.Count.ToString();

            // 件数が１以上いるかどうか
            if (listViewConverterFile.Items.Count <= 0)
            {
                // ファイル一覧の項目削除メニュー非表示
                if (this.convertListcontextMenu.Items[2].Enabled)
                {
                    // The list is now empty, so the context menu entry at index 2 is disabled
                    // until rows exist again.
                    this.convertListcontextMenu.Items[2].Enabled = false;
                }

                // リスト表示時の背景画像ラベル表示
                if (!labelCoverListView.Visible)
                {
                    // The cover label is shown again whenever no rows remain.
                    labelCoverListView.Visible = true;
                }

                // チェックボックスオールのチェックを外す
                this.mCheckBoxAll.Enabled = false;
                // If mCheckBoxAll was checked, clearing it raises CheckedChanged and runs
                // CheckBoxAll_Clicked. That loop has no rows to visit and only rewrites the count
                // label.
                this.mCheckBoxAll.Checked = false;
            }
            else
            {
                // チェックボックスオールのチェック状態を更新する
                UpdateCheckBoxAll(listViewConverterFile.Items[0].Checked, 0);
            }
        }

        /// <summary>
        /// ファイルの選択
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void ListViewToolStripMenuItemSelectFiles_Click(object sender, EventArgs e)
        {
            // ファイル選択ダイアログの表示処理
            string[] filePaths = ShowFileSelectDialog();
            // ShowFileSelectDialog returns null when the dialog is cancelled, so nothing is added
            // to the list.
            if (filePaths != null)
            {
                // 読み込みファイルパスをリスト表示
                this.ListviewFileDisplay(filePaths);
            }
        }

        /// <summary>
        /// フォルダの選択
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void ListViewToolStripMenuItemSelectFolders_Click(object sender, EventArgs e)
        {
            // Uses the same folder-reading path as the "Select folder" button.
            this.selectReadFolder();
        }

        /// <summary>
        /// リストクリア
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void ListViewToolStripMenuItemListDelete_Click(object sender, EventArgs e)
        {
            // Removes only the rows that are currently selected. Unselected rows stay in the list.
            ClearConvertFileList();
        }

        /// <summary>
        /// リストビューのキー入力時の処理
        /// <para>選択アイテムのチェックボックスのON/OFF切り替え</para>
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void ConverterFileListView_KeyDown(object sender, KeyEventArgs e)
        {
            // Each key is handled here, before the list view's own default handling. Keys not
            // listed fall through and are left unchanged.
            switch (e.KeyCode)
            {
                // スペースキー
                case Keys.Space:
                    // With nothing selected there is nothing to toggle. Breaking here also means
                    // SelectedItems[0], used further down, always exists.
                    if (listViewConverterFile.SelectedItems.Count == 0)
                        break;

                    // チェックボックスの切り替えでイベント発生しない処理の追加
                    listViewConverterFile.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(ConverterFileListView_ItemCheck);

                    // With several rows selected, all of them end up in one state. For selected
                    // states (checked, unchecked, checked), at least one is unchecked, so all
                    // become checked. For (checked, checked, checked), all become unchecked.
                    if (listViewConverterFile.SelectedItems.Count > 1)
                    {
                        // 選択した項目の中で１つでもチェックが外れているか
                        bool isCheckReverse = false;
                        foreach (ListViewItem item in listViewConverterFile.SelectedItems)
                        {
                            if (!item.Checked)
                            {
                                isCheckReverse = true;
                                break;
                            }
                        }

                        // 選択した項目の中で、外れている物があったら全てチェック、全てチェックが入ってたら外す
                        foreach (ListViewItem item in listViewConverterFile.SelectedItems)
                        {
                            // ItemCheck is detached at this point, so these assignments do not run
                            // ConverterFileListView_ItemCheck for each row.
                            item.Checked = isCheckReverse;
                        }
                    }
                    else if (listViewConverterFile.SelectedItems.Count == 1)
                    {
                        // 選択したアイテムのチェック反転
                        listViewConverterFile.SelectedItems[0].Checked = !listViewConverterFile.SelectedItems[0].Checked;

                        // フォーカス再描画
                        listViewConverterFile.SelectedItems[0].Focused = true;
                    }

                    // チェックボックスの切り替えでイベント発生しない処理を解除
                    listViewConverterFile.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(ConverterFileListView_ItemCheck);

                    // 件数の更新
                    labelListCount.Text = listViewConverterFile.CheckedItems.Count.ToString() + " / " + listViewConverterFile.Items.Count.ToString();

                    // ItemCheck was detached during the toggle, so the "all" check box is updated
                    // here by hand. It is given the state and index of the first selected row.
                    this.UpdateCheckBoxAll(
                        listViewConverterFile.SelectedItems[0].Checked,     // 選択しているアイテムのチェック状態
                        listViewConverterFile.SelectedItems[0].Index        // 選択しているアイテムのインデックス
                        );

                    break;

                // デリートキー
                case Keys.Delete:
                    // Same path as the context menu and the "Clear list" button: removes only the
                    // selected rows.
                    ClearConvertFileList();

                    break;

                // Ctrl + A
                case Keys.A:
                    // The comparison with Keys.Control is exact, so only Ctrl+A selects all rows.
                    // Ctrl+Shift+A, for example, does nothing here.
                    if (e.Modifiers == Keys.Control)
                        this.Listview_SelectAll();

                    break;
            }
        }

        /// <summary>
        /// リストビューのカラムクリック時の処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void ConverterFileListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // ソートカラムのインデックスを指定
                // 「ファイルパス」のカラムは並び替えなし
            if (e.Column > 0)       // 基本的にこの処理が通る
            {
                // The sorter is pointed at the clicked column before Sort, because Sort takes its
                // comparison from listViewItemSorter.
                this.listViewItemSorter.Column = e.Column;      // ソート
                this.listViewConverterFile.Sort();              // ソート

                // The header icon takes its direction from the sorter's current Order.
                listViewConverterFile.SetSortIcon(e.Column, listViewItemSorter.Order);
            }
            else    // 「ファイルパス」のカラムのソートは行わない。デフォルトの並びに戻す
            {
                // Column 0 sets the sorter column to -1 rather than to 0, so the file path column
                // is never used as the sort key.
                listViewItemSorter.Column = -1;             // ソート
                this.listViewConverterFile.Sort();          // ソート

                listViewConverterFile.SetSortIcon(e.Column, listViewItemSorter.Order);
            }
        }
        #endregion

        #region // リアルタイム測定設定系
        /// <summary>
        /// リアルタイム測定設定値をUIにセットする
        /// </summary>
        public void InitializeRTSetting()
        {
            // While mIsInitializing is true, the octave band handlers show no error dialog and
            // revert nothing. Upper and lower are set one at a time, so they can briefly be out of
            // order.
            mIsInitializing = true;


            this.checkBoxTShortLp.Checked = mSettings.RTSetting_TShort_Lp;
            this.checkBoxTShortLeq.Checked = mSettings.RTSetting_TShort_Leq;
            this.checkBoxTShortLmax.Checked = mSettings.RTSetting_TShort_Lmax;
            this.checkBoxTShortLmin.Checked = mSettings.RTSetting_TShort_Lmin;
            this.checkBoxTShortLpeak.Checked = mSettings.RTSetting_TShort_Lpeak;

            this.checkBoxTLongLeq.Checked = mSettings.RTSetting_TLong_Leq;
            this.checkBoxTLongLE.Checked = mSettings.RTSetting_TLong_LE;
            this.checkBoxTLongLmax.Checked = mSettings.RTSetting_TLong_Lmax;
            this.checkBoxTLongLmin.Checked = mSettings.RTSetting_TLong_Lmin;
            this.checkBoxTLongLpeak.Checked = mSettings.RTSetting_TLong_Lpeak;
            this.checkBoxTLongLN.Checked = mSettings.RTSetting_TLong_LN;

            // Upper is set before lower. Suppose stored upper is 5, stored lower is 4, and the
            // lower combo still shows 7. The upper handler sees 5 < 7 and does nothing during
            // initialization. Setting lower to 4 then passes the check and saves.
            this.comboBoxOctave1BandUpper.SelectedIndex = mSettings.RTSetting_Octave1Band_Upper;
            this.comboBoxOctave1BandLower.SelectedIndex = mSettings.RTSetting_Octave1Band_Lower;
            this.comboBoxOctave3BandUpper.SelectedIndex = mSettings.RTSetting_Octave3Band_Upper;
            this.comboBoxOctave3BandLower.SelectedIndex = mSettings.RTSetting_Octave3Band_Lower;

            // The flag is cleared only after all four combos are set, so later inverted selections
            // by the user produce the error dialog.
            mIsInitializing = false;
        }

        /// <summary>
        /// チェックボックスON/OFF切り替え時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void TShortLpCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Each check box handler in this group copies one control's state into its own
            // mSettings property and saves at once, so every click is persisted on its own.
            mSettings.RTSetting_TShort_Lp = this.checkBoxTShortLp.Checked;
            mSettings.Save();
        }

        /// <summary>
        /// チェックボックスON/OFF切り替え時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void TShortLeqCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            mSettings.RTSetting_TShort_Leq = this.checkBoxTShortLeq.Checked;
            mSettings.Save();
        }

        /// <summary>
        /// チェックボックスON/OFF切り替え時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void TShortLmaxCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            mSettings.RTSetting_TShort_Lmax = this.checkBoxTShortLmax.Checked;
            mSettings.Save();
        }

        /// <summary>
        /// チェックボックスON/OFF切り替え時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void TShortLminCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            mSettings.RTSetting_TShort_Lmin = this.checkBoxTShortLmin.Checked;
            mSettings.Save();
        }

        /// <summary>
        /// チェックボックスON/OFF切り替え時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void TShortLpeakCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            mSettings.RTSetting_TShort_Lpeak = this.checkBoxTShortLpeak.Checked;
            mSettings.Save();
        }

        /// <summary>
        /// チェックボックスON/OFF切り替え時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void TLongLeqCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The TLong check boxes follow the same pattern as the TShort ones: one property per
            // control and an immediate Save.
            mSettings.RTSetting_TLong_Leq = this.checkBoxTLongLeq.Checked;
            mSettings.Save();
        }

        /// <summary>
        /// チェックボックスON/OFF切り替え時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void TLongLECheckBox_CheckedChanged(object sender, EventArgs e)
        {
            mSettings.RTSetting_TLong_LE = this.checkBoxTLongLE.Checked;
            mSettings.Save();
        }

        /// <summary>
        /// チェックボックスON/OFF切り替え時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void TLongLmaxCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            mSettings.RTSetting_TLong_Lmax = this.checkBoxTLongLmax.Checked;
            mSettings.Save();
        }

        /// <summary>
        /// チェックボックスON/OFF切り替え時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void TLongLminCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            mSettings.RTSetting_TLong_Lmin = this.checkBoxTLongLmin.Checked;
            mSettings.Save();
        }

        /// <summary>
        /// チェックボックスON/OFF切り替え時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void TLongLpeakCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            mSettings.RTSetting_TLong_Lpeak = this.checkBoxTLongLpeak.Checked;
            mSettings.Save();
        }

        /// <summary>
        /// チェックボックスON/OFF切り替え時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void TLongLNCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            mSettings.RTSetting_TLong_LN = this.checkBoxTLongLN.Checked;
            mSettings.Save();
        }

        /// <summary>
        /// コンボボックス選択時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void Octave1BandUpperComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The rule is upper index >= lower index. For example, upper 3 with lower 5 is
            // rejected, while equal indices pass and are saved.
            if (this.comboBoxOctave1BandUpper.SelectedIndex < this.comboBoxOctave1BandLower.SelectedIndex)
            {
                // During initialization an inverted pair is neither reported nor saved. The combo
                // simply keeps the index that was just assigned.
                if (!mIsInitializing)
                {
                    // エラーメッセージ
                    MessageBox.Show(
                        this, // オーナーウィンドウ
                        Properties.Resources.ErrorMessage_RTSettingOctave1BandUpper,
                        Properties.Resources.MessageBoxTitle_Error,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand
                        );

                    // Restoring the saved index raises SelectedIndexChanged again, so this handler
                    // runs once more with the restored value. The return skips the save for the
                    // rejected value.
                    this.comboBoxOctave1BandUpper.SelectedIndex = mSettings.RTSetting_Octave1Band_Upper;
                    return;
                }
            }
            else
            {
                // Only a valid pair reaches this point and is persisted.
                mSettings.RTSetting_Octave1Band_Upper = this.comboBoxOctave1BandUpper.SelectedIndex;
                mSettings.Save();
            }
        }

        /// <summary>
        /// コンボボックス選択時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void Octave1Band_LowerComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The lower combo uses the same upper >= lower rule. It shows its own message text
            // and, on rejection, restores only the lower value.
            if (this.comboBoxOctave1BandUpper.SelectedIndex < this.comboBoxOctave1BandLower.SelectedIndex)
            {
                if (!mIsInitializing)
                {
                    // エラーメッセージ
                    MessageBox.Show(
                        this, // オーナーウィンドウ
                        Properties.Resources.ErrorMessage_RTSettingOctave1BandLower,
                        Properties.Resources.MessageBoxTitle_Error,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand
                        );

                    // Reverting lower to its saved index re-enters this handler, which checks the
                    // pair again.
                    this.comboBoxOctave1BandLower.SelectedIndex = mSettings.RTSetting_Octave1Band_Lower;
                    return;
                }
            }
            else
            {
                mSettings.RTSetting_Octave1Band_Lower = this.comboBoxOctave1BandLower.SelectedIndex;
                mSettings.Save();
            }
        }

        /// <summary>
        /// コンボボックス選択時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void Octave3BandUpperComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The 1/3-octave pair applies the same upper >= lower check as the octave pair, using
            // the 3-band settings.
            if (this.comboBoxOctave3BandUpper.SelectedIndex < this.comboBoxOctave3BandLower.SelectedIndex)
            {
                if (!mIsInitializing)
                {
                    // エラーメッセージ
                    MessageBox.Show(
                        this, // オーナーウィンドウ
                        Properties.Resources.ErrorMessage_RTSettingOctave3BandUpper,
                        Properties.Resources.MessageBoxTitle_Error,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand
                        );

                    this.comboBoxOctave3BandUpper.SelectedIndex = mSettings.RTSetting_Octave3Band_Upper;
                    return;
                }
            }
            else
            {
                mSettings.RTSetting_Octave3Band_Upper = this.comboBoxOctave3BandUpper.SelectedIndex;
                mSettings.Save();
            }
        }

        /// <summary>
        /// コンボボックス選択時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void Octave3Band_LowerComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rejecting a lower 1/3-octave choice reverts only the lower combo to its saved index.
            if (this.comboBoxOctave3BandUpper.SelectedIndex < this.comboBoxOctave3BandLower.SelectedIndex)
            {
                if (!mIsInitializing)
                {
                    // エラーメッセージ
                    MessageBox.Show(
                        this, // オーナーウィンドウ
                        Properties.Resources.ErrorMessage_RTSettingOctave3BandLower,
                        Properties.Resources.MessageBoxTitle_Error,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand
                        );

                    this.comboBoxOctave3BandLower.SelectedIndex = mSettings.RTSetting_Octave3Band_Lower;
                    return;
                }
            }
            else
            {
                mSettings.RTSetting_Octave3Band_Lower = this.comboBoxOctave3BandLower.SelectedIndex;
                mSettings.Save();
            }
        }
        #endregion//

        #region // 高速フーリエ変換設定系
        /// <summary>
        /// 高速フーリエ変換設定値をUIにセットする
        /// </summary>
        public void InitializeFTSetting()
        {
            // This method sets no mIsInitializing guard. Each assignment that changes a control's
            // value runs that control's change handler, which saves the value again.
            this.comboBoxUnit.SelectedIndex = mSettings.FTSetting_Unit;

            this.checkBoxDb.Checked = mSettings.FTSetting_dB;

            this.checkBoxPSD.Checked = mSettings.FTSetting_PSD;
            // The pairing is crossed here: comboBoxDimension shows FTSetting_AmplitudeType and
            // comboBoxAmplitudeType shows FTSetting_Dimension. The two handlers below use the same
            // pairing, so changing it on one side means changing all four places.
            this.comboBoxDimension.SelectedIndex = mSettings.FTSetting_AmplitudeType;
            this.comboBoxAmplitudeType.SelectedIndex = mSettings.FTSetting_Dimension;

            // The debug output check box is filled from FTDebug. No handler in this file writes it
            // back.
            this.checkBoxDebugOutputAllSettingFT.Checked = mSettings.FTDebug;
        }

        /// <summary>
        /// コンボボックス選択時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void UnitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            mSettings.FTSetting_Unit = this.comboBoxUnit.SelectedIndex;
            mSettings.Save();
        }

        /// <summary>
        /// チェックボックスON/OFF切り替え時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void dBCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            mSettings.FTSetting_dB = this.checkBoxDb.Checked;
            mSettings.Save();
        }

        /// <summary>
        /// チェックボックスON/OFF切り替え時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void PSDCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The PSD flag is saved before the combos are forced. Their own change handlers then
            // save the forced indices.
            mSettings.FTSetting_PSD = this.checkBoxPSD.Checked;
            mSettings.Save();

            // PSD変換時はコンボボックスを固定の選択にする
            if (this.checkBoxPSD.Checked)
            {
                // When PSD is on, comboBoxDimension is fixed at index 0 and comboBoxAmplitudeType
                // at index 1, whatever was selected before.
                this.comboBoxDimension.SelectedIndex = 0;
                this.comboBoxAmplitudeType.SelectedIndex = 1;

                // UI操作不可にする
                this.comboBoxDimension.Enabled = false;
                // Disabling the combos keeps the forced indices from being changed while PSD is
                // on.
                this.comboBoxAmplitudeType.Enabled = false;
            }
            else
            {
                // UI操作可能にする
                this.comboBoxDimension.Enabled = true;
                // Turning PSD off re-enables the combos but leaves them at the forced indices
                // until the user changes them.
                this.comboBoxAmplitudeType.Enabled = true;
            }
        }

        /// <summary>
        /// コンボボックス選択時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void AmplitudeTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads comboBoxDimension into FTSetting_AmplitudeType, matching the crossed pairing
            // in InitializeFTSetting.
            mSettings.FTSetting_AmplitudeType = this.comboBoxDimension.SelectedIndex;
            mSettings.Save();
        }

        /// <summary>
        /// コンボボックス選択時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void DimensionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads comboBoxAmplitudeType into FTSetting_Dimension, again matching the crossed
            // pairing.
            mSettings.FTSetting_Dimension = this.comboBoxAmplitudeType.SelectedIndex;
            mSettings.Save();
        }
        #endregion // 

        #region // 振動レベル計測設定系
        /// <summary>
        /// 振動レベル演算設定値をUIにセットする
        /// </summary>
        public void InitializeVAVMSetting()
        {
            // 測定起動条件の設定値ラジオボタンチェック状態を設定
            if (mSettings.VAVMOutputForMeasSettings)
            {
                // The "for measurement" choice disables all six acceleration, velocity and
                // displacement combos. The individual choice enables them.
                this.radioButtonVaVmSettingForMeas.Checked = true;
                this.radioButtonVaVmIndividualSetting.Checked = false;

                // UI操作不可にする
                this.comboBoxVaVmAccRmsEq.Enabled = false;
                this.comboBoxVaVmAccUnit.Enabled = false;
                this.comboBoxVaVmVelRmsEq.Enabled = false;
                this.comboBoxVaVmVelUnit.Enabled = false;
                this.comboBoxVaVmDispRmsEq.Enabled = false;
                this.comboBoxVaVmDispUnit.Enabled = false;
            }
            else
            {
                this.radioButtonVaVmSettingForMeas.Checked = false;
                this.radioButtonVaVmIndividualSetting.Checked = true;

                // UI操作可能にする
                this.comboBoxVaVmAccRmsEq.Enabled = true;
                this.comboBoxVaVmAccUnit.Enabled = true;
                this.comboBoxVaVmVelRmsEq.Enabled = true;
                this.comboBoxVaVmVelUnit.Enabled = true;
                this.comboBoxVaVmDispRmsEq.Enabled = true;
                this.comboBoxVaVmDispUnit.Enabled = true;
            }

            // 各項目のUI設定更新
            this.checkBoxVaVmAccOutput.Checked = mSettings.VAVMAccOutput;
            // Combo indices are assigned after the enabled state is set. A disabled combo can
            // still receive its stored index in code.
            this.comboBoxVaVmAccRmsEq.SelectedIndex = mSettings.VAVMAccRmsEq;
            this.comboBoxVaVmAccUnit.SelectedIndex = mSettings.VAVMAccUnit;

            this.checkBoxVaVmVelOutput.Checked = mSettings.VAVMVelOutput;
            this.comboBoxVaVmVelRmsEq.SelectedIndex = mSettings.VAVMVelRmsEq;
            this.comboBoxVaVmVelUnit.SelectedIndex = mSettings.VAVMVelUnit;

            this.checkBoxVaVmDispOutput.Checked = mSettings.VAVMDispOutput;
            this.comboBoxVaVmDispRmsEq.SelectedIndex = mSettings.VAVMDispRmsEq;
            this.comboBoxVaVmDispUnit.SelectedIndex = mSettings.VAVMDispUnit;
        }

        /// <summary>
        /// ラジオボタンON/OFF切り替え時の処理（ラジオボタンチェック状態を保存する）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void radioButtonIndividualSetting_CheckedChanged(object sender, EventArgs e)
        {
            // 値の保存
            mSettings.VAVMOutputForMeasSettings = this.radioButtonVaVmSettingForMeas.Checked;
            mSettings.Save();

            // The handler reads radioButtonVaVmSettingForMeas no matter which radio raised the
            // event. It gives the same result from either button of the pair, and it repeats the
            // enable logic from InitializeVAVMSetting.
            if (!this.radioButtonVaVmSettingForMeas.Checked)
            {
                // UI操作可能にする
                this.comboBoxVaVmAccRmsEq.Enabled = true;
                this.comboBoxVaVmAccUnit.Enabled = true;
                this.comboBoxVaVmVelRmsEq.Enabled = true;
                this.comboBoxVaVmVelUnit.Enabled = true;
                this.comboBoxVaVmDispRmsEq.Enabled = true;
                this.comboBoxVaVmDispUnit.Enabled = true;
            }
            else
            {
                // UI操作不可にする
                this.comboBoxVaVmAccRmsEq.Enabled = false;
                this.comboBoxVaVmAccUnit.Enabled = false;
                this.comboBoxVaVmVelRmsEq.Enabled = false;
                this.comboBoxVaVmVelUnit.Enabled = false;
                this.comboBoxVaVmDispRmsEq.Enabled = false;
                this.comboBoxVaVmDispUnit.Enabled = false;
            }
        }

        /// <summary>
        /// チェックボックスON/OFF切り替え時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void checkBoxAccOutput_CheckedChanged(object sender, EventArgs e)
        {
            // The output check boxes only store their flag. They do not enable or disable the
            // matching combos; only the radio choice does that.
            mSettings.VAVMAccOutput = this.checkBoxVaVmAccOutput.Checked;
            mSettings.Save();
        }

        /// <summary>
        /// コンボボックス選択時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void comboBoxAccRmsEq_SelectedIndexChanged(object sender, EventArgs e)
        {
            mSettings.VAVMAccRmsEq = this.comboBoxVaVmAccRmsEq.SelectedIndex;
            mSettings.Save();
        }

        /// <summary>
        /// コンボボックス選択時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void comboBoxAccUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            mSettings.VAVMAccUnit = this.comboBoxVaVmAccUnit.SelectedIndex;
            mSettings.Save();
        }

        /// <summary>
        /// チェックボックスON/OFF切り替え時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void checkBoxVelOutput_CheckedChanged(object sender, EventArgs e)
        {
            mSettings.VAVMVelOutput = this.checkBoxVaVmVelOutput.Checked;
            mSettings.Save();
        }

        /// <summary>
        /// コンボボックス選択時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void comboBoxVelRmsEq_SelectedIndexChanged(object sender, EventArgs e)
        {
            mSettings.VAVMVelRmsEq = this.comboBoxVaVmVelRmsEq.SelectedIndex;
            mSettings.Save();
        }

        /// <summary>
        /// コンボボックス選択時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void comboBoxVelUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            mSettings.VAVMVelUnit = this.comboBoxVaVmVelUnit.SelectedIndex;
            mSettings.Save();
        }

        /// <summary>
        /// チェックボックスON/OFF切り替え時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void checkBoxDispOutput_CheckedChanged(object sender, EventArgs e)
        {
            mSettings.VAVMDispOutput = this.checkBoxVaVmDispOutput.Checked;
            mSettings.Save();
        }

        /// <summary>
        /// コンボボックス選択時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void comboBoxDispRmsEq_SelectedIndexChanged(object sender, EventArgs e)
        {
            mSettings.VAVMDispRmsEq = this.comboBoxVaVmDispRmsEq.SelectedIndex;
            mSettings.Save();
        }

        /// <summary>
        /// コンボボックス選択時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void comboBoxDispUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            mSettings.VAVMDispUnit = this.comboBoxVaVmDispUnit.SelectedIndex;
            mSettings.Save();
        }
        #endregion // 

        #region // 振動FFT演算設定系
        /// <summary>
        /// 振動FFT演算設定値をUIにセットする
        /// </summary>
        public void InitializeVAFTSetting()
        {
            // 測定起動条件の設定値ラジオボタンチェック状態を設定
            if (mSettings.VAFTOutputForMeasSettings)
            {
                // Mirrors the vibration level group: "for measurement" locks the six FFT combos,
                // and the individual choice unlocks them.
                this.radioButtonVaFftSettingForMeas.Checked = true;
                this.radioButtonVaFftIndividualSetting.Checked = false;

                // UI操作不可にする
                this.comboBoxVaFtAccRmsEq.Enabled = false;
                this.comboBoxVaFtAccUnit.Enabled = false;
                this.comboBoxVaFtVelRmsEq.Enabled = false;
                this.comboBoxVaFtVelUnit.Enabled = false;
                this.comboBoxVaFtDispRmsEq.Enabled = false;
                this.comboBoxVaFtDispUnit.Enabled = false;
            }
            else
            {
                this.radioButtonVaFftSettingForMeas.Checked = false;
                this.radioButtonVaFftIndividualSetting.Checked = true;

                // UI操作可能にする
                this.comboBoxVaFtAccRmsEq.Enabled = true;
                this.comboBoxVaFtAccUnit.Enabled = true;
                this.comboBoxVaFtVelRmsEq.Enabled = true;
                this.comboBoxVaFtVelUnit.Enabled = true;
                this.comboBoxVaFtDispRmsEq.Enabled = true;
                this.comboBoxVaFtDispUnit.Enabled = true;
            }

            // 各項目のUI設定更新
            this.checkBoxVaFtDb.Checked = mSettings.VAFTUnitDb;
            // checkBox0HzEnabled is loaded here, but no handler in this file saves it.
            this.checkBox0HzEnabled.Checked = mSettings.VAFT0HzEnabled;

            this.comboBoxVaFtAccRmsEq.SelectedIndex = mSettings.VAFTAccRmsEq;
            this.comboBoxVaFtAccUnit.SelectedIndex = mSettings.VAFTAccUnit;
            
            this.comboBoxVaFtVelRmsEq.SelectedIndex = mSettings.VAFTVelRmsEq;
            this.comboBoxVaFtVelUnit.SelectedIndex = mSettings.VAFTVelUnit;
            
            this.comboBoxVaFtDispRmsEq.SelectedIndex = mSettings.VAFTDispRmsEq;
            this.comboBoxVaFtDispUnit.SelectedIndex = mSettings.VAFTDispUnit;
        }

        /// <summary>
        /// ラジオボタンチェック状態切り替え時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void radioButtonVaFtSettingForMeas_CheckedChanged(object sender, EventArgs e)
        {
            // Saves whether "for measurement" is chosen, then updates the six combos' enabled
            // state to match, as in InitializeVAFTSetting.
            mSettings.VAFTOutputForMeasSettings = this.radioButtonVaFftSettingForMeas.Checked;
            mSettings.Save();

            // The enabled state depends only on radioButtonVaFftSettingForMeas, so this handler
            // gives the same result whichever radio fired it.
            if (!this.radioButtonVaFftSettingForMeas.Checked)
            {
                // UI操作可能にする
                this.comboBoxVaFtAccRmsEq.Enabled = true;
                this.comboBoxVaFtAccUnit.Enabled = true;
                this.comboBoxVaFtVelRmsEq.Enabled = true;
                this.comboBoxVaFtVelUnit.Enabled = true;
                this.comboBoxVaFtDispRmsEq.Enabled = true;
                this.comboBoxVaFtDispUnit.Enabled = true;
            }
            else
            {
                // UI操作不可にする
                this.comboBoxVaFtAccRmsEq.Enabled = false;
                this.comboBoxVaFtAccUnit.Enabled = false;
                this.comboBoxVaFtVelRmsEq.Enabled = false;
                this.comboBoxVaFtVelUnit.Enabled = false;
                this.comboBoxVaFtDispRmsEq.Enabled = false;
                this.comboBoxVaFtDispUnit.Enabled = false;
            }
        }

        /// <summary>
        /// チェックボックス切り替え時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void checkBoxVaFtDb_CheckedChanged(object sender, EventArgs e)
        {
            // The dB flag is saved on its own and does not affect any other control.
            mSettings.VAFTUnitDb = this.checkBoxVaFtDb.Checked;
            mSettings.Save();
        }

        /// <summary>
        /// コンボボックス選択時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void comboBoxVaFtAccRmsEq_SelectedIndexChanged(object sender, EventArgs e)
        {
            mSettings.VAFTAccRmsEq = this.comboBoxVaFtAccRmsEq.SelectedIndex;
            mSettings.Save();
        }

        /// <summary>
        /// コンボボックス選択時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void comboBoxVaFtAccUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            mSettings.VAFTAccUnit = this.comboBoxVaFtAccUnit.SelectedIndex;
            mSettings.Save();
        }

        /// <summary>
        /// コンボボックス選択時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void comboBoxVaFtVelRmsEq_SelectedIndexChanged(object sender, EventArgs e)
        {
            mSettings.VAFTVelRmsEq = this.comboBoxVaFtVelRmsEq.SelectedIndex;
            mSettings.Save();
        }

        /// <summary>
        /// コンボボックス選択時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void comboBoxVaFtVelUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            mSettings.VAFTVelUnit = this.comboBoxVaFtVelUnit.SelectedIndex;
            mSettings.Save();
        }

        /// <summary>
        /// コンボボックス選択時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void comboBoxVaFtDispRmsEq_SelectedIndexChanged(object sender, EventArgs e)
        {
            mSettings.VAFTDispRmsEq = this.comboBoxVaFtDispRmsEq.SelectedIndex;
            mSettings.Save();
        }

        /// <summary>
        /// コンボボックス選択時の処理（設定値の保存処理を実行）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void comboBoxVaFtDispUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            mSettings.VAFTDispUnit = this.comboBoxVaFtDispUnit.SelectedIndex;
            mSettings.Save();
        }
        #endregion // 


        /// <summary>
        /// 「一括処理设定」の設定画面を表示し更新する
        /// </summary>
        private void SettingsFormDisplay()
        {
            // 「一括処理设定フォーム」の表示
            FormSettings frmSetting = new FormSettings();
            // The method builds the same format pattern twice, once before and once after the
            // settings dialog, so the list can be refreshed only on OK. Example: date part
            // "yyyy/MM/dd" with delimiter "." gives "yyyy/MM/dd HH:mm:ss.f".
            frmSetting.StartPosition = FormStartPosition.Manual;
            Point location = DesktopLocation;
            // The dialog is placed 202 px right of and 130 px below the main form's top-left
            // corner. A main form at (100, 50) puts it at (302, 180).
            location.X += 202;
            location.Y += 130;
            frmSetting.DesktopLocation = location;

            // 現在の「出力ファイル名の日付フォーマット」を取得しておく
            string beforeOutputFileFormatDecimalDelimiter = mSettings.OutputSetting_OutputFileDate
                + " HH:mm:ss"
                + mSettings.OutputSetting_OutputFileFormatDecimalDelimiter
                + "f";

            // 「一括処理設定」の設定画面でOKボタンが押された時は、リストビュー更新処理を実施する
            if (DialogResult.OK == frmSetting.ShowDialog(this))
            {
                // 更新後の「出力ファイル名の日付フォーマット」を取得しておく
                string afterOutputFileFormatDecimalDelimiter = mSettings.OutputSetting_OutputFileDate
                    + " HH:mm:ss"
                    + mSettings.OutputSetting_OutputFileFormatDecimalDelimiter
                    + "f";

                // フォームの表示処理
                UpdateConvertFileListViewDateTime(beforeOutputFileFormatDecimalDelimiter, afterOutputFileFormatDecimalDelimiter);
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // whatever result the dialog returned.
            frmSetting.Dispose();
        }

        /// <summary>
        /// 「一括処理设定」の設定画面を表示
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void 設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item and any other caller share SettingsFormDisplay, so placement and list
            // refresh behave the same from each.
            SettingsFormDisplay();
        }

        /// <summary>
        /// 「バージョン情報画面」を表示する
        /// </summary>
        private void AppVersionFormDisplay()
        {
            FormAppVersion frmAppVersion = new FormAppVersion();
            frmAppVersion.StartPosition = FormStartPosition.CenterParent;
            // ShowDialog blocks until the version form closes.
            frmAppVersion.ShowDialog();
            // Disposed explicitly, because a dialog form is not freed on close.
            frmAppVersion.Dispose();
        }

        /// <summary>
        /// 「バージョン情報画面」を表示
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void バージョン情報ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Delegates to AppVersionFormDisplay so there is a single display path.
            this.AppVersionFormDisplay();
        }

        /// <summary>
        /// アプリケーションユーザー設定データの初期化処理
        /// </summary>
        private void InitializeAppData()
        {
            // 設定値を既定値に戻す
            mSettings.Reset();
        }

        /// <summary>
        /// フォルダ選択ダイアログの表示処理
        /// </summary>
        /// <returns>選択フォルダのパス</returns>
        private String ShowFolderSelectDialog(bool showNewFolderButton)
        {
            // Passes null as the default folder, so no folder is preselected.
            return ShowFolderSelectDialog(showNewFolderButton, null);
        }

        /// <summary>
        /// フォルダ選択ダイアログの表示処理
        /// </summary>
        /// <param name="showNewFolderButton">「新しいフォルダーを作成する」ボタンを表示するかどうか</param>
        /// <param name="defaultFolder">フォルダ選択ダイアログに表示する（選択する）フォルダパス</param>
        /// <returns>選択フォルダのパス</returns>
        private String ShowFolderSelectDialog(bool showNewFolderButton, String defaultFolder)
        {
            // Stays null when the dialog is cancelled, which callers can test for.
            String selectedPath = null;
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                folderBrowserDialog.Description = Properties.Resources.DialogMessage_SelectFolder;
                // The dialog's tree is rooted at the desktop.
                folderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
                // The folder given here is selected when the dialog opens.
                folderBrowserDialog.SelectedPath = defaultFolder;

                folderBrowserDialog.ShowNewFolderButton = showNewFolderButton;

                // Only OK copies the chosen path. Cancel or close leaves the null result.
                if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
                {
                    selectedPath = folderBrowserDialog.SelectedPath;
                }
            }

            // The using block has already disposed the dialog, but the path string was copied out
            // before that.
            return selectedPath;
        }

        /// <summary>
        /// ファイル選択ダイアログの表示処理
        /// </summary>
        /// <returns>選択ファイルのパス</returns>
        private String[] ShowFileSelectDialog()
        {
            // Null means cancelled. Callers add nothing in that case.
            String[] filePaths = null;

            // ファイルダイアログを作成する
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                // Multiple files can be chosen, so FileNames may hold several paths.
                openFileDialog.Multiselect = true;
                openFileDialog.Title = Properties.Resources.DialogTitle_SelectFile;
                openFileDialog.Filter = Properties.Resources.DialogOption_SelectFileFilter;

                // With no remembered folder, the dialog opens on the desktop. Otherwise it opens
                // on the last folder used.
                if (string.IsNullOrEmpty(mSettings.FormDataSelectConvertPathDefaultFolder))
                {
                    openFileDialog.InitialDirectory =
                        Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                }
                else
                {
                    openFileDialog.InitialDirectory = mSettings.FormDataSelectConvertPathDefaultFolder;
                }

                // Only OK returns paths and updates the remembered folder. Cancel leaves the
                // setting as it was.
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    filePaths = openFileDialog.FileNames;

                    // 選択ファイルのパスを保存しておく
                    mSettings.FormDataSelectConvertPathDefaultFolder = Path.GetDirectoryName(openFileDialog.FileName);
                    // The folder is taken from FileName, the first selected file. All files in one
                    // selection come from the same folder, so the result is the same for each.
                    mSettings.Save();
                }
            }

            return filePaths;
        }

        /// <summary>
        /// 全選択チェックボックスを追加
        /// </summary>
        private void AddAllSelectCheckBox()
        {
            // チェックボックスの追加
            mCheckBoxAll = new CheckBox();
            // The "all" check box is created in code rather than placed on the form, so this
            // method must run before mCheckBoxAll is used.
            mCheckBoxAll.Text = Properties.Resources.ListView_AllCheckBoxLabel;
            mCheckBoxAll.AutoSize = true;
            // Placed 6 px right of and 19 px above the list view's top-left corner. A list at (12,
            // 40) puts it at (18, 21).
            mCheckBoxAll.Location = new Point(
                                    listViewConverterFile.Location.X + 6,
                                    listViewConverterFile.Location.Y - 19);
            // It is added to the list view's parent, so it shares the list's coordinate space.
            listViewConverterFile.Parent.Controls.Add(mCheckBoxAll);
            // Brought to the front so sibling controls do not cover it.
            mCheckBoxAll.BringToFront();
            // CheckedChanged also fires when code sets Checked, so code changes spread to every
            // row just as clicks do.
            mCheckBoxAll.CheckedChanged += new EventHandler(CheckBoxAll_Clicked);
            // Focus moves to the list view, so keyboard input keeps going to the list after a
            // click.
            mCheckBoxAll.GotFocus += new EventHandler(CheckBoxAll_GotFocus);
        }

        /// <summary>
        /// 全選択チェックボックスを削除
        /// </summary>
        private void DeleteAllSelectCheckBox()
        {
            this.Controls.Remove(mCheckBoxAll);
        }

        /// <summary>
        /// チェックボックスオール
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void CheckBoxAll_Clicked(object sender, EventArgs e)
        {
            // チェック切り替えでイベントが発生しないようにする
            listViewConverterFile.BeginUpdate();
            // ItemCheck is raised for each row's Checked assignment. Detaching the handler stops
            // it from running once per row (100 rows would mean 100 calls) during the bulk change.
            listViewConverterFile.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(ConverterFileListView_ItemCheck);
            // Every row is set to the state of the "all" check box, so the list ends up either
            // fully checked or fully unchecked.
            for (int i = 0; i < listViewConverterFile.Items.Count; i++)
            {
                // 全項目のチェック状態を揃える
                listViewConverterFile.Items[i].Checked = this.mCheckBoxAll.Checked;
            }

            // 件数の更新
            labelListCount.Text = listViewConverterFile.CheckedItems.Count.ToString() + " / " + listViewConverterFile.Items.Count.ToString();

            // The handler is re-attached before EndUpdate, so later single clicks on rows are
            // handled again.
            listViewConverterFile.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(ConverterFileListView_ItemCheck);
            listViewConverterFile.EndUpdate();
        }

        /// <summary>
        /// チェックボックスオール（フォーカス取得時の処理）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        /// <remarks>チェック状態ON/OFFで内部処理でリストビューに移動しているように見えてしまうため追加</remarks>
        private void CheckBoxAll_GotFocus(object sender, EventArgs e)
        {
            // A click on the "all" check box would otherwise leave focus on it. Passing focus
            // straight to the list keeps Space, Delete and Ctrl+A working on the list.
            listViewConverterFile.Focus();
        }

        /// <summary>
        /// 「ファイルを選択...」ボタンが押された際のイベントメソッド
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void SelectFileButton_Click(object sender, EventArgs e)
        {
            // Same flow as the context-menu file selection: a null result means the dialog was
            // cancelled, and nothing is added.
            String[] filePaths = ShowFileSelectDialog();

            if (filePaths != null)
            {
                this.ListviewFileDisplay(filePaths);
            }
        }

        /// <summary>
        /// 「フォルダを選択...」ボタンが押された際のイベントメソッド
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void SelectFolderButton_Click(object sender, EventArgs e)
        {
            // Shares selectReadFolder with the context-menu folder item.
            this.selectReadFolder();
        }

        /// <summary>
        /// 「リストを消去」ボタンが押された際のイベントメソッド
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void ListDeleteButton_Click(object sender, EventArgs e)
        {
            // Removes only the selected rows, like the Delete key and the context menu.
            ClearConvertFileList();
        }

        /// <summary>
        /// 「フォルダを開く」ボタンが押された際のイベントメソッド
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void OpenSaveFolderButton_Click(object sender, EventArgs e)
        {
            // An empty message means both checks passed. The first check that fails supplies the
            // text.
            string message = "";
            // An empty path is tested before existence, so an empty combo gets its own message.
            if (string.IsNullOrEmpty(comboBoxSavePath.Text))
            {
                message = Properties.Resources.ErrorMessage_OpenSaveFolderEmpty;
            }
            else if (!Directory.Exists(comboBoxSavePath.Text))
            {
                message = Properties.Resources.ErrorMessage_OpenSaveFolderNotExists;
            }

            // On either error the message is shown and the method returns before anything is
            // started.
            if (!string.IsNullOrEmpty(message))
            {
                MessageBox.Show(
                    this,
                    message,
                    Properties.Resources.MessageBoxTitle_Error,
                    MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk
                    );

                return;
            }

            // The folder path typed or selected in comboBoxSavePath is passed straight to
            // Process.Start.
            Process.Start(comboBoxSavePath.Text);
        }
        #endregion
    }
}
