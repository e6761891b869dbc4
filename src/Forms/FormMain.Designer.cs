namespace SA_A1_FileConverter.Forms
{
    partial class FormMain
    {
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControlSettings = new System.Windows.Forms.TabControl();
            this.tabPageRT = new System.Windows.Forms.TabPage();
            this.groupBoxRtTLong = new System.Windows.Forms.GroupBox();
            this.checkBoxTLongLN = new System.Windows.Forms.CheckBox();
            this.checkBoxTLongLpeak = new System.Windows.Forms.CheckBox();
            this.checkBoxTLongLmin = new System.Windows.Forms.CheckBox();
            this.checkBoxTLongLmax = new System.Windows.Forms.CheckBox();
            this.checkBoxTLongLE = new System.Windows.Forms.CheckBox();
            this.checkBoxTLongLeq = new System.Windows.Forms.CheckBox();
            this.groupBoxRtBand = new System.Windows.Forms.GroupBox();
            this.labelOctave3BandLowerHz = new System.Windows.Forms.Label();
            this.labelOctave3BandUpperHz = new System.Windows.Forms.Label();
            this.labelOctave1BandLowerHz = new System.Windows.Forms.Label();
            this.labelOctave1BandUpperHz = new System.Windows.Forms.Label();
            this.labelOctave3BandLower = new System.Windows.Forms.Label();
            this.labelOctave3BandUpper = new System.Windows.Forms.Label();
            this.labelOctave1BandLower = new System.Windows.Forms.Label();
            this.labelOctave1BandUpper = new System.Windows.Forms.Label();
            this.comboBoxOctave3BandLower = new System.Windows.Forms.ComboBox();
            this.comboBoxOctave3BandUpper = new System.Windows.Forms.ComboBox();
            this.labelOctave3Band = new System.Windows.Forms.Label();
            this.comboBoxOctave1BandLower = new System.Windows.Forms.ComboBox();
            this.comboBoxOctave1BandUpper = new System.Windows.Forms.ComboBox();
            this.labelOctave1Band = new System.Windows.Forms.Label();
            this.groupBoxRtTShort = new System.Windows.Forms.GroupBox();
            this.checkBoxTShortLpeak = new System.Windows.Forms.CheckBox();
            this.checkBoxTShortLmin = new System.Windows.Forms.CheckBox();
            this.checkBoxTShortLmax = new System.Windows.Forms.CheckBox();
            this.checkBoxTShortLeq = new System.Windows.Forms.CheckBox();
            this.checkBoxTShortLp = new System.Windows.Forms.CheckBox();
            this.tabPageFT = new System.Windows.Forms.TabPage();
            this.labelDebugChangeLanguage = new System.Windows.Forms.Label();
            this.comboBoxDebugLanguage = new System.Windows.Forms.ComboBox();
            this.checkBoxDebugOutputAllSettingFT = new System.Windows.Forms.CheckBox();
            this.groupBoxFtAmp = new System.Windows.Forms.GroupBox();
            this.comboBoxAmplitudeType = new System.Windows.Forms.ComboBox();
            this.groupBoxFtDimension = new System.Windows.Forms.GroupBox();
            this.comboBoxDimension = new System.Windows.Forms.ComboBox();
            this.labelDimension = new System.Windows.Forms.Label();
            this.checkBoxPSD = new System.Windows.Forms.CheckBox();
            this.groupBoxFtUnit = new System.Windows.Forms.GroupBox();
            this.checkBoxDb = new System.Windows.Forms.CheckBox();
            this.comboBoxUnit = new System.Windows.Forms.ComboBox();
            this.tabPageVAVM = new System.Windows.Forms.TabPage();
            this.groupBoxVaVmDisp = new System.Windows.Forms.GroupBox();
            this.comboBoxVaVmDispUnit = new System.Windows.Forms.ComboBox();
            this.labelVaVmDispUnit = new System.Windows.Forms.Label();
            this.comboBoxVaVmDispRmsEq = new System.Windows.Forms.ComboBox();
            this.labelVaVmDispRmsEq = new System.Windows.Forms.Label();
            this.checkBoxVaVmDispOutput = new System.Windows.Forms.CheckBox();
            this.groupBoxVaVmVel = new System.Windows.Forms.GroupBox();
            this.comboBoxVaVmVelUnit = new System.Windows.Forms.ComboBox();
            this.labelVaVmVelUnit = new System.Windows.Forms.Label();
            this.comboBoxVaVmVelRmsEq = new System.Windows.Forms.ComboBox();
            this.labelVaVmVelRmsEq = new System.Windows.Forms.Label();
            this.checkBoxVaVmVelOutput = new System.Windows.Forms.CheckBox();
            this.groupBoxVaVmAcc = new System.Windows.Forms.GroupBox();
            this.comboBoxVaVmAccUnit = new System.Windows.Forms.ComboBox();
            this.labelVaVmAccUnit = new System.Windows.Forms.Label();
            this.comboBoxVaVmAccRmsEq = new System.Windows.Forms.ComboBox();
            this.labelVaVmAccRmsEq = new System.Windows.Forms.Label();
            this.checkBoxVaVmAccOutput = new System.Windows.Forms.CheckBox();
            this.groupBoxVaVmOutputUnit = new System.Windows.Forms.GroupBox();
            this.radioButtonVaVmIndividualSetting = new System.Windows.Forms.RadioButton();
            this.radioButtonVaVmSettingForMeas = new System.Windows.Forms.RadioButton();
            this.tabPageVAFFT = new System.Windows.Forms.TabPage();
            this.groupBox0HzEnabled = new System.Windows.Forms.GroupBox();
            this.checkBox0HzEnabled = new System.Windows.Forms.CheckBox();
            this.groupBoxVaFftDisp = new System.Windows.Forms.GroupBox();
            this.comboBoxVaFtDispUnit = new System.Windows.Forms.ComboBox();
            this.labelVafftDispUnit = new System.Windows.Forms.Label();
            this.comboBoxVaFtDispRmsEq = new System.Windows.Forms.ComboBox();
            this.labelVaFftDispRmsEq = new System.Windows.Forms.Label();
            this.groupBoxVaFftVel = new System.Windows.Forms.GroupBox();
            this.comboBoxVaFtVelUnit = new System.Windows.Forms.ComboBox();
            this.labelVaFftVelUnit = new System.Windows.Forms.Label();
            this.comboBoxVaFtVelRmsEq = new System.Windows.Forms.ComboBox();
            this.labelVaFftVelRmsEq = new System.Windows.Forms.Label();
            this.groupBoxVaFftAcc = new System.Windows.Forms.GroupBox();
            this.comboBoxVaFtAccUnit = new System.Windows.Forms.ComboBox();
            this.labelVaFftAccUnit = new System.Windows.Forms.Label();
            this.comboBoxVaFtAccRmsEq = new System.Windows.Forms.ComboBox();
            this.labelVaFftAccRmsEq = new System.Windows.Forms.Label();
            this.groupBoxVaFftUnit = new System.Windows.Forms.GroupBox();
            this.checkBoxVaFtDb = new System.Windows.Forms.CheckBox();
            this.groupBoxVaFftOutputUnit = new System.Windows.Forms.GroupBox();
            this.radioButtonVaFftIndividualSetting = new System.Windows.Forms.RadioButton();
            this.radioButtonVaFftSettingForMeas = new System.Windows.Forms.RadioButton();
            this.labelSaveFolder = new System.Windows.Forms.Label();
            this.comboBoxSavePath = new System.Windows.Forms.ComboBox();
            this.labelCoverListView = new System.Windows.Forms.Label();
            this.convertListcontextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ListViewToolStripMenuItemSelectFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.ListViewToolStripMenuItemSelectFolders = new System.Windows.Forms.ToolStripMenuItem();
            this.ListViewToolStripMenuItemListDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonSelectSaveFolder = new System.Windows.Forms.Button();
            this.labelListCount = new System.Windows.Forms.Label();
            this.buttonConvert = new System.Windows.Forms.Button();
            this.buttonListDelete = new System.Windows.Forms.Button();
            this.labelFileList = new System.Windows.Forms.Label();
            this.listViewConverterFile = new SA_A1_FileConverter.Forms.ConvertFileListView();
            this.columnHeaderCheckBox = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderProductName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAmpUnit = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderProductType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDataType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderChannelNumber = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFileName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderProgressStatus = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderStartTime = new System.Windows.Forms.ColumnHeader();
            this.buttonSelectFile = new System.Windows.Forms.Button();
            this.buttonSelectFolder = new System.Windows.Forms.Button();
            this.buttonOpenSaveFolder = new System.Windows.Forms.Button();
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemConvertFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSelectFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSelectFolders = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDeleteItemFormListView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSaveTo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSaveToReference = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOpenSaveFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTools = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFontSizeSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFontSizeLerge = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFontSizeSmall = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemVersionInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundWorkerConvert = new System.ComponentModel.BackgroundWorker();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.backgroundWorkerReadFiles = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControlSettings.SuspendLayout();
            this.tabPageRT.SuspendLayout();
            this.groupBoxRtTLong.SuspendLayout();
            this.groupBoxRtBand.SuspendLayout();
            this.groupBoxRtTShort.SuspendLayout();
            this.tabPageFT.SuspendLayout();
            this.groupBoxFtAmp.SuspendLayout();
            this.groupBoxFtDimension.SuspendLayout();
            this.groupBoxFtUnit.SuspendLayout();
            this.tabPageVAVM.SuspendLayout();
            this.groupBoxVaVmDisp.SuspendLayout();
            this.groupBoxVaVmVel.SuspendLayout();
            this.groupBoxVaVmAcc.SuspendLayout();
            this.groupBoxVaVmOutputUnit.SuspendLayout();
            this.tabPageVAFFT.SuspendLayout();
            this.groupBox0HzEnabled.SuspendLayout();
            this.groupBoxVaFftDisp.SuspendLayout();
            this.groupBoxVaFftVel.SuspendLayout();
            this.groupBoxVaFftAcc.SuspendLayout();
            this.groupBoxVaFftUnit.SuspendLayout();
            this.groupBoxVaFftOutputUnit.SuspendLayout();
            this.convertListcontextMenu.SuspendLayout();
            this.menuStripMain.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControlSettings);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.labelSaveFolder);
            this.splitContainer1.Panel2.Controls.Add(this.comboBoxSavePath);
            this.splitContainer1.Panel2.Controls.Add(this.labelCoverListView);
            this.splitContainer1.Panel2.Controls.Add(this.buttonSelectSaveFolder);
            this.splitContainer1.Panel2.Controls.Add(this.labelListCount);
            this.splitContainer1.Panel2.Controls.Add(this.buttonConvert);
            this.splitContainer1.Panel2.Controls.Add(this.buttonListDelete);
            this.splitContainer1.Panel2.Controls.Add(this.labelFileList);
            this.splitContainer1.Panel2.Controls.Add(this.listViewConverterFile);
            this.splitContainer1.Panel2.Controls.Add(this.buttonSelectFile);
            this.splitContainer1.Panel2.Controls.Add(this.buttonSelectFolder);
            this.splitContainer1.Panel2.Controls.Add(this.buttonOpenSaveFolder);
            // 
            // tabControlSettings
            // 
            resources.ApplyResources(this.tabControlSettings, "tabControlSettings");
            this.tabControlSettings.Controls.Add(this.tabPageRT);
            this.tabControlSettings.Controls.Add(this.tabPageFT);
            this.tabControlSettings.Controls.Add(this.tabPageVAVM);
            this.tabControlSettings.Controls.Add(this.tabPageVAFFT);
            this.tabControlSettings.Multiline = true;
            this.tabControlSettings.Name = "tabControlSettings";
            this.tabControlSettings.SelectedIndex = 0;
            this.tabControlSettings.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControlSettings.Selected += new System.Windows.Forms.TabControlEventHandler(this.OutputSettingTab_Selected);
            // 
            // tabPageRT
            // 
            resources.ApplyResources(this.tabPageRT, "tabPageRT");
            this.tabPageRT.Controls.Add(this.groupBoxRtTLong);
            this.tabPageRT.Controls.Add(this.groupBoxRtBand);
            this.tabPageRT.Controls.Add(this.groupBoxRtTShort);
            this.tabPageRT.Name = "tabPageRT";
            this.tabPageRT.UseVisualStyleBackColor = true;
            // 
            // groupBoxRtTLong
            // 
            this.groupBoxRtTLong.Controls.Add(this.checkBoxTLongLN);
            this.groupBoxRtTLong.Controls.Add(this.checkBoxTLongLpeak);
            this.groupBoxRtTLong.Controls.Add(this.checkBoxTLongLmin);
            this.groupBoxRtTLong.Controls.Add(this.checkBoxTLongLmax);
            this.groupBoxRtTLong.Controls.Add(this.checkBoxTLongLE);
            this.groupBoxRtTLong.Controls.Add(this.checkBoxTLongLeq);
            resources.ApplyResources(this.groupBoxRtTLong, "groupBoxRtTLong");
            this.groupBoxRtTLong.Name = "groupBoxRtTLong";
            this.groupBoxRtTLong.TabStop = false;
            // 
            // checkBoxTLongLN
            // 
            resources.ApplyResources(this.checkBoxTLongLN, "checkBoxTLongLN");
            this.checkBoxTLongLN.Checked = true;
            this.checkBoxTLongLN.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTLongLN.Name = "checkBoxTLongLN";
            this.checkBoxTLongLN.UseVisualStyleBackColor = true;
            this.checkBoxTLongLN.CheckedChanged += new System.EventHandler(this.TLongLNCheckBox_CheckedChanged);
            // 
            // checkBoxTLongLpeak
            // 
            resources.ApplyResources(this.checkBoxTLongLpeak, "checkBoxTLongLpeak");
            this.checkBoxTLongLpeak.Checked = true;
            this.checkBoxTLongLpeak.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTLongLpeak.Name = "checkBoxTLongLpeak";
            this.checkBoxTLongLpeak.UseVisualStyleBackColor = true;
            this.checkBoxTLongLpeak.CheckedChanged += new System.EventHandler(this.TLongLpeakCheckBox_CheckedChanged);
            // 
            // checkBoxTLongLmin
            // 
            resources.ApplyResources(this.checkBoxTLongLmin, "checkBoxTLongLmin");
            this.checkBoxTLongLmin.Checked = true;
            this.checkBoxTLongLmin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTLongLmin.Name = "checkBoxTLongLmin";
            this.checkBoxTLongLmin.UseVisualStyleBackColor = true;
            this.checkBoxTLongLmin.CheckedChanged += new System.EventHandler(this.TLongLminCheckBox_CheckedChanged);
            // 
            // checkBoxTLongLmax
            // 
            resources.ApplyResources(this.checkBoxTLongLmax, "checkBoxTLongLmax");
            this.checkBoxTLongLmax.Checked = true;
            this.checkBoxTLongLmax.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTLongLmax.Name = "checkBoxTLongLmax";
            this.checkBoxTLongLmax.UseVisualStyleBackColor = true;
            this.checkBoxTLongLmax.CheckedChanged += new System.EventHandler(this.TLongLmaxCheckBox_CheckedChanged);
            // 
            // checkBoxTLongLE
            // 
            resources.ApplyResources(this.checkBoxTLongLE, "checkBoxTLongLE");
            this.checkBoxTLongLE.Checked = true;
            this.checkBoxTLongLE.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTLongLE.Name = "checkBoxTLongLE";
            this.checkBoxTLongLE.UseVisualStyleBackColor = true;
            this.checkBoxTLongLE.CheckedChanged += new System.EventHandler(this.TLongLECheckBox_CheckedChanged);
            // 
            // checkBoxTLongLeq
            // 
            resources.ApplyResources(this.checkBoxTLongLeq, "checkBoxTLongLeq");
            this.checkBoxTLongLeq.Checked = true;
            this.checkBoxTLongLeq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTLongLeq.Name = "checkBoxTLongLeq";
            this.checkBoxTLongLeq.UseVisualStyleBackColor = true;
            this.checkBoxTLongLeq.CheckedChanged += new System.EventHandler(this.TLongLeqCheckBox_CheckedChanged);
            // 
            // groupBoxRtBand
            // 
            this.groupBoxRtBand.Controls.Add(this.labelOctave3BandLowerHz);
            this.groupBoxRtBand.Controls.Add(this.labelOctave3BandUpperHz);
            this.groupBoxRtBand.Controls.Add(this.labelOctave1BandLowerHz);
            this.groupBoxRtBand.Controls.Add(this.labelOctave1BandUpperHz);
            this.groupBoxRtBand.Controls.Add(this.labelOctave3BandLower);
            this.groupBoxRtBand.Controls.Add(this.labelOctave3BandUpper);
            this.groupBoxRtBand.Controls.Add(this.labelOctave1BandLower);
            this.groupBoxRtBand.Controls.Add(this.labelOctave1BandUpper);
            this.groupBoxRtBand.Controls.Add(this.comboBoxOctave3BandLower);
            this.groupBoxRtBand.Controls.Add(this.comboBoxOctave3BandUpper);
            this.groupBoxRtBand.Controls.Add(this.labelOctave3Band);
            this.groupBoxRtBand.Controls.Add(this.comboBoxOctave1BandLower);
            this.groupBoxRtBand.Controls.Add(this.comboBoxOctave1BandUpper);
            this.groupBoxRtBand.Controls.Add(this.labelOctave1Band);
            resources.ApplyResources(this.groupBoxRtBand, "groupBoxRtBand");
            this.groupBoxRtBand.Name = "groupBoxRtBand";
            this.groupBoxRtBand.TabStop = false;
            // 
            // labelOctave3BandLowerHz
            // 
            resources.ApplyResources(this.labelOctave3BandLowerHz, "labelOctave3BandLowerHz");
            this.labelOctave3BandLowerHz.Name = "labelOctave3BandLowerHz";
            // 
            // labelOctave3BandUpperHz
            // 
            resources.ApplyResources(this.labelOctave3BandUpperHz, "labelOctave3BandUpperHz");
            this.labelOctave3BandUpperHz.Name = "labelOctave3BandUpperHz";
            // 
            // labelOctave1BandLowerHz
            // 
            resources.ApplyResources(this.labelOctave1BandLowerHz, "labelOctave1BandLowerHz");
            this.labelOctave1BandLowerHz.Name = "labelOctave1BandLowerHz";
            // 
            // labelOctave1BandUpperHz
            // 
            resources.ApplyResources(this.labelOctave1BandUpperHz, "labelOctave1BandUpperHz");
            this.labelOctave1BandUpperHz.Name = "labelOctave1BandUpperHz";
            // 
            // labelOctave3BandLower
            // 
            resources.ApplyResources(this.labelOctave3BandLower, "labelOctave3BandLower");
            this.labelOctave3BandLower.Name = "labelOctave3BandLower";
            // 
            // labelOctave3BandUpper
            // 
            resources.ApplyResources(this.labelOctave3BandUpper, "labelOctave3BandUpper");
            this.labelOctave3BandUpper.Name = "labelOctave3BandUpper";
            // 
            // labelOctave1BandLower
            // 
            resources.ApplyResources(this.labelOctave1BandLower, "labelOctave1BandLower");
            this.labelOctave1BandLower.Name = "labelOctave1BandLower";
            // 
            // labelOctave1BandUpper
            // 
            resources.ApplyResources(this.labelOctave1BandUpper, "labelOctave1BandUpper");
            this.labelOctave1BandUpper.Name = "labelOctave1BandUpper";
            // 
            // comboBoxOctave3BandLower
            // 
            this.comboBoxOctave3BandLower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOctave3BandLower.FormattingEnabled = true;
            this.comboBoxOctave3BandLower.Items.AddRange(new object[] {
            resources.GetString("comboBoxOctave3BandLower.Items"),
            resources.GetString("comboBoxOctave3BandLower.Items1"),
            resources.GetString("comboBoxOctave3BandLower.Items2"),
            resources.GetString("comboBoxOctave3BandLower.Items3"),
            resources.GetString("comboBoxOctave3BandLower.Items4"),
            resources.GetString("comboBoxOctave3BandLower.Items5"),
            resources.GetString("comboBoxOctave3BandLower.Items6"),
            resources.GetString("comboBoxOctave3BandLower.Items7"),
            resources.GetString("comboBoxOctave3BandLower.Items8"),
            resources.GetString("comboBoxOctave3BandLower.Items9"),
            resources.GetString("comboBoxOctave3BandLower.Items10"),
            resources.GetString("comboBoxOctave3BandLower.Items11"),
            resources.GetString("comboBoxOctave3BandLower.Items12"),
            resources.GetString("comboBoxOctave3BandLower.Items13"),
            resources.GetString("comboBoxOctave3BandLower.Items14"),
            resources.GetString("comboBoxOctave3BandLower.Items15"),
            resources.GetString("comboBoxOctave3BandLower.Items16"),
            resources.GetString("comboBoxOctave3BandLower.Items17"),
            resources.GetString("comboBoxOctave3BandLower.Items18"),
            resources.GetString("comboBoxOctave3BandLower.Items19"),
            resources.GetString("comboBoxOctave3BandLower.Items20"),
            resources.GetString("comboBoxOctave3BandLower.Items21"),
            resources.GetString("comboBoxOctave3BandLower.Items22"),
            resources.GetString("comboBoxOctave3BandLower.Items23"),
            resources.GetString("comboBoxOctave3BandLower.Items24"),
            resources.GetString("comboBoxOctave3BandLower.Items25"),
            resources.GetString("comboBoxOctave3BandLower.Items26"),
            resources.GetString("comboBoxOctave3BandLower.Items27"),
            resources.GetString("comboBoxOctave3BandLower.Items28"),
            resources.GetString("comboBoxOctave3BandLower.Items29"),
            resources.GetString("comboBoxOctave3BandLower.Items30"),
            resources.GetString("comboBoxOctave3BandLower.Items31"),
            resources.GetString("comboBoxOctave3BandLower.Items32"),
            resources.GetString("comboBoxOctave3BandLower.Items33"),
            resources.GetString("comboBoxOctave3BandLower.Items34"),
            resources.GetString("comboBoxOctave3BandLower.Items35"),
            resources.GetString("comboBoxOctave3BandLower.Items36"),
            resources.GetString("comboBoxOctave3BandLower.Items37"),
            resources.GetString("comboBoxOctave3BandLower.Items38"),
            resources.GetString("comboBoxOctave3BandLower.Items39"),
            resources.GetString("comboBoxOctave3BandLower.Items40"),
            resources.GetString("comboBoxOctave3BandLower.Items41"),
            resources.GetString("comboBoxOctave3BandLower.Items42"),
            resources.GetString("comboBoxOctave3BandLower.Items43"),
            resources.GetString("comboBoxOctave3BandLower.Items44"),
            resources.GetString("comboBoxOctave3BandLower.Items45"),
            resources.GetString("comboBoxOctave3BandLower.Items46"),
            resources.GetString("comboBoxOctave3BandLower.Items47")});
            resources.ApplyResources(this.comboBoxOctave3BandLower, "comboBoxOctave3BandLower");
            this.comboBoxOctave3BandLower.Name = "comboBoxOctave3BandLower";
            this.comboBoxOctave3BandLower.SelectedIndexChanged += new System.EventHandler(this.Octave3Band_LowerComboBox_SelectedIndexChanged);
            // 
            // comboBoxOctave3BandUpper
            // 
            this.comboBoxOctave3BandUpper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOctave3BandUpper.FormattingEnabled = true;
            this.comboBoxOctave3BandUpper.Items.AddRange(new object[] {
            resources.GetString("comboBoxOctave3BandUpper.Items"),
            resources.GetString("comboBoxOctave3BandUpper.Items1"),
            resources.GetString("comboBoxOctave3BandUpper.Items2"),
            resources.GetString("comboBoxOctave3BandUpper.Items3"),
            resources.GetString("comboBoxOctave3BandUpper.Items4"),
            resources.GetString("comboBoxOctave3BandUpper.Items5"),
            resources.GetString("comboBoxOctave3BandUpper.Items6"),
            resources.GetString("comboBoxOctave3BandUpper.Items7"),
            resources.GetString("comboBoxOctave3BandUpper.Items8"),
            resources.GetString("comboBoxOctave3BandUpper.Items9"),
            resources.GetString("comboBoxOctave3BandUpper.Items10"),
            resources.GetString("comboBoxOctave3BandUpper.Items11"),
            resources.GetString("comboBoxOctave3BandUpper.Items12"),
            resources.GetString("comboBoxOctave3BandUpper.Items13"),
            resources.GetString("comboBoxOctave3BandUpper.Items14"),
            resources.GetString("comboBoxOctave3BandUpper.Items15"),
            resources.GetString("comboBoxOctave3BandUpper.Items16"),
            resources.GetString("comboBoxOctave3BandUpper.Items17"),
            resources.GetString("comboBoxOctave3BandUpper.Items18"),
            resources.GetString("comboBoxOctave3BandUpper.Items19"),
            resources.GetString("comboBoxOctave3BandUpper.Items20"),
            resources.GetString("comboBoxOctave3BandUpper.Items21"),
            resources.GetString("comboBoxOctave3BandUpper.Items22"),
            resources.GetString("comboBoxOctave3BandUpper.Items23"),
            resources.GetString("comboBoxOctave3BandUpper.Items24"),
            resources.GetString("comboBoxOctave3BandUpper.Items25"),
            resources.GetString("comboBoxOctave3BandUpper.Items26"),
            resources.GetString("comboBoxOctave3BandUpper.Items27"),
            resources.GetString("comboBoxOctave3BandUpper.Items28"),
            resources.GetString("comboBoxOctave3BandUpper.Items29"),
            resources.GetString("comboBoxOctave3BandUpper.Items30"),
            resources.GetString("comboBoxOctave3BandUpper.Items31"),
            resources.GetString("comboBoxOctave3BandUpper.Items32"),
            resources.GetString("comboBoxOctave3BandUpper.Items33"),
            resources.GetString("comboBoxOctave3BandUpper.Items34"),
            resources.GetString("comboBoxOctave3BandUpper.Items35"),
            resources.GetString("comboBoxOctave3BandUpper.Items36"),
            resources.GetString("comboBoxOctave3BandUpper.Items37"),
            resources.GetString("comboBoxOctave3BandUpper.Items38"),
            resources.GetString("comboBoxOctave3BandUpper.Items39"),
            resources.GetString("comboBoxOctave3BandUpper.Items40"),
            resources.GetString("comboBoxOctave3BandUpper.Items41"),
            resources.GetString("comboBoxOctave3BandUpper.Items42"),
            resources.GetString("comboBoxOctave3BandUpper.Items43"),
            resources.GetString("comboBoxOctave3BandUpper.Items44"),
            resources.GetString("comboBoxOctave3BandUpper.Items45"),
            resources.GetString("comboBoxOctave3BandUpper.Items46"),
            resources.GetString("comboBoxOctave3BandUpper.Items47")});
            resources.ApplyResources(this.comboBoxOctave3BandUpper, "comboBoxOctave3BandUpper");
            this.comboBoxOctave3BandUpper.Name = "comboBoxOctave3BandUpper";
            this.comboBoxOctave3BandUpper.SelectedIndexChanged += new System.EventHandler(this.Octave3BandUpperComboBox_SelectedIndexChanged);
            // 
            // labelOctave3Band
            // 
            resources.ApplyResources(this.labelOctave3Band, "labelOctave3Band");
            this.labelOctave3Band.Name = "labelOctave3Band";
            // 
            // comboBoxOctave1BandLower
            // 
            this.comboBoxOctave1BandLower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOctave1BandLower.FormattingEnabled = true;
            this.comboBoxOctave1BandLower.Items.AddRange(new object[] {
            resources.GetString("comboBoxOctave1BandLower.Items"),
            resources.GetString("comboBoxOctave1BandLower.Items1"),
            resources.GetString("comboBoxOctave1BandLower.Items2"),
            resources.GetString("comboBoxOctave1BandLower.Items3"),
            resources.GetString("comboBoxOctave1BandLower.Items4"),
            resources.GetString("comboBoxOctave1BandLower.Items5"),
            resources.GetString("comboBoxOctave1BandLower.Items6"),
            resources.GetString("comboBoxOctave1BandLower.Items7"),
            resources.GetString("comboBoxOctave1BandLower.Items8"),
            resources.GetString("comboBoxOctave1BandLower.Items9"),
            resources.GetString("comboBoxOctave1BandLower.Items10"),
            resources.GetString("comboBoxOctave1BandLower.Items11"),
            resources.GetString("comboBoxOctave1BandLower.Items12"),
            resources.GetString("comboBoxOctave1BandLower.Items13"),
            resources.GetString("comboBoxOctave1BandLower.Items14"),
            resources.GetString("comboBoxOctave1BandLower.Items15")});
            resources.ApplyResources(this.comboBoxOctave1BandLower, "comboBoxOctave1BandLower");
            this.comboBoxOctave1BandLower.Name = "comboBoxOctave1BandLower";
            this.comboBoxOctave1BandLower.SelectedIndexChanged += new System.EventHandler(this.Octave1Band_LowerComboBox_SelectedIndexChanged);
            // 
            // comboBoxOctave1BandUpper
            // 
            this.comboBoxOctave1BandUpper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOctave1BandUpper.FormattingEnabled = true;
            this.comboBoxOctave1BandUpper.Items.AddRange(new object[] {
            resources.GetString("comboBoxOctave1BandUpper.Items"),
            resources.GetString("comboBoxOctave1BandUpper.Items1"),
            resources.GetString("comboBoxOctave1BandUpper.Items2"),
            resources.GetString("comboBoxOctave1BandUpper.Items3"),
            resources.GetString("comboBoxOctave1BandUpper.Items4"),
            resources.GetString("comboBoxOctave1BandUpper.Items5"),
            resources.GetString("comboBoxOctave1BandUpper.Items6"),
            resources.GetString("comboBoxOctave1BandUpper.Items7"),
            resources.GetString("comboBoxOctave1BandUpper.Items8"),
            resources.GetString("comboBoxOctave1BandUpper.Items9"),
            resources.GetString("comboBoxOctave1BandUpper.Items10"),
            resources.GetString("comboBoxOctave1BandUpper.Items11"),
            resources.GetString("comboBoxOctave1BandUpper.Items12"),
            resources.GetString("comboBoxOctave1BandUpper.Items13"),
            resources.GetString("comboBoxOctave1BandUpper.Items14"),
            resources.GetString("comboBoxOctave1BandUpper.Items15")});
            resources.ApplyResources(this.comboBoxOctave1BandUpper, "comboBoxOctave1BandUpper");
            this.comboBoxOctave1BandUpper.Name = "comboBoxOctave1BandUpper";
            this.comboBoxOctave1BandUpper.SelectedIndexChanged += new System.EventHandler(this.Octave1BandUpperComboBox_SelectedIndexChanged);
            // 
            // labelOctave1Band
            // 
            resources.ApplyResources(this.labelOctave1Band, "labelOctave1Band");
            this.labelOctave1Band.Name = "labelOctave1Band";
            // 
            // groupBoxRtTShort
            // 
            this.groupBoxRtTShort.Controls.Add(this.checkBoxTShortLpeak);
            this.groupBoxRtTShort.Controls.Add(this.checkBoxTShortLmin);
            this.groupBoxRtTShort.Controls.Add(this.checkBoxTShortLmax);
            this.groupBoxRtTShort.Controls.Add(this.checkBoxTShortLeq);
            this.groupBoxRtTShort.Controls.Add(this.checkBoxTShortLp);
            resources.ApplyResources(this.groupBoxRtTShort, "groupBoxRtTShort");
            this.groupBoxRtTShort.Name = "groupBoxRtTShort";
            this.groupBoxRtTShort.TabStop = false;
            // 
            // checkBoxTShortLpeak
            // 
            resources.ApplyResources(this.checkBoxTShortLpeak, "checkBoxTShortLpeak");
            this.checkBoxTShortLpeak.Checked = true;
            this.checkBoxTShortLpeak.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTShortLpeak.Name = "checkBoxTShortLpeak";
            this.checkBoxTShortLpeak.UseVisualStyleBackColor = true;
            this.checkBoxTShortLpeak.CheckedChanged += new System.EventHandler(this.TShortLpeakCheckBox_CheckedChanged);
            // 
            // checkBoxTShortLmin
            // 
            resources.ApplyResources(this.checkBoxTShortLmin, "checkBoxTShortLmin");
            this.checkBoxTShortLmin.Checked = true;
            this.checkBoxTShortLmin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTShortLmin.Name = "checkBoxTShortLmin";
            this.checkBoxTShortLmin.UseVisualStyleBackColor = true;
            this.checkBoxTShortLmin.CheckedChanged += new System.EventHandler(this.TShortLminCheckBox_CheckedChanged);
            // 
            // checkBoxTShortLmax
            // 
            resources.ApplyResources(this.checkBoxTShortLmax, "checkBoxTShortLmax");
            this.checkBoxTShortLmax.Checked = true;
            this.checkBoxTShortLmax.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTShortLmax.Name = "checkBoxTShortLmax";
            this.checkBoxTShortLmax.UseVisualStyleBackColor = true;
            this.checkBoxTShortLmax.CheckedChanged += new System.EventHandler(this.TShortLmaxCheckBox_CheckedChanged);
            // 
            // checkBoxTShortLeq
            // 
            resources.ApplyResources(this.checkBoxTShortLeq, "checkBoxTShortLeq");
            this.checkBoxTShortLeq.Checked = true;
            this.checkBoxTShortLeq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTShortLeq.Name = "checkBoxTShortLeq";
            this.checkBoxTShortLeq.UseVisualStyleBackColor = true;
            this.checkBoxTShortLeq.CheckedChanged += new System.EventHandler(this.TShortLeqCheckBox_CheckedChanged);
            // 
            // checkBoxTShortLp
            // 
            resources.ApplyResources(this.checkBoxTShortLp, "checkBoxTShortLp");
            this.checkBoxTShortLp.Checked = true;
            this.checkBoxTShortLp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTShortLp.Name = "checkBoxTShortLp";
            this.checkBoxTShortLp.UseVisualStyleBackColor = true;
            this.checkBoxTShortLp.CheckedChanged += new System.EventHandler(this.TShortLpCheckBox_CheckedChanged);
            // 
            // tabPageFT
            // 
            resources.ApplyResources(this.tabPageFT, "tabPageFT");
            this.tabPageFT.Controls.Add(this.labelDebugChangeLanguage);
            this.tabPageFT.Controls.Add(this.comboBoxDebugLanguage);
            this.tabPageFT.Controls.Add(this.checkBoxDebugOutputAllSettingFT);
            this.tabPageFT.Controls.Add(this.groupBoxFtAmp);
            this.tabPageFT.Controls.Add(this.groupBoxFtDimension);
            this.tabPageFT.Controls.Add(this.groupBoxFtUnit);
            this.tabPageFT.Name = "tabPageFT";
            this.tabPageFT.UseVisualStyleBackColor = true;
            // 
            // labelDebugChangeLanguage
            // 
            resources.ApplyResources(this.labelDebugChangeLanguage, "labelDebugChangeLanguage");
            this.labelDebugChangeLanguage.Name = "labelDebugChangeLanguage";
            // 
            // comboBoxDebugLanguage
            // 
            this.comboBoxDebugLanguage.FormattingEnabled = true;
            this.comboBoxDebugLanguage.Items.AddRange(new object[] {
            resources.GetString("comboBoxDebugLanguage.Items"),
            resources.GetString("comboBoxDebugLanguage.Items1"),
            resources.GetString("comboBoxDebugLanguage.Items2")});
            resources.ApplyResources(this.comboBoxDebugLanguage, "comboBoxDebugLanguage");
            this.comboBoxDebugLanguage.Name = "comboBoxDebugLanguage";
            this.comboBoxDebugLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxDebugLanguage_SelectedIndexChanged);
            // 
            // checkBoxDebugOutputAllSettingFT
            // 
            resources.ApplyResources(this.checkBoxDebugOutputAllSettingFT, "checkBoxDebugOutputAllSettingFT");
            this.checkBoxDebugOutputAllSettingFT.Name = "checkBoxDebugOutputAllSettingFT";
            this.checkBoxDebugOutputAllSettingFT.UseVisualStyleBackColor = true;
            this.checkBoxDebugOutputAllSettingFT.CheckedChanged += new System.EventHandler(this.DebugCheckBox_CheckedChanged);
            // 
            // groupBoxFtAmp
            // 
            this.groupBoxFtAmp.Controls.Add(this.comboBoxAmplitudeType);
            resources.ApplyResources(this.groupBoxFtAmp, "groupBoxFtAmp");
            this.groupBoxFtAmp.Name = "groupBoxFtAmp";
            this.groupBoxFtAmp.TabStop = false;
            // 
            // comboBoxAmplitudeType
            // 
            this.comboBoxAmplitudeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAmplitudeType.FormattingEnabled = true;
            this.comboBoxAmplitudeType.Items.AddRange(new object[] {
            resources.GetString("comboBoxAmplitudeType.Items"),
            resources.GetString("comboBoxAmplitudeType.Items1")});
            resources.ApplyResources(this.comboBoxAmplitudeType, "comboBoxAmplitudeType");
            this.comboBoxAmplitudeType.Name = "comboBoxAmplitudeType";
            this.comboBoxAmplitudeType.SelectedIndexChanged += new System.EventHandler(this.DimensionComboBox_SelectedIndexChanged);
            // 
            // groupBoxFtDimension
            // 
            this.groupBoxFtDimension.Controls.Add(this.comboBoxDimension);
            this.groupBoxFtDimension.Controls.Add(this.labelDimension);
            this.groupBoxFtDimension.Controls.Add(this.checkBoxPSD);
            resources.ApplyResources(this.groupBoxFtDimension, "groupBoxFtDimension");
            this.groupBoxFtDimension.Name = "groupBoxFtDimension";
            this.groupBoxFtDimension.TabStop = false;
            // 
            // comboBoxDimension
            // 
            this.comboBoxDimension.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDimension.FormattingEnabled = true;
            this.comboBoxDimension.Items.AddRange(new object[] {
            resources.GetString("comboBoxDimension.Items"),
            resources.GetString("comboBoxDimension.Items1")});
            resources.ApplyResources(this.comboBoxDimension, "comboBoxDimension");
            this.comboBoxDimension.Name = "comboBoxDimension";
            this.comboBoxDimension.SelectedIndexChanged += new System.EventHandler(this.AmplitudeTypeComboBox_SelectedIndexChanged);
            // 
            // labelDimension
            // 
            resources.ApplyResources(this.labelDimension, "labelDimension");
            this.labelDimension.Name = "labelDimension";
            // 
            // checkBoxPSD
            // 
            resources.ApplyResources(this.checkBoxPSD, "checkBoxPSD");
            this.checkBoxPSD.Name = "checkBoxPSD";
            this.checkBoxPSD.UseVisualStyleBackColor = true;
            this.checkBoxPSD.CheckedChanged += new System.EventHandler(this.PSDCheckBox_CheckedChanged);
            // 
            // groupBoxFtUnit
            // 
            this.groupBoxFtUnit.Controls.Add(this.checkBoxDb);
            this.groupBoxFtUnit.Controls.Add(this.comboBoxUnit);
            resources.ApplyResources(this.groupBoxFtUnit, "groupBoxFtUnit");
            this.groupBoxFtUnit.Name = "groupBoxFtUnit";
            this.groupBoxFtUnit.TabStop = false;
            // 
            // checkBoxDb
            // 
            resources.ApplyResources(this.checkBoxDb, "checkBoxDb");
            this.checkBoxDb.Name = "checkBoxDb";
            this.checkBoxDb.UseVisualStyleBackColor = true;
            this.checkBoxDb.CheckedChanged += new System.EventHandler(this.dBCheckBox_CheckedChanged);
            // 
            // comboBoxUnit
            // 
            this.comboBoxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnit.FormattingEnabled = true;
            this.comboBoxUnit.Items.AddRange(new object[] {
            resources.GetString("comboBoxUnit.Items"),
            resources.GetString("comboBoxUnit.Items1")});
            resources.ApplyResources(this.comboBoxUnit, "comboBoxUnit");
            this.comboBoxUnit.Name = "comboBoxUnit";
            this.comboBoxUnit.SelectedIndexChanged += new System.EventHandler(this.UnitComboBox_SelectedIndexChanged);
            // 
            // tabPageVAVM
            // 
            this.tabPageVAVM.Controls.Add(this.groupBoxVaVmDisp);
            this.tabPageVAVM.Controls.Add(this.groupBoxVaVmVel);
            this.tabPageVAVM.Controls.Add(this.groupBoxVaVmAcc);
            this.tabPageVAVM.Controls.Add(this.groupBoxVaVmOutputUnit);
            resources.ApplyResources(this.tabPageVAVM, "tabPageVAVM");
            this.tabPageVAVM.Name = "tabPageVAVM";
            this.tabPageVAVM.UseVisualStyleBackColor = true;
            // 
            // groupBoxVaVmDisp
            // 
            this.groupBoxVaVmDisp.Controls.Add(this.comboBoxVaVmDispUnit);
            this.groupBoxVaVmDisp.Controls.Add(this.labelVaVmDispUnit);
            this.groupBoxVaVmDisp.Controls.Add(this.comboBoxVaVmDispRmsEq);
            this.groupBoxVaVmDisp.Controls.Add(this.labelVaVmDispRmsEq);
            this.groupBoxVaVmDisp.Controls.Add(this.checkBoxVaVmDispOutput);
            resources.ApplyResources(this.groupBoxVaVmDisp, "groupBoxVaVmDisp");
            this.groupBoxVaVmDisp.Name = "groupBoxVaVmDisp";
            this.groupBoxVaVmDisp.TabStop = false;
            // 
            // comboBoxVaVmDispUnit
            // 
            this.comboBoxVaVmDispUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVaVmDispUnit.FormattingEnabled = true;
            this.comboBoxVaVmDispUnit.Items.AddRange(new object[] {
            resources.GetString("comboBoxVaVmDispUnit.Items"),
            resources.GetString("comboBoxVaVmDispUnit.Items1"),
            resources.GetString("comboBoxVaVmDispUnit.Items2")});
            resources.ApplyResources(this.comboBoxVaVmDispUnit, "comboBoxVaVmDispUnit");
            this.comboBoxVaVmDispUnit.Name = "comboBoxVaVmDispUnit";
            this.comboBoxVaVmDispUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxDispUnit_SelectedIndexChanged);
            // 
            // labelVaVmDispUnit
            // 
            resources.ApplyResources(this.labelVaVmDispUnit, "labelVaVmDispUnit");
            this.labelVaVmDispUnit.Name = "labelVaVmDispUnit";
            // 
            // comboBoxVaVmDispRmsEq
            // 
            this.comboBoxVaVmDispRmsEq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVaVmDispRmsEq.FormattingEnabled = true;
            this.comboBoxVaVmDispRmsEq.Items.AddRange(new object[] {
            resources.GetString("comboBoxVaVmDispRmsEq.Items"),
            resources.GetString("comboBoxVaVmDispRmsEq.Items1"),
            resources.GetString("comboBoxVaVmDispRmsEq.Items2")});
            resources.ApplyResources(this.comboBoxVaVmDispRmsEq, "comboBoxVaVmDispRmsEq");
            this.comboBoxVaVmDispRmsEq.Name = "comboBoxVaVmDispRmsEq";
            this.comboBoxVaVmDispRmsEq.SelectedIndexChanged += new System.EventHandler(this.comboBoxDispRmsEq_SelectedIndexChanged);
            // 
            // labelVaVmDispRmsEq
            // 
            resources.ApplyResources(this.labelVaVmDispRmsEq, "labelVaVmDispRmsEq");
            this.labelVaVmDispRmsEq.Name = "labelVaVmDispRmsEq";
            // 
            // checkBoxVaVmDispOutput
            // 
            resources.ApplyResources(this.checkBoxVaVmDispOutput, "checkBoxVaVmDispOutput");
            this.checkBoxVaVmDispOutput.Checked = global::SA_A1_FileConverter.Properties.Settings.Default.VAVMDispOutput;
            this.checkBoxVaVmDispOutput.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxVaVmDispOutput.Name = "checkBoxVaVmDispOutput";
            this.checkBoxVaVmDispOutput.UseVisualStyleBackColor = true;
            this.checkBoxVaVmDispOutput.CheckedChanged += new System.EventHandler(this.checkBoxDispOutput_CheckedChanged);
            // 
            // groupBoxVaVmVel
            // 
            this.groupBoxVaVmVel.Controls.Add(this.comboBoxVaVmVelUnit);
            this.groupBoxVaVmVel.Controls.Add(this.labelVaVmVelUnit);
            this.groupBoxVaVmVel.Controls.Add(this.comboBoxVaVmVelRmsEq);
            this.groupBoxVaVmVel.Controls.Add(this.labelVaVmVelRmsEq);
            this.groupBoxVaVmVel.Controls.Add(this.checkBoxVaVmVelOutput);
            resources.ApplyResources(this.groupBoxVaVmVel, "groupBoxVaVmVel");
            this.groupBoxVaVmVel.Name = "groupBoxVaVmVel";
            this.groupBoxVaVmVel.TabStop = false;
            // 
            // comboBoxVaVmVelUnit
            // 
            this.comboBoxVaVmVelUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVaVmVelUnit.FormattingEnabled = true;
            this.comboBoxVaVmVelUnit.Items.AddRange(new object[] {
            resources.GetString("comboBoxVaVmVelUnit.Items"),
            resources.GetString("comboBoxVaVmVelUnit.Items1")});
            resources.ApplyResources(this.comboBoxVaVmVelUnit, "comboBoxVaVmVelUnit");
            this.comboBoxVaVmVelUnit.Name = "comboBoxVaVmVelUnit";
            this.comboBoxVaVmVelUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxVelUnit_SelectedIndexChanged);
            // 
            // labelVaVmVelUnit
            // 
            resources.ApplyResources(this.labelVaVmVelUnit, "labelVaVmVelUnit");
            this.labelVaVmVelUnit.Name = "labelVaVmVelUnit";
            // 
            // comboBoxVaVmVelRmsEq
            // 
            this.comboBoxVaVmVelRmsEq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVaVmVelRmsEq.FormattingEnabled = true;
            this.comboBoxVaVmVelRmsEq.Items.AddRange(new object[] {
            resources.GetString("comboBoxVaVmVelRmsEq.Items"),
            resources.GetString("comboBoxVaVmVelRmsEq.Items1")});
            resources.ApplyResources(this.comboBoxVaVmVelRmsEq, "comboBoxVaVmVelRmsEq");
            this.comboBoxVaVmVelRmsEq.Name = "comboBoxVaVmVelRmsEq";
            this.comboBoxVaVmVelRmsEq.SelectedIndexChanged += new System.EventHandler(this.comboBoxVelRmsEq_SelectedIndexChanged);
            // 
            // labelVaVmVelRmsEq
            // 
            resources.ApplyResources(this.labelVaVmVelRmsEq, "labelVaVmVelRmsEq");
            this.labelVaVmVelRmsEq.Name = "labelVaVmVelRmsEq";
            // 
            // checkBoxVaVmVelOutput
            // 
            resources.ApplyResources(this.checkBoxVaVmVelOutput, "checkBoxVaVmVelOutput");
            this.checkBoxVaVmVelOutput.Checked = global::SA_A1_FileConverter.Properties.Settings.Default.VAVMVelOutput;
            this.checkBoxVaVmVelOutput.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxVaVmVelOutput.Name = "checkBoxVaVmVelOutput";
            this.checkBoxVaVmVelOutput.UseVisualStyleBackColor = true;
            this.checkBoxVaVmVelOutput.CheckedChanged += new System.EventHandler(this.checkBoxVelOutput_CheckedChanged);
            // 
            // groupBoxVaVmAcc
            // 
            this.groupBoxVaVmAcc.Controls.Add(this.comboBoxVaVmAccUnit);
            this.groupBoxVaVmAcc.Controls.Add(this.labelVaVmAccUnit);
            this.groupBoxVaVmAcc.Controls.Add(this.comboBoxVaVmAccRmsEq);
            this.groupBoxVaVmAcc.Controls.Add(this.labelVaVmAccRmsEq);
            this.groupBoxVaVmAcc.Controls.Add(this.checkBoxVaVmAccOutput);
            resources.ApplyResources(this.groupBoxVaVmAcc, "groupBoxVaVmAcc");
            this.groupBoxVaVmAcc.Name = "groupBoxVaVmAcc";
            this.groupBoxVaVmAcc.TabStop = false;
            // 
            // comboBoxVaVmAccUnit
            // 
            this.comboBoxVaVmAccUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVaVmAccUnit.FormattingEnabled = true;
            this.comboBoxVaVmAccUnit.Items.AddRange(new object[] {
            resources.GetString("comboBoxVaVmAccUnit.Items"),
            resources.GetString("comboBoxVaVmAccUnit.Items1"),
            resources.GetString("comboBoxVaVmAccUnit.Items2")});
            resources.ApplyResources(this.comboBoxVaVmAccUnit, "comboBoxVaVmAccUnit");
            this.comboBoxVaVmAccUnit.Name = "comboBoxVaVmAccUnit";
            this.comboBoxVaVmAccUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxAccUnit_SelectedIndexChanged);
            // 
            // labelVaVmAccUnit
            // 
            resources.ApplyResources(this.labelVaVmAccUnit, "labelVaVmAccUnit");
            this.labelVaVmAccUnit.Name = "labelVaVmAccUnit";
            // 
            // comboBoxVaVmAccRmsEq
            // 
            this.comboBoxVaVmAccRmsEq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVaVmAccRmsEq.FormattingEnabled = true;
            this.comboBoxVaVmAccRmsEq.Items.AddRange(new object[] {
            resources.GetString("comboBoxVaVmAccRmsEq.Items"),
            resources.GetString("comboBoxVaVmAccRmsEq.Items1")});
            resources.ApplyResources(this.comboBoxVaVmAccRmsEq, "comboBoxVaVmAccRmsEq");
            this.comboBoxVaVmAccRmsEq.Name = "comboBoxVaVmAccRmsEq";
            this.comboBoxVaVmAccRmsEq.SelectedIndexChanged += new System.EventHandler(this.comboBoxAccRmsEq_SelectedIndexChanged);
            // 
            // labelVaVmAccRmsEq
            // 
            resources.ApplyResources(this.labelVaVmAccRmsEq, "labelVaVmAccRmsEq");
            this.labelVaVmAccRmsEq.Name = "labelVaVmAccRmsEq";
            // 
            // checkBoxVaVmAccOutput
            // 
            resources.ApplyResources(this.checkBoxVaVmAccOutput, "checkBoxVaVmAccOutput");
            this.checkBoxVaVmAccOutput.Checked = global::SA_A1_FileConverter.Properties.Settings.Default.VAVMAccOutput;
            this.checkBoxVaVmAccOutput.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxVaVmAccOutput.Name = "checkBoxVaVmAccOutput";
            this.checkBoxVaVmAccOutput.UseVisualStyleBackColor = true;
            this.checkBoxVaVmAccOutput.CheckedChanged += new System.EventHandler(this.checkBoxAccOutput_CheckedChanged);
            // 
            // groupBoxVaVmOutputUnit
            // 
            this.groupBoxVaVmOutputUnit.Controls.Add(this.radioButtonVaVmIndividualSetting);
            this.groupBoxVaVmOutputUnit.Controls.Add(this.radioButtonVaVmSettingForMeas);
            resources.ApplyResources(this.groupBoxVaVmOutputUnit, "groupBoxVaVmOutputUnit");
            this.groupBoxVaVmOutputUnit.Name = "groupBoxVaVmOutputUnit";
            this.groupBoxVaVmOutputUnit.TabStop = false;
            // 
            // radioButtonVaVmIndividualSetting
            // 
            resources.ApplyResources(this.radioButtonVaVmIndividualSetting, "radioButtonVaVmIndividualSetting");
            this.radioButtonVaVmIndividualSetting.Name = "radioButtonVaVmIndividualSetting";
            this.radioButtonVaVmIndividualSetting.TabStop = true;
            this.radioButtonVaVmIndividualSetting.UseVisualStyleBackColor = true;
            this.radioButtonVaVmIndividualSetting.CheckedChanged += new System.EventHandler(this.radioButtonIndividualSetting_CheckedChanged);
            // 
            // radioButtonVaVmSettingForMeas
            // 
            resources.ApplyResources(this.radioButtonVaVmSettingForMeas, "radioButtonVaVmSettingForMeas");
            this.radioButtonVaVmSettingForMeas.Name = "radioButtonVaVmSettingForMeas";
            this.radioButtonVaVmSettingForMeas.TabStop = true;
            this.radioButtonVaVmSettingForMeas.UseVisualStyleBackColor = true;
            // 
            // tabPageVAFFT
            // 
            this.tabPageVAFFT.Controls.Add(this.groupBox0HzEnabled);
            this.tabPageVAFFT.Controls.Add(this.groupBoxVaFftDisp);
            this.tabPageVAFFT.Controls.Add(this.groupBoxVaFftVel);
            this.tabPageVAFFT.Controls.Add(this.groupBoxVaFftAcc);
            this.tabPageVAFFT.Controls.Add(this.groupBoxVaFftUnit);
            this.tabPageVAFFT.Controls.Add(this.groupBoxVaFftOutputUnit);
            resources.ApplyResources(this.tabPageVAFFT, "tabPageVAFFT");
            this.tabPageVAFFT.Name = "tabPageVAFFT";
            this.tabPageVAFFT.UseVisualStyleBackColor = true;
            // 
            // groupBox0HzEnabled
            // 
            this.groupBox0HzEnabled.Controls.Add(this.checkBox0HzEnabled);
            resources.ApplyResources(this.groupBox0HzEnabled, "groupBox0HzEnabled");
            this.groupBox0HzEnabled.Name = "groupBox0HzEnabled";
            this.groupBox0HzEnabled.TabStop = false;
            // 
            // checkBox0HzEnabled
            // 
            resources.ApplyResources(this.checkBox0HzEnabled, "checkBox0HzEnabled");
            this.checkBox0HzEnabled.Name = "checkBox0HzEnabled";
            this.checkBox0HzEnabled.UseVisualStyleBackColor = true;
            this.checkBox0HzEnabled.CheckedChanged += new System.EventHandler(this.checkBox0HzEnabled_CheckedChanged);
            // 
            // groupBoxVaFftDisp
            // 
            this.groupBoxVaFftDisp.Controls.Add(this.comboBoxVaFtDispUnit);
            this.groupBoxVaFftDisp.Controls.Add(this.labelVafftDispUnit);
            this.groupBoxVaFftDisp.Controls.Add(this.comboBoxVaFtDispRmsEq);
            this.groupBoxVaFftDisp.Controls.Add(this.labelVaFftDispRmsEq);
            resources.ApplyResources(this.groupBoxVaFftDisp, "groupBoxVaFftDisp");
            this.groupBoxVaFftDisp.Name = "groupBoxVaFftDisp";
            this.groupBoxVaFftDisp.TabStop = false;
            // 
            // comboBoxVaFtDispUnit
            // 
            this.comboBoxVaFtDispUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVaFtDispUnit.FormattingEnabled = true;
            this.comboBoxVaFtDispUnit.Items.AddRange(new object[] {
            resources.GetString("comboBoxVaFtDispUnit.Items"),
            resources.GetString("comboBoxVaFtDispUnit.Items1"),
            resources.GetString("comboBoxVaFtDispUnit.Items2")});
            resources.ApplyResources(this.comboBoxVaFtDispUnit, "comboBoxVaFtDispUnit");
            this.comboBoxVaFtDispUnit.Name = "comboBoxVaFtDispUnit";
            this.comboBoxVaFtDispUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxVaFtDispUnit_SelectedIndexChanged);
            // 
            // labelVafftDispUnit
            // 
            resources.ApplyResources(this.labelVafftDispUnit, "labelVafftDispUnit");
            this.labelVafftDispUnit.Name = "labelVafftDispUnit";
            // 
            // comboBoxVaFtDispRmsEq
            // 
            this.comboBoxVaFtDispRmsEq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVaFtDispRmsEq.FormattingEnabled = true;
            this.comboBoxVaFtDispRmsEq.Items.AddRange(new object[] {
            resources.GetString("comboBoxVaFtDispRmsEq.Items"),
            resources.GetString("comboBoxVaFtDispRmsEq.Items1"),
            resources.GetString("comboBoxVaFtDispRmsEq.Items2")});
            resources.ApplyResources(this.comboBoxVaFtDispRmsEq, "comboBoxVaFtDispRmsEq");
            this.comboBoxVaFtDispRmsEq.Name = "comboBoxVaFtDispRmsEq";
            this.comboBoxVaFtDispRmsEq.SelectedIndexChanged += new System.EventHandler(this.comboBoxVaFtDispRmsEq_SelectedIndexChanged);
            // 
            // labelVaFftDispRmsEq
            // 
            resources.ApplyResources(this.labelVaFftDispRmsEq, "labelVaFftDispRmsEq");
            this.labelVaFftDispRmsEq.Name = "labelVaFftDispRmsEq";
            // 
            // groupBoxVaFftVel
            // 
            this.groupBoxVaFftVel.Controls.Add(this.comboBoxVaFtVelUnit);
            this.groupBoxVaFftVel.Controls.Add(this.labelVaFftVelUnit);
            this.groupBoxVaFftVel.Controls.Add(this.comboBoxVaFtVelRmsEq);
            this.groupBoxVaFftVel.Controls.Add(this.labelVaFftVelRmsEq);
            resources.ApplyResources(this.groupBoxVaFftVel, "groupBoxVaFftVel");
            this.groupBoxVaFftVel.Name = "groupBoxVaFftVel";
            this.groupBoxVaFftVel.TabStop = false;
            // 
            // comboBoxVaFtVelUnit
            // 
            this.comboBoxVaFtVelUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVaFtVelUnit.FormattingEnabled = true;
            this.comboBoxVaFtVelUnit.Items.AddRange(new object[] {
            resources.GetString("comboBoxVaFtVelUnit.Items"),
            resources.GetString("comboBoxVaFtVelUnit.Items1")});
            resources.ApplyResources(this.comboBoxVaFtVelUnit, "comboBoxVaFtVelUnit");
            this.comboBoxVaFtVelUnit.Name = "comboBoxVaFtVelUnit";
            this.comboBoxVaFtVelUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxVaFtVelUnit_SelectedIndexChanged);
            // 
            // labelVaFftVelUnit
            // 
            resources.ApplyResources(this.labelVaFftVelUnit, "labelVaFftVelUnit");
            this.labelVaFftVelUnit.Name = "labelVaFftVelUnit";
            // 
            // comboBoxVaFtVelRmsEq
            // 
            this.comboBoxVaFtVelRmsEq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVaFtVelRmsEq.FormattingEnabled = true;
            this.comboBoxVaFtVelRmsEq.Items.AddRange(new object[] {
            resources.GetString("comboBoxVaFtVelRmsEq.Items"),
            resources.GetString("comboBoxVaFtVelRmsEq.Items1")});
            resources.ApplyResources(this.comboBoxVaFtVelRmsEq, "comboBoxVaFtVelRmsEq");
            this.comboBoxVaFtVelRmsEq.Name = "comboBoxVaFtVelRmsEq";
            this.comboBoxVaFtVelRmsEq.SelectedIndexChanged += new System.EventHandler(this.comboBoxVaFtVelRmsEq_SelectedIndexChanged);
            // 
            // labelVaFftVelRmsEq
            // 
            resources.ApplyResources(this.labelVaFftVelRmsEq, "labelVaFftVelRmsEq");
            this.labelVaFftVelRmsEq.Name = "labelVaFftVelRmsEq";
            // 
            // groupBoxVaFftAcc
            // 
            this.groupBoxVaFftAcc.Controls.Add(this.comboBoxVaFtAccUnit);
            this.groupBoxVaFftAcc.Controls.Add(this.labelVaFftAccUnit);
            this.groupBoxVaFftAcc.Controls.Add(this.comboBoxVaFtAccRmsEq);
            this.groupBoxVaFftAcc.Controls.Add(this.labelVaFftAccRmsEq);
            resources.ApplyResources(this.groupBoxVaFftAcc, "groupBoxVaFftAcc");
            this.groupBoxVaFftAcc.Name = "groupBoxVaFftAcc";
            this.groupBoxVaFftAcc.TabStop = false;
            // 
            // comboBoxVaFtAccUnit
            // 
            this.comboBoxVaFtAccUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVaFtAccUnit.FormattingEnabled = true;
            this.comboBoxVaFtAccUnit.Items.AddRange(new object[] {
            resources.GetString("comboBoxVaFtAccUnit.Items"),
            resources.GetString("comboBoxVaFtAccUnit.Items1"),
            resources.GetString("comboBoxVaFtAccUnit.Items2")});
            resources.ApplyResources(this.comboBoxVaFtAccUnit, "comboBoxVaFtAccUnit");
            this.comboBoxVaFtAccUnit.Name = "comboBoxVaFtAccUnit";
            this.comboBoxVaFtAccUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxVaFtAccUnit_SelectedIndexChanged);
            // 
            // labelVaFftAccUnit
            // 
            resources.ApplyResources(this.labelVaFftAccUnit, "labelVaFftAccUnit");
            this.labelVaFftAccUnit.Name = "labelVaFftAccUnit";
            // 
            // comboBoxVaFtAccRmsEq
            // 
            this.comboBoxVaFtAccRmsEq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVaFtAccRmsEq.FormattingEnabled = true;
            this.comboBoxVaFtAccRmsEq.Items.AddRange(new object[] {
            resources.GetString("comboBoxVaFtAccRmsEq.Items"),
            resources.GetString("comboBoxVaFtAccRmsEq.Items1")});
            resources.ApplyResources(this.comboBoxVaFtAccRmsEq, "comboBoxVaFtAccRmsEq");
            this.comboBoxVaFtAccRmsEq.Name = "comboBoxVaFtAccRmsEq";
            this.comboBoxVaFtAccRmsEq.SelectedIndexChanged += new System.EventHandler(this.comboBoxVaFtAccRmsEq_SelectedIndexChanged);
            // 
            // labelVaFftAccRmsEq
            // 
            resources.ApplyResources(this.labelVaFftAccRmsEq, "labelVaFftAccRmsEq");
            this.labelVaFftAccRmsEq.Name = "labelVaFftAccRmsEq";
            // 
            // groupBoxVaFftUnit
            // 
            this.groupBoxVaFftUnit.Controls.Add(this.checkBoxVaFtDb);
            resources.ApplyResources(this.groupBoxVaFftUnit, "groupBoxVaFftUnit");
            this.groupBoxVaFftUnit.Name = "groupBoxVaFftUnit";
            this.groupBoxVaFftUnit.TabStop = false;
            // 
            // checkBoxVaFtDb
            // 
            resources.ApplyResources(this.checkBoxVaFtDb, "checkBoxVaFtDb");
            this.checkBoxVaFtDb.Name = "checkBoxVaFtDb";
            this.checkBoxVaFtDb.UseVisualStyleBackColor = true;
            this.checkBoxVaFtDb.CheckedChanged += new System.EventHandler(this.checkBoxVaFtDb_CheckedChanged);
            // 
            // groupBoxVaFftOutputUnit
            // 
            this.groupBoxVaFftOutputUnit.Controls.Add(this.radioButtonVaFftIndividualSetting);
            this.groupBoxVaFftOutputUnit.Controls.Add(this.radioButtonVaFftSettingForMeas);
            resources.ApplyResources(this.groupBoxVaFftOutputUnit, "groupBoxVaFftOutputUnit");
            this.groupBoxVaFftOutputUnit.Name = "groupBoxVaFftOutputUnit";
            this.groupBoxVaFftOutputUnit.TabStop = false;
            // 
            // radioButtonVaFftIndividualSetting
            // 
            resources.ApplyResources(this.radioButtonVaFftIndividualSetting, "radioButtonVaFftIndividualSetting");
            this.radioButtonVaFftIndividualSetting.Name = "radioButtonVaFftIndividualSetting";
            this.radioButtonVaFftIndividualSetting.TabStop = true;
            this.radioButtonVaFftIndividualSetting.UseVisualStyleBackColor = true;
            // 
            // radioButtonVaFftSettingForMeas
            // 
            resources.ApplyResources(this.radioButtonVaFftSettingForMeas, "radioButtonVaFftSettingForMeas");
            this.radioButtonVaFftSettingForMeas.Name = "radioButtonVaFftSettingForMeas";
            this.radioButtonVaFftSettingForMeas.TabStop = true;
            this.radioButtonVaFftSettingForMeas.UseVisualStyleBackColor = true;
            this.radioButtonVaFftSettingForMeas.CheckedChanged += new System.EventHandler(this.radioButtonVaFtSettingForMeas_CheckedChanged);
            // 
            // labelSaveFolder
            // 
            resources.ApplyResources(this.labelSaveFolder, "labelSaveFolder");
            this.labelSaveFolder.Name = "labelSaveFolder";
            // 
            // comboBoxSavePath
            // 
            this.comboBoxSavePath.AllowDrop = true;
            resources.ApplyResources(this.comboBoxSavePath, "comboBoxSavePath");
            this.comboBoxSavePath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSavePath.FormattingEnabled = true;
            this.comboBoxSavePath.Name = "comboBoxSavePath";
            this.comboBoxSavePath.SelectedIndexChanged += new System.EventHandler(this.SavePassTextBox_SelectedIndexChanged);
            this.comboBoxSavePath.DragDrop += new System.Windows.Forms.DragEventHandler(this.SavePassTextBox_DragDrop);
            this.comboBoxSavePath.DragEnter += new System.Windows.Forms.DragEventHandler(this.SavePassTextBox_DragEnter);
            // 
            // labelCoverListView
            // 
            this.labelCoverListView.AllowDrop = true;
            resources.ApplyResources(this.labelCoverListView, "labelCoverListView");
            this.labelCoverListView.BackColor = System.Drawing.Color.White;
            this.labelCoverListView.ContextMenuStrip = this.convertListcontextMenu;
            this.labelCoverListView.ForeColor = System.Drawing.Color.Silver;
            this.labelCoverListView.Name = "labelCoverListView";
            this.labelCoverListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.CoverListViewLabel_DragDrop);
            this.labelCoverListView.DragEnter += new System.Windows.Forms.DragEventHandler(this.CoverListViewLabel_DragEnter);
            // 
            // convertListcontextMenu
            // 
            this.convertListcontextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ListViewToolStripMenuItemSelectFiles,
            this.ListViewToolStripMenuItemSelectFolders,
            this.ListViewToolStripMenuItemListDelete});
            this.convertListcontextMenu.Name = "contextMenuStrip1";
            resources.ApplyResources(this.convertListcontextMenu, "convertListcontextMenu");
            // 
            // ListViewToolStripMenuItemSelectFiles
            // 
            this.ListViewToolStripMenuItemSelectFiles.Name = "ListViewToolStripMenuItemSelectFiles";
            resources.ApplyResources(this.ListViewToolStripMenuItemSelectFiles, "ListViewToolStripMenuItemSelectFiles");
            this.ListViewToolStripMenuItemSelectFiles.Click += new System.EventHandler(this.ListViewToolStripMenuItemSelectFiles_Click);
            // 
            // ListViewToolStripMenuItemSelectFolders
            // 
            this.ListViewToolStripMenuItemSelectFolders.Name = "ListViewToolStripMenuItemSelectFolders";
            resources.ApplyResources(this.ListViewToolStripMenuItemSelectFolders, "ListViewToolStripMenuItemSelectFolders");
            this.ListViewToolStripMenuItemSelectFolders.Click += new System.EventHandler(this.ListViewToolStripMenuItemSelectFolders_Click);
            // 
            // ListViewToolStripMenuItemListDelete
            // 
            this.ListViewToolStripMenuItemListDelete.Name = "ListViewToolStripMenuItemListDelete";
            resources.ApplyResources(this.ListViewToolStripMenuItemListDelete, "ListViewToolStripMenuItemListDelete");
            this.ListViewToolStripMenuItemListDelete.Click += new System.EventHandler(this.ListViewToolStripMenuItemListDelete_Click);
            // 
            // buttonSelectSaveFolder
            // 
            resources.ApplyResources(this.buttonSelectSaveFolder, "buttonSelectSaveFolder");
            this.buttonSelectSaveFolder.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonSelectSaveFolder.Name = "buttonSelectSaveFolder";
            this.buttonSelectSaveFolder.UseVisualStyleBackColor = true;
            this.buttonSelectSaveFolder.Click += new System.EventHandler(this.SelectSaveFolderbutton_Click);
            // 
            // labelListCount
            // 
            resources.ApplyResources(this.labelListCount, "labelListCount");
            this.labelListCount.Name = "labelListCount";
            // 
            // buttonConvert
            // 
            resources.ApplyResources(this.buttonConvert, "buttonConvert");
            this.buttonConvert.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonConvert.Image = global::SA_A1_FileConverter.Properties.Resources.変換ボタン7_透過;
            this.buttonConvert.Name = "buttonConvert";
            this.buttonConvert.UseVisualStyleBackColor = true;
            this.buttonConvert.Click += new System.EventHandler(this.ConvertButton_Click);
            // 
            // buttonListDelete
            // 
            resources.ApplyResources(this.buttonListDelete, "buttonListDelete");
            this.buttonListDelete.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonListDelete.Name = "buttonListDelete";
            this.buttonListDelete.UseVisualStyleBackColor = true;
            this.buttonListDelete.Click += new System.EventHandler(this.ListDeleteButton_Click);
            // 
            // labelFileList
            // 
            resources.ApplyResources(this.labelFileList, "labelFileList");
            this.labelFileList.Name = "labelFileList";
            // 
            // listViewConverterFile
            // 
            this.listViewConverterFile.AllowColumnReorder = true;
            this.listViewConverterFile.AllowDrop = true;
            resources.ApplyResources(this.listViewConverterFile, "listViewConverterFile");
            this.listViewConverterFile.CheckBoxes = true;
            this.listViewConverterFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderCheckBox,
            this.columnHeaderProductName,
            this.columnHeaderAmpUnit,
            this.columnHeaderProductType,
            this.columnHeaderDataType,
            this.columnHeaderChannelNumber,
            this.columnHeaderFileName,
            this.columnHeaderProgressStatus,
            this.columnHeaderStartTime});
            this.listViewConverterFile.ContextMenuStrip = this.convertListcontextMenu;
            this.listViewConverterFile.FullRowSelect = true;
            this.listViewConverterFile.HideSelection = false;
            this.listViewConverterFile.Name = "listViewConverterFile";
            this.listViewConverterFile.ShowItemToolTips = true;
            this.listViewConverterFile.UseCompatibleStateImageBehavior = false;
            this.listViewConverterFile.View = System.Windows.Forms.View.Details;
            this.listViewConverterFile.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ConverterFileListView_ColumnClick);
            this.listViewConverterFile.ColumnReordered += new System.Windows.Forms.ColumnReorderedEventHandler(this.ConverterFileListView_ColumnReordered);
            this.listViewConverterFile.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.ConverterFileListView_ColumnWidthChanging);
            this.listViewConverterFile.SelectedIndexChanged += new System.EventHandler(this.ConverterFileListView_SelectedIndexChanged);
            this.listViewConverterFile.CursorChanged += new System.EventHandler(this.ConverterFileListView_CursorChanged);
            this.listViewConverterFile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConverterFileListView_KeyDown);
            this.listViewConverterFile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ConverterFileListView_MouseDown);
            this.listViewConverterFile.MouseLeave += new System.EventHandler(this.ConverterFileListView_MouseLeave);
            this.listViewConverterFile.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ConverterFileListView_MouseUp);
            // 
            // columnHeaderCheckBox
            // 
            resources.ApplyResources(this.columnHeaderCheckBox, "columnHeaderCheckBox");
            // 
            // columnHeaderProductName
            // 
            resources.ApplyResources(this.columnHeaderProductName, "columnHeaderProductName");
            // 
            // columnHeaderAmpUnit
            // 
            resources.ApplyResources(this.columnHeaderAmpUnit, "columnHeaderAmpUnit");
            // 
            // columnHeaderProductType
            // 
            resources.ApplyResources(this.columnHeaderProductType, "columnHeaderProductType");
            // 
            // columnHeaderDataType
            // 
            resources.ApplyResources(this.columnHeaderDataType, "columnHeaderDataType");
            // 
            // columnHeaderChannelNumber
            // 
            resources.ApplyResources(this.columnHeaderChannelNumber, "columnHeaderChannelNumber");
            // 
            // columnHeaderFileName
            // 
            this.columnHeaderFileName.Tag = "";
            resources.ApplyResources(this.columnHeaderFileName, "columnHeaderFileName");
            // 
            // columnHeaderProgressStatus
            // 
            resources.ApplyResources(this.columnHeaderProgressStatus, "columnHeaderProgressStatus");
            // 
            // columnHeaderStartTime
            // 
            resources.ApplyResources(this.columnHeaderStartTime, "columnHeaderStartTime");
            // 
            // buttonSelectFile
            // 
            resources.ApplyResources(this.buttonSelectFile, "buttonSelectFile");
            this.buttonSelectFile.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonSelectFile.Image = global::SA_A1_FileConverter.Properties.Resources.選択3_;
            this.buttonSelectFile.Name = "buttonSelectFile";
            this.buttonSelectFile.UseVisualStyleBackColor = true;
            this.buttonSelectFile.Click += new System.EventHandler(this.SelectFileButton_Click);
            // 
            // buttonSelectFolder
            // 
            resources.ApplyResources(this.buttonSelectFolder, "buttonSelectFolder");
            this.buttonSelectFolder.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonSelectFolder.Image = global::SA_A1_FileConverter.Properties.Resources.選択2_;
            this.buttonSelectFolder.Name = "buttonSelectFolder";
            this.buttonSelectFolder.UseVisualStyleBackColor = true;
            this.buttonSelectFolder.Click += new System.EventHandler(this.SelectFolderButton_Click);
            // 
            // buttonOpenSaveFolder
            // 
            resources.ApplyResources(this.buttonOpenSaveFolder, "buttonOpenSaveFolder");
            this.buttonOpenSaveFolder.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonOpenSaveFolder.Image = global::SA_A1_FileConverter.Properties.Resources.フォルダ開く2_;
            this.buttonOpenSaveFolder.Name = "buttonOpenSaveFolder";
            this.buttonOpenSaveFolder.UseVisualStyleBackColor = true;
            this.buttonOpenSaveFolder.Click += new System.EventHandler(this.OpenSaveFolderButton_Click);
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemTools,
            this.toolStripMenuItemHelp});
            resources.ApplyResources(this.menuStripMain, "menuStripMain");
            this.menuStripMain.Name = "menuStripMain";
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemConvertFile,
            this.toolStripMenuItemSaveTo,
            this.toolStripMenuItemExit});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            resources.ApplyResources(this.toolStripMenuItemFile, "toolStripMenuItemFile");
            // 
            // toolStripMenuItemConvertFile
            // 
            this.toolStripMenuItemConvertFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSelectFiles,
            this.toolStripMenuItemSelectFolders,
            this.toolStripMenuItemDeleteItemFormListView});
            this.toolStripMenuItemConvertFile.Name = "toolStripMenuItemConvertFile";
            resources.ApplyResources(this.toolStripMenuItemConvertFile, "toolStripMenuItemConvertFile");
            // 
            // toolStripMenuItemSelectFiles
            // 
            this.toolStripMenuItemSelectFiles.Name = "toolStripMenuItemSelectFiles";
            resources.ApplyResources(this.toolStripMenuItemSelectFiles, "toolStripMenuItemSelectFiles");
            this.toolStripMenuItemSelectFiles.Click += new System.EventHandler(this.ToolStripMenuItemSelectFiles_Click);
            // 
            // toolStripMenuItemSelectFolders
            // 
            this.toolStripMenuItemSelectFolders.Name = "toolStripMenuItemSelectFolders";
            resources.ApplyResources(this.toolStripMenuItemSelectFolders, "toolStripMenuItemSelectFolders");
            this.toolStripMenuItemSelectFolders.Click += new System.EventHandler(this.ToolStripMenuItemSelectFolders_Click);
            // 
            // toolStripMenuItemDeleteItemFormListView
            // 
            this.toolStripMenuItemDeleteItemFormListView.Name = "toolStripMenuItemDeleteItemFormListView";
            resources.ApplyResources(this.toolStripMenuItemDeleteItemFormListView, "toolStripMenuItemDeleteItemFormListView");
            this.toolStripMenuItemDeleteItemFormListView.Click += new System.EventHandler(this.一覧から削除ToolStripMenuItem_Click);
            // 
            // toolStripMenuItemSaveTo
            // 
            this.toolStripMenuItemSaveTo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSaveToReference,
            this.toolStripMenuItemOpenSaveFolder});
            this.toolStripMenuItemSaveTo.Name = "toolStripMenuItemSaveTo";
            resources.ApplyResources(this.toolStripMenuItemSaveTo, "toolStripMenuItemSaveTo");
            // 
            // toolStripMenuItemSaveToReference
            // 
            this.toolStripMenuItemSaveToReference.Name = "toolStripMenuItemSaveToReference";
            resources.ApplyResources(this.toolStripMenuItemSaveToReference, "toolStripMenuItemSaveToReference");
            this.toolStripMenuItemSaveToReference.Click += new System.EventHandler(this.参照ToolStripMenuItem_Click);
            // 
            // toolStripMenuItemOpenSaveFolder
            // 
            this.toolStripMenuItemOpenSaveFolder.Name = "toolStripMenuItemOpenSaveFolder";
            resources.ApplyResources(this.toolStripMenuItemOpenSaveFolder, "toolStripMenuItemOpenSaveFolder");
            this.toolStripMenuItemOpenSaveFolder.Click += new System.EventHandler(this.保存先をエクスプローラで開くToolStripMenuItem_Click);
            // 
            // toolStripMenuItemExit
            // 
            this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
            resources.ApplyResources(this.toolStripMenuItemExit, "toolStripMenuItemExit");
            this.toolStripMenuItemExit.Click += new System.EventHandler(this.ToolStripMenuItemExit_Click);
            // 
            // toolStripMenuItemTools
            // 
            this.toolStripMenuItemTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSettings,
            this.toolStripMenuItemFontSizeSettings});
            this.toolStripMenuItemTools.Name = "toolStripMenuItemTools";
            resources.ApplyResources(this.toolStripMenuItemTools, "toolStripMenuItemTools");
            // 
            // toolStripMenuItemSettings
            // 
            this.toolStripMenuItemSettings.Name = "toolStripMenuItemSettings";
            resources.ApplyResources(this.toolStripMenuItemSettings, "toolStripMenuItemSettings");
            this.toolStripMenuItemSettings.Click += new System.EventHandler(this.設定ToolStripMenuItem_Click);
            // 
            // toolStripMenuItemFontSizeSettings
            // 
            this.toolStripMenuItemFontSizeSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFontSizeLerge,
            this.toolStripMenuItemFontSizeSmall});
            this.toolStripMenuItemFontSizeSettings.Name = "toolStripMenuItemFontSizeSettings";
            resources.ApplyResources(this.toolStripMenuItemFontSizeSettings, "toolStripMenuItemFontSizeSettings");
            // 
            // toolStripMenuItemFontSizeLerge
            // 
            this.toolStripMenuItemFontSizeLerge.Name = "toolStripMenuItemFontSizeLerge";
            resources.ApplyResources(this.toolStripMenuItemFontSizeLerge, "toolStripMenuItemFontSizeLerge");
            this.toolStripMenuItemFontSizeLerge.Click += new System.EventHandler(this.toolStripMenuItemFontSizeLerge_Click);
            // 
            // toolStripMenuItemFontSizeSmall
            // 
            this.toolStripMenuItemFontSizeSmall.Name = "toolStripMenuItemFontSizeSmall";
            resources.ApplyResources(this.toolStripMenuItemFontSizeSmall, "toolStripMenuItemFontSizeSmall");
            this.toolStripMenuItemFontSizeSmall.Click += new System.EventHandler(this.ToolStripMenuItemFontSizeSmall_Click);
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemVersionInfo});
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            resources.ApplyResources(this.toolStripMenuItemHelp, "toolStripMenuItemHelp");
            // 
            // toolStripMenuItemVersionInfo
            // 
            this.toolStripMenuItemVersionInfo.Name = "toolStripMenuItemVersionInfo";
            resources.ApplyResources(this.toolStripMenuItemVersionInfo, "toolStripMenuItemVersionInfo");
            this.toolStripMenuItemVersionInfo.Click += new System.EventHandler(this.バージョン情報ToolStripMenuItem_Click);
            // 
            // backgroundWorkerConvert
            // 
            this.backgroundWorkerConvert.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerConvert_DoWork);
            this.backgroundWorkerConvert.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerConvert_ProgressChanged);
            this.backgroundWorkerConvert.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerConvert_RunWorkerCompleted);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            // 
            // backgroundWorkerReadFiles
            // 
            this.backgroundWorkerReadFiles.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerReadFiles_DoWork);
            this.backgroundWorkerReadFiles.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackgroundWorkerReadFiles_ProgressChanged);
            this.backgroundWorkerReadFiles.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerReadFiles_RunWorkerCompleted);
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStripMain);
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "FormMain";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.SizeChanged += new System.EventHandler(this.FormMain_SizeChanged);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControlSettings.ResumeLayout(false);
            this.tabPageRT.ResumeLayout(false);
            this.groupBoxRtTLong.ResumeLayout(false);
            this.groupBoxRtTLong.PerformLayout();
            this.groupBoxRtBand.ResumeLayout(false);
            this.groupBoxRtBand.PerformLayout();
            this.groupBoxRtTShort.ResumeLayout(false);
            this.groupBoxRtTShort.PerformLayout();
            this.tabPageFT.ResumeLayout(false);
            this.tabPageFT.PerformLayout();
            this.groupBoxFtAmp.ResumeLayout(false);
            this.groupBoxFtDimension.ResumeLayout(false);
            this.groupBoxFtDimension.PerformLayout();
            this.groupBoxFtUnit.ResumeLayout(false);
            this.groupBoxFtUnit.PerformLayout();
            this.tabPageVAVM.ResumeLayout(false);
            this.groupBoxVaVmDisp.ResumeLayout(false);
            this.groupBoxVaVmDisp.PerformLayout();
            this.groupBoxVaVmVel.ResumeLayout(false);
            this.groupBoxVaVmVel.PerformLayout();
            this.groupBoxVaVmAcc.ResumeLayout(false);
            this.groupBoxVaVmAcc.PerformLayout();
            this.groupBoxVaVmOutputUnit.ResumeLayout(false);
            this.groupBoxVaVmOutputUnit.PerformLayout();
            this.tabPageVAFFT.ResumeLayout(false);
            this.groupBox0HzEnabled.ResumeLayout(false);
            this.groupBox0HzEnabled.PerformLayout();
            this.groupBoxVaFftDisp.ResumeLayout(false);
            this.groupBoxVaFftDisp.PerformLayout();
            this.groupBoxVaFftVel.ResumeLayout(false);
            this.groupBoxVaFftVel.PerformLayout();
            this.groupBoxVaFftAcc.ResumeLayout(false);
            this.groupBoxVaFftAcc.PerformLayout();
            this.groupBoxVaFftUnit.ResumeLayout(false);
            this.groupBoxVaFftUnit.PerformLayout();
            this.groupBoxVaFftOutputUnit.ResumeLayout(false);
            this.groupBoxVaFftOutputUnit.PerformLayout();
            this.convertListcontextMenu.ResumeLayout(false);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
