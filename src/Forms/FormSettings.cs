/*
 * Edits the stored settings in a two-tab dialog. Output radio buttons carry their values in Tag: a
 * date pattern, or an array of field delimiter, decimal separator and extension. These are checked
 * from the stored settings and written back and saved on OK. Initialize buttons reset settings by
 * name prefix, save at once and refresh the owner, which must be a FormMain.
 */
namespace SA_A1_FileConverter.Forms
{
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.Drawing;
    using System.Windows.Forms;
    using SA_A1_FileConverter.Properties;

    /// <summary>
    /// Settings dialog: the output date and file format, which are stored when OK is pressed, and
    /// the buttons that put each group of settings back to its defaults at once.
    /// </summary>
    public class FormSettings : Form
    {
        private IContainer components = null;
        /// <summary>
        /// Shared application-wide instance, so changes made here are seen elsewhere even before
        /// Save.
        /// </summary>
        private Settings mSettings = Settings.Default;
        private TabControl tabControl;
        private TabPage tabPageOutput;
        private TabPage tabPageInitialize;
        private GroupBox groupBoxDateFormat;
        private GroupBox groupBoxFileFormat;
        private Button buttonOk;
        private Button buttonCancel;
        /// <summary>
        /// The Start Date format as it stood when the dialog opened; it is compared on close to
        /// catch changes made by the initialize buttons.
        /// </summary>
        private string mListDateFormat;

        public FormSettings()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, which creates the radio buttons this checks.
            this.SelectOutputSetting();
            this.mListDateFormat = this.ListDateFormat();
        }

        /// <summary>
        /// The format of the main form's Start Date column under the stored output settings.
        /// </summary>
        private string ListDateFormat()
        {
            // With the defaults this gives "yyyy/MM/dd HH:mm:ss.f"; a "," separator gives
            // "yyyy/MM/dd HH:mm:ss,f".
            return this.mSettings.OutputSetting_OutputFileDate + " HH:mm:ss" + this.mSettings.OutputSetting_OutputFileFormatDecimalDelimiter + "f";
        }

        /// <summary>
        /// The main form updates the list's dates only after OK; when an Initialize has already
        /// stored other output settings, any other end brings the dates to them here.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK && !this.ListDateFormat().Equals(this.mListDateFormat))
            {
                ((FormMain) this.Owner).UpdateConvertFileListViewDateTime(this.mListDateFormat, this.ListDateFormat());
            }
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Checks the date and file format choices that match the stored settings.
        /// </summary>
        private void SelectOutputSetting()
        {
            // Every control in the group is cast to RadioButton, so the groups must hold nothing
            // else. If no Tag matches, no button is checked.
            foreach (RadioButton radioButton in this.groupBoxDateFormat.Controls)
            {
                radioButton.Checked = radioButton.Tag.Equals(this.mSettings.OutputSetting_OutputFileDate);
            }
            foreach (RadioButton radioButton in this.groupBoxFileFormat.Controls)
            {
                string[] format = (string[]) radioButton.Tag;
                // The extension in the third slot is not compared; a stored "TAB" and "," checks
                // the TSV comma choice.
                radioButton.Checked = format[0].Equals(this.mSettings.OutputSetting_OutputFileFormatDelimiter)
                    && format[1].Equals(this.mSettings.OutputSetting_OutputFileFormatDecimalDelimiter);
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            foreach (RadioButton radioButton in this.groupBoxDateFormat.Controls)
            {
                // If no button is checked, the stored value stays as it was.
                if (radioButton.Checked)
                {
                    this.mSettings.OutputSetting_OutputFileDate = (string) radioButton.Tag;
                }
            }
            foreach (RadioButton radioButton in this.groupBoxFileFormat.Controls)
            {
                if (radioButton.Checked)
                {
                    string[] format = (string[]) radioButton.Tag;
                    this.mSettings.OutputSetting_OutputFileFormatDelimiter = format[0];
                    this.mSettings.OutputSetting_OutputFileFormatDecimalDelimiter = format[1];
                    this.mSettings.OutputSetting_OutputFileFormatExtension = format[2];
                }
            }
            // The dialog closes after this handler returns, because the OK button carries
            // DialogResult.OK.
            this.mSettings.Save();
        }

        /// <summary>
        /// Asks first, then puts every setting whose name starts with one of the prefixes back to
        /// its default value and refreshes the main form's controls.
        /// </summary>
        private void InitializeSettings(string message, params string[] prefixes)
        {
            if (MessageBox.Show(this, message, Resources.MessageBoxTitle_CheckInformation, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // Matching is by case-sensitive prefix, so "VAVM" resets every setting whose name
            // begins with it.
            foreach (SettingsProperty property in this.mSettings.Properties)
            {
                foreach (string prefix in prefixes)
                {
                    if (property.Name.StartsWith(prefix))
                    {
                        // Defaults are held as text and converted to the property's type, so "15"
                        // becomes the int 15; a setting without a default becomes null.
                        this.mSettings[property.Name] = (property.DefaultValue == null) ? null
                            : TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString((string) property.DefaultValue);
                    }
                }
            }
            this.mSettings.Save();
            FormMain owner = (FormMain) this.Owner;
            // All four refreshes run whichever group was reset. The radio buttons are then
            // re-checked against the possibly reset output settings.
            owner.InitializeRTSetting();
            owner.InitializeFTSetting();
            owner.InitializeVAVMSetting();
            owner.InitializeVAFTSetting();
            owner.SaveComboBoxPathInitialize();
            this.SelectOutputSetting();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private RadioButton AddRadioButton(GroupBox groupBox, string text, object tag)
        {
            RadioButton radioButton = new RadioButton();
            radioButton.AutoSize = true;
            // Stacks buttons by the current child count at y 22, 46 and 70, inside the 100-pixel
            // group.
            radioButton.Location = new Point(16, 22 + 24 * groupBox.Controls.Count);
            radioButton.Text = text;
            radioButton.Tag = tag;
            groupBox.Controls.Add(radioButton);
            return radioButton;
        }

        private void AddInitializeRow(string labelText, string buttonText, EventHandler click)
        {
            // Each row adds a label and a button, so half the count is the row index: row 0 sits
            // at y 16 and the seventh row at y 208.
            int top = 16 + 32 * (this.tabPageInitialize.Controls.Count / 2);
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(16, top + 6);
            label.Text = labelText;
            Button button = new Button();
            button.Location = new Point(240, top);
            button.Size = new Size(120, 26);
            button.Text = buttonText;
            button.UseVisualStyleBackColor = true;
            button.Click += click;
            this.tabPageInitialize.Controls.Add(label);
            this.tabPageInitialize.Controls.Add(button);
        }

        private void InitializeComponent()
        {
            this.tabControl = new TabControl();
            this.tabPageOutput = new TabPage();
            this.tabPageInitialize = new TabPage();
            this.groupBoxDateFormat = new GroupBox();
            this.groupBoxFileFormat = new GroupBox();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            base.SuspendLayout();
            this.groupBoxDateFormat.Location = new Point(12, 12);
            this.groupBoxDateFormat.Size = new Size(370, 100);
            this.groupBoxDateFormat.Text = Resources.SettingFormGroupName_DateFormat;
            this.AddRadioButton(this.groupBoxDateFormat, Resources.SettingDateFormatItmeLabel_Type1, Resources.SettingDateFormatItme_Type1);
            this.AddRadioButton(this.groupBoxDateFormat, Resources.SettingDateFormatItmeLabel_Type2, Resources.SettingDateFormatItme_Type2);
            this.AddRadioButton(this.groupBoxDateFormat, Resources.SettingDateFormatItmeLabel_Type3, Resources.SettingDateFormatItme_Type3);
            this.groupBoxFileFormat.Location = new Point(12, 124);
            this.groupBoxFileFormat.Size = new Size(370, 100);
            this.groupBoxFileFormat.Text = Resources.SettingFormGroupName_FileFormat;
            this.AddRadioButton(this.groupBoxFileFormat, Resources.SettingFileFormatItmeLabel_CSV, new string[] { ",", ".", Resources.SettingFileFormatItme_CSV });
            this.AddRadioButton(this.groupBoxFileFormat, Resources.SettingFileFormatItmeLabel_TSV_Comma, new string[] { "TAB", ",", Resources.SettingFileFormatItme_TSV_Comma });
            this.AddRadioButton(this.groupBoxFileFormat, Resources.SettingFileFormatItmeLabel_TSV_Dot, new string[] { "TAB", ".", Resources.SettingFileFormatItme_TSV_Dot });
            this.tabPageOutput.Controls.Add(this.groupBoxDateFormat);
            this.tabPageOutput.Controls.Add(this.groupBoxFileFormat);
            this.tabPageOutput.Text = Resources.SettingFormTabTitle_Output;
            this.tabPageOutput.UseVisualStyleBackColor = true;
            this.tabPageInitialize.Text = Resources.SettingFormTabTitle_Initialize;
            this.tabPageInitialize.UseVisualStyleBackColor = true;
            this.AddInitializeRow(Resources.SettingInitializeLabel_RT, Resources.ButtonName_Initialize, (s, e) => this.InitializeSettings(Resources.MessageBoxText_InitRTSetting, "RTSetting_"));
            this.AddInitializeRow(Resources.SettingInitializeLabel_FT, Resources.ButtonName_Initialize, (s, e) => this.InitializeSettings(Resources.MessageBoxText_InitFTSetting, "FTSetting_"));
            this.AddInitializeRow(Resources.SettingInitializeLabel_VAVM, Resources.ButtonName_Initialize, (s, e) => this.InitializeSettings(Resources.MessageBoxText_InitVAVMSetting, "VAVM"));
            this.AddInitializeRow(Resources.SettingInitializeLabel_VAFFT, Resources.ButtonName_Initialize, (s, e) => this.InitializeSettings(Resources.MessageBoxText_InitVAFTSetting, "VAFT"));
            this.AddInitializeRow(Resources.SettingInitializeLabel_Output, Resources.ButtonName_Initialize, (s, e) => this.InitializeSettings(Resources.MessageBoxText_InitOutputFileSetting, "OutputSetting_"));
            this.AddInitializeRow(Resources.SettingInitializeLabel_SaveFolder, Resources.ButtonName_Initialize, (s, e) => this.InitializeSettings(Resources.MessageBoxText_InitSaveFolderHistory, "FormDataOutputPathHistory"));
            this.AddInitializeRow("", Resources.ButtonName_AllInitialize, (s, e) => this.InitializeSettings(Resources.MessageBoxText_InitAllSetting,
                "RTSetting_", "FTSetting_", "VAVM", "VAFT", "OutputSetting_", "FormDataOutputPathHistory"));
            this.tabControl.Controls.Add(this.tabPageOutput);
            this.tabControl.Controls.Add(this.tabPageInitialize);
            this.tabControl.Location = new Point(8, 8);
            this.tabControl.Size = new Size(404, 270);
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(236, 288);
            this.buttonOk.Size = new Size(84, 28);
            this.buttonOk.Text = Resources.ButtonName_OK;
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(328, 288);
            this.buttonCancel.Size = new Size(84, 28);
            this.buttonCancel.Text = Resources.ButtonName_Cancel;
            this.buttonCancel.UseVisualStyleBackColor = true;
            base.AcceptButton = this.buttonOk;
            base.CancelButton = this.buttonCancel;
            base.ClientSize = new Size(420, 326);
            base.Controls.Add(this.tabControl);
            base.Controls.Add(this.buttonOk);
            base.Controls.Add(this.buttonCancel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormSettings";
            base.ShowInTaskbar = false;
            this.Text = Resources.SettingFormTitle;
            base.ResumeLayout(false);
        }
    }
}
