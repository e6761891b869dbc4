using System;

namespace SA_A1_FileConverter.Forms
{
    partial class FormMain
    {
        public void InitializeResouces() {
            this.Text = Properties.Resources.ApplicationTitle;
            this.toolStripMenuItemFile.Text = Properties.Resources.TopMenuItem_File;
            this.toolStripMenuItemTools.Text = Properties.Resources.TopMenuItem_Tool;
            this.toolStripMenuItemVersionInfo.Text = Properties.Resources.TopMenuSubItem_Version;
            this.toolStripMenuItemConvertFile.Text = Properties.Resources.TopMenuSubItem_ConvertFile;
            this.toolStripMenuItemSaveTo.Text = Properties.Resources.TopMenuSubItem_SaveFolder;
            this.toolStripMenuItemExit.Text = Properties.Resources.TopMenuSubItem_ApplicationExit;

            this.toolStripMenuItemSettings.Text = Properties.Resources.TopMenuSubItem_Settings;
            this.toolStripMenuItemFontSizeSettings.Text = Properties.Resources.TopMenuSubItem_FontSizeSettings;
            this.toolStripMenuItemHelp.Text = Properties.Resources.TopMenuItem_Help;
            this.toolStripMenuItemSelectFiles.Text = Properties.Resources.TopMenuSubItem_SelectFile;
            this.toolStripMenuItemSelectFolders.Text = Properties.Resources.TopMenuSubItem_SelectFolder;
            this.toolStripMenuItemDeleteItemFormListView.Text = Properties.Resources.TopMenuSubItem_ListDelete;
            convertListcontextMenu.Items[0].Text = Properties.Resources.TopMenuSubItem_SelectFile;
            convertListcontextMenu.Items[1].Text = Properties.Resources.TopMenuSubItem_SelectFolder;
            convertListcontextMenu.Items[2].Text = Properties.Resources.TopMenuSubItem_ListDelete;
            this.toolStripMenuItemSaveToReference.Text = Properties.Resources.TopMenuSubItem_SelectSaveFolder;
            this.toolStripMenuItemOpenSaveFolder.Text = Properties.Resources.TopMenuSubItem_OpenSaveFolder;
            this.toolStripMenuItemFontSizeLerge.Text = Properties.Resources.TopMenuSubItem_FontSizeBig;
            this.toolStripMenuItemFontSizeSmall.Text = Properties.Resources.TopMenuSubItem_FontSizeSmall;


            this.tabControlSettings.TabPages[0].Text = Properties.Resources.SettingTabTitle_RT;
            this.tabControlSettings.TabPages[1].Text = Properties.Resources.SettingTabTitle_FT;
            this.tabControlSettings.TabPages[2].Text = Properties.Resources.SettingTabTitle_VAVM;
            this.tabControlSettings.TabPages[3].Text = Properties.Resources.SettingTabTitle_VAFFT;
            this.groupBoxRtTShort.Text = Properties.Resources.SettingTabGroupName_Tshort;
            this.checkBoxTShortLp.Text = Properties.Resources.SettingTabSubItem_Lp;
            this.checkBoxTShortLeq.Text = Properties.Resources.SettingTabSubItem_Leq;
            this.checkBoxTShortLmax.Text = Properties.Resources.SettingTabSubItem_Lmax;
            this.checkBoxTShortLmin.Text = Properties.Resources.SettingTabSubItem_Lmin;
            this.checkBoxTShortLpeak.Text = Properties.Resources.SettingTabSubItem_Lpeak;
            this.groupBoxRtTLong.Text = Properties.Resources.SettingTabGroupName_Tlong;
            this.checkBoxTLongLeq.Text = Properties.Resources.SettingTabSubItem_Leq;
            this.checkBoxTLongLE.Text = Properties.Resources.SettingTabSubItem_LE;
            this.checkBoxTLongLmax.Text = Properties.Resources.SettingTabSubItem_Lmax;
            this.checkBoxTLongLmin.Text = Properties.Resources.SettingTabSubItem_Lmin;
            this.checkBoxTLongLpeak.Text = Properties.Resources.SettingTabSubItem_Lpeak;
            this.checkBoxTLongLN.Text = Properties.Resources.SettingTabSubItem_LN;
            this.groupBoxRtBand.Text = Properties.Resources.SettingTabGroupName_BandRange;
            this.labelOctave1Band.Text = Properties.Resources.SettingTabSubItem_Oct1Band;
            this.labelOctave3Band.Text = Properties.Resources.SettingTabSubItem_Oct3Band;
            this.labelOctave1BandUpper.Text = Properties.Resources.Label_Upper;
            this.labelOctave1BandLower.Text = Properties.Resources.Label_Lower;
            this.labelOctave3BandUpper.Text = Properties.Resources.Label_Upper;
            this.labelOctave3BandLower.Text = Properties.Resources.Label_Lower;
            this.labelOctave3BandLowerHz.Text = Properties.Resources.Label_Unit;
            this.labelOctave1BandUpperHz.Text = Properties.Resources.Label_Unit;
            this.labelOctave1BandLowerHz.Text = Properties.Resources.Label_Unit;
            this.labelOctave3BandUpperHz.Text = Properties.Resources.Label_Unit;
            this.groupBoxFtUnit.Text = Properties.Resources.SettingTabGroupName_Unit;
            this.checkBoxDb.Text = Properties.Resources.SettingTabSubItem_dB;
            this.groupBoxFtDimension.Text = Properties.Resources.SettingTabGroupName_PowerSpectrumSetting;
            this.checkBoxPSD.Text = Properties.Resources.SettingTabSubItem_PSD;
            this.labelDimension.Text = Properties.Resources.SettingTabSubItem_PowerAmplitude;
            this.groupBoxFtAmp.Text = Properties.Resources.SettingTabGroupName_Dimension;

            this.groupBoxVaVmOutputUnit.Text = Properties.Resources.SettingTabGroupName_OutputDisplayUnit;
            this.radioButtonVaVmSettingForMeas.Text = Properties.Resources.SettingTabSubItem_MeasurementSetting;
            this.radioButtonVaVmIndividualSetting.Text = Properties.Resources.SettingTabSubItem_IndividualSetting;

            this.groupBoxVaVmAcc.Text = Properties.Resources.SettingTabGroupName_Acceleration;
            this.checkBoxVaVmAccOutput.Text = Properties.Resources.SettingTabSubItem_Save;
            this.labelVaVmAccRmsEq.Text = Properties.Resources.SettingTabSubItem_RmsEq;
            this.labelVaVmAccUnit.Text = Properties.Resources.SettingTabSubItem_Unit;

            this.groupBoxVaVmVel.Text = Properties.Resources.SettingTabGroupName_Velocity;
            this.checkBoxVaVmVelOutput.Text = Properties.Resources.SettingTabSubItem_Save;
            this.labelVaVmVelRmsEq.Text = Properties.Resources.SettingTabSubItem_RmsEq;
            this.labelVaVmVelUnit.Text = Properties.Resources.SettingTabSubItem_Unit;

            this.groupBoxVaVmDisp.Text = Properties.Resources.SettingTabGroupName_Displacement;
            this.checkBoxVaVmDispOutput.Text = Properties.Resources.SettingTabSubItem_Save;
            this.labelVaVmDispRmsEq.Text = Properties.Resources.SettingTabSubItem_RmsEq;
            this.labelVaVmDispUnit.Text = Properties.Resources.SettingTabSubItem_Unit;

            this.groupBoxVaFftOutputUnit.Text = Properties.Resources.SettingTabGroupName_OutputDisplayUnit;
            this.radioButtonVaFftSettingForMeas.Text = Properties.Resources.SettingTabSubItem_MeasurementSetting;
            this.radioButtonVaFftIndividualSetting.Text = Properties.Resources.SettingTabSubItem_IndividualSetting;

            this.groupBoxVaFftUnit.Text = Properties.Resources.SettingTabGroupName_Unit;
            this.checkBoxVaFtDb.Text = Properties.Resources.SettingTabSubItem_dB;

            groupBox0HzEnabled.Text = Properties.Resources.SettingTabGroupName_0HzEnabled;
            checkBox0HzEnabled.Text = Properties.Resources.SettingTabSubItem_0HzEnabled;

            this.groupBoxVaFftAcc.Text = Properties.Resources.SettingTabGroupName_Acceleration;
            this.labelVaFftAccRmsEq.Text = Properties.Resources.SettingTabSubItem_RmsEq;
            this.labelVaFftAccUnit.Text = Properties.Resources.SettingTabSubItem_Unit;

            this.groupBoxVaFftVel.Text = Properties.Resources.SettingTabGroupName_Velocity;
            this.labelVaFftVelRmsEq.Text = Properties.Resources.SettingTabSubItem_RmsEq;
            this.labelVaFftVelUnit.Text = Properties.Resources.SettingTabSubItem_Unit;

            this.groupBoxVaFftDisp.Text = Properties.Resources.SettingTabGroupName_Displacement;
            this.labelVaFftDispRmsEq.Text = Properties.Resources.SettingTabSubItem_RmsEq;
            this.labelVafftDispUnit.Text = Properties.Resources.SettingTabSubItem_Unit;

            this.buttonSelectFile.Text = Properties.Resources.ButtonName_SelectFile;
            this.buttonSelectFolder.Text = Properties.Resources.ButtonName_SelectFolder;
            this.buttonListDelete.Text = Properties.Resources.ButtonName_ListDelete;
            this.buttonConvert.Text = Properties.Resources.ButtonName_Convert;
            this.buttonOpenSaveFolder.Text = Properties.Resources.ButtonName_OpenSaveFolder;
            this.buttonSelectSaveFolder.Text = Properties.Resources.ButtonName_Reference;
            this.buttonCancel.Text = Properties.Resources.ButtonName_Cancel;
            this.labelSaveFolder.Text = Properties.Resources.Label_SaveFolder;
            this.labelFileList.Text = Properties.Resources.Label_FileList;

            this.mCheckBoxAll.Text = Properties.Resources.ListView_AllCheckBoxLabel;
            this.listViewConverterFile.Columns[1].Text = Properties.Resources.ListViewColumnItem_Project;
            this.listViewConverterFile.Columns[2].Text = Properties.Resources.ListViewColumnItem_AmpUnit;
            this.listViewConverterFile.Columns[3].Text = Properties.Resources.ListViewColumnItem_AppType;
            this.listViewConverterFile.Columns[4].Text = Properties.Resources.ListViewColumnItem_DataType;
            this.listViewConverterFile.Columns[5].Text = Properties.Resources.ListViewColumnItem_Chennel;
            this.listViewConverterFile.Columns[6].Text = Properties.Resources.ListViewColumnItem_FileName;
            this.listViewConverterFile.Columns[7].Text = Properties.Resources.ListViewColumnItem_Progress;
            this.listViewConverterFile.Columns[8].Text = Properties.Resources.ListViewColumnItem_StartDate;
            this.labelCoverListView.Text = Properties.Resources.ListView_NoItemMessage;
            this.comboBoxUnit.Items[0] = Properties.Resources.ComboBox_UnitItmeV;
            this.comboBoxUnit.Items[1] = Properties.Resources.ComboBox_UnitItmeEU;
            this.comboBoxDimension.Items[0] = Properties.Resources.ComboBox_AmplitudeTypeItemPower;
            this.comboBoxDimension.Items[1] = Properties.Resources.ComboBox_AmplitudeTypeItemAmplitude;
            this.comboBoxAmplitudeType.Items[0] = Properties.Resources.ComboBox_DimensionItemPeak;
            this.comboBoxAmplitudeType.Items[1] = Properties.Resources.ComboBox_DimensionItemRMS;


            if (System.Windows.Forms.Application.CurrentCulture.Name.Contains("ja")) {
                //日本語の場合
                //RTバンド範囲設定バンド領域下限上限を調整
                comboBoxOctave1BandUpper.Left = 50;
                comboBoxOctave1BandLower.Left = 50;
                comboBoxOctave3BandUpper.Left = 50;
                comboBoxOctave3BandLower.Left = 50;
                labelOctave3BandLowerHz.Left = 112;
                labelOctave3BandUpperHz.Left = 112;
                labelOctave1BandLowerHz.Left = 112;
                labelOctave1BandUpperHz.Left = 112;

                //ファイル・フォルダ追加・リスト項目削除ボタンを調整
                buttonSelectFile.Width = 167;
                buttonSelectFolder.Width = 170;
                buttonSelectFolder.Left = buttonSelectFile.Width + buttonSelectFile.Left + 8;
                buttonListDelete.Width = 120;
                buttonListDelete.Left = buttonSelectFolder.Width + buttonSelectFolder.Left + 8;
                //変換開始別ゆーぷん開く調整
                buttonConvert.Width = 134;
                buttonConvert.Left = buttonListDelete.Width + buttonListDelete.Left + 28 - (1140 - this.Width);
                buttonOpenSaveFolder.Width = 178;
                buttonOpenSaveFolder.Left = buttonConvert.Width + buttonConvert.Left + 8 - (1103 - this.Width);

                //保存先
                comboBoxSavePath.Width = buttonSelectSaveFolder.Left - 16 - labelSaveFolder.Width - labelSaveFolder.Left;
                comboBoxSavePath.Left = labelSaveFolder.Width + labelSaveFolder.Left + 8;

            }
            else {
                //英語の場合（その他の場合も英語で記載）
                //RTバンド範囲設定バンド領域下限上限を調整
                comboBoxOctave1BandUpper.Left = 55;
                comboBoxOctave1BandLower.Left = 55;
                comboBoxOctave3BandUpper.Left = 55;
                comboBoxOctave3BandLower.Left = 55;
                labelOctave3BandLowerHz.Left = 117;
                labelOctave3BandUpperHz.Left = 117;
                labelOctave1BandLowerHz.Left = 117;
                labelOctave1BandUpperHz.Left = 117;



                //ファイル・フォルダ追加・リスト項目削除ボタンを調整
                buttonSelectFile.Width = 170;
                buttonSelectFolder.Width = 170;
                buttonSelectFolder.Left = buttonSelectFile.Width + buttonSelectFile.Left + 8;
                buttonListDelete.Width = 170;
                buttonListDelete.Left = buttonSelectFolder.Width + buttonSelectFolder.Left + 8;
                //変換開始別ゆーぷん開く調整
                buttonConvert.Width = 180;
                buttonConvert.Left = buttonListDelete.Width + buttonListDelete.Left + 34 - (1200 - this.Width);
                buttonOpenSaveFolder.Width = 230;
                buttonOpenSaveFolder.Left = buttonConvert.Width + buttonConvert.Left + 8 - (1200 - this.Width);
          
                //保存先
                comboBoxSavePath.Width = buttonSelectSaveFolder.Left - 16 - labelSaveFolder.Width - labelSaveFolder.Left;
                comboBoxSavePath.Left = labelSaveFolder.Width + labelSaveFolder.Left + 8;

            }
            this.Width -= 1;
            this.Width += 1;
        }

        private void OutputSettingTab_Selected(object sender, System.Windows.Forms.TabControlEventArgs e) {
            mSettings.RtFtSetting_SelectedTab = e.TabPageIndex;
            mSettings.Save();
        }

        private void DebugCheckBox_CheckedChanged(object sender, EventArgs e) {
            mSettings.FTDebug = checkBoxDebugOutputAllSettingFT.Checked;
            mSettings.Save();
        }

        private void comboBoxDebugLanguage_SelectedIndexChanged(object sender, EventArgs e) {
            mSettings.ApplicationLanguage = comboBoxDebugLanguage.Text;
            mSettings.Save();
            if (!comboBoxDebugLanguage.Text.Equals("system")) {
                ChangedLanguage(comboBoxDebugLanguage.Text);
                InitializeResouces();
            }
        }

        private void checkBox0HzEnabled_CheckedChanged(object sender, EventArgs e) {
            mSettings.VAFT0HzEnabled = checkBox0HzEnabled.Checked;
            mSettings.Save();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
