namespace SA_A1_FileConverter.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using SA_A1_FileConverter;

    public class FormAppVersion : Form
    {
        private IContainer components = null;
        private Label labelAppName;
        private Label labelVersionLabel;
        private Label labelCopyright;
        private Button buttonOk;
        private Label labelLogoImage;
        private Label labelVersionCode;

        public FormAppVersion()
        {
            this.InitializeComponent();
        }

        private void FormAppVersion_Load(object sender, EventArgs e)
        {
            this.InitResouces();
            this.labelAppName.Text = Application.ProductName;
            this.labelVersionCode.Text = Application.ProductVersion;
            AssemblyCopyrightAttribute[] customAttributes = (AssemblyCopyrightAttribute[]) Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            this.labelCopyright.Text = customAttributes[0].Copyright;
        }

        /// <summary>
        /// Runs from Load, after InitializeComponent has set the fixed designer texts, so these
        /// resource strings replace them, including the Japanese title.
        /// </summary>
        private void InitResouces()
        {
            this.Text = Properties.Resources.AppVersionForm_Title;
            this.labelVersionLabel.Text = Properties.Resources.AppVersionForm_VersionLabelText;
            this.buttonOk.Text = Properties.Resources.ButtonName_OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelAppName = new Label();
            this.labelVersionLabel = new Label();
            this.labelCopyright = new Label();
            this.buttonOk = new Button();
            this.labelLogoImage = new Label();
            this.labelVersionCode = new Label();
            base.SuspendLayout();
            this.labelAppName.AutoSize = true;
            this.labelAppName.Font = new Font("MS UI Gothic", 12f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.labelAppName.Location = new Point(272, 20);
            this.labelAppName.Name = "labelAppName";
            this.labelAppName.Size = new Size(129, 16);
            this.labelAppName.TabIndex = 0;
            this.labelAppName.Text = "(Product Name)";
            this.labelVersionLabel.AutoSize = true;
            this.labelVersionLabel.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.labelVersionLabel.Location = new Point(308, 55);
            this.labelVersionLabel.Name = "labelVersionLabel";
            this.labelVersionLabel.Size = new Size(51, 12);
            this.labelVersionLabel.TabIndex = 1;
            this.labelVersionLabel.Text = "Version";
            this.labelCopyright.AutoSize = true;
            this.labelCopyright.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.labelCopyright.Location = new Point(283, 90);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new Size(62, 12);
            this.labelCopyright.TabIndex = 3;
            this.labelCopyright.Text = "(Copyright)";
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(275, 125);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(80, 32);
            this.buttonOk.TabIndex = 4;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.labelLogoImage.Image = Properties.Resources.drameza_127;
            this.labelLogoImage.Location = new Point(24, 29);
            this.labelLogoImage.Name = "labelLogoImage";
            this.labelLogoImage.Size = new Size(120, 120);
            this.labelLogoImage.TabIndex = 5;
            this.labelVersionCode.AutoSize = true;
            this.labelVersionCode.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.labelVersionCode.Location = new Point(362, 55);
            this.labelVersionCode.Name = "labelVersionCode";
            this.labelVersionCode.Size = new Size(96, 12);
            this.labelVersionCode.TabIndex = 2;
            this.labelVersionCode.Text = "(Version Code)";
            base.AcceptButton = this.buttonOk;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(577, 170);
            base.Controls.Add(this.labelLogoImage);
            base.Controls.Add(this.buttonOk);
            base.Controls.Add(this.labelCopyright);
            base.Controls.Add(this.labelVersionCode);
            base.Controls.Add(this.labelVersionLabel);
            base.Controls.Add(this.labelAppName);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "FormAppVersion";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "バージョン情報";
            base.Load += new EventHandler(this.FormAppVersion_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
