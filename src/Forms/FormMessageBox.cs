/*
 * Shows a message dialog built from properties the caller sets before showing it: Title, Message,
 * Icon, Buttons and, optionally, CheckBoxMessage with CheckBoxChecked. The Load handler copies
 * those values into the controls, draws the matching system icon, and then hides and moves buttons
 * to fit the chosen Buttons value. Each button carries a DialogResult, so a click closes a
 * ShowDialog call with that result. The checkbox state is copied into CheckBoxChecked as it
 * changes, so it can still be read after the form closes.
 */
namespace SA_A1_FileConverter.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormMessageBox : Form
    {
        private IContainer components = null;
        private PictureBox pictureBox1;
        private Label msgLabel;
        private Button buttonOk;
        private Button buttonCancel;
        private Button buttonYes;
        private Button buttonSkip;
        private Button buttonNo;
        private CheckBox checkBox;

        /// <summary>
        /// The designer sets fixed Japanese captions, and the resource texts assigned here after
        /// InitializeComponent replace them.
        /// </summary>
        public FormMessageBox()
        {
            this.InitializeComponent();
            this.buttonOk.Text = Properties.Resources.MessageBoxForm_ButtonText_OK;
            this.buttonYes.Text = Properties.Resources.MessageBoxForm_ButtonText_Yes;
            this.buttonSkip.Text = Properties.Resources.MessageBoxForm_ButtonText_Skip;
            this.buttonCancel.Text = Properties.Resources.MessageBoxForm_ButtonText_Cancel;
            this.buttonNo.Text = Properties.Resources.MessageBoxForm_ButtonText_No;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reads the public properties, so they must be set before the form is shown. Later changes
        /// are not applied.
        /// </summary>
        public void FormMessageBox_Load(object sender, EventArgs e)
        {
            this.Text = this.Title;
            this.msgLabel.Text = this.Message;
            // A null or empty CheckBoxMessage hides the checkbox, and CheckBoxChecked is then not
            // applied to it.
            if (string.IsNullOrEmpty(this.CheckBoxMessage))
            {
                this.checkBox.Visible = false;
            }
            else
            {
                this.checkBox.Text = this.CheckBoxMessage;
                this.checkBox.Visible = true;
                // Setting Checked raises CheckedChanged, which writes the same value back into
                // CheckBoxChecked.
                this.checkBox.Checked = this.CheckBoxChecked;
            }
            // Throws ArgumentException here when Icon is None, which is its default, or any other
            // unhandled value.
            this.pictureBox1.Image = this.getIconImage(this.Icon, this.pictureBox1.Width, this.pictureBox1.Height);
            // The buttons sit in three slots on one row: x = 185, 273 and 361. The slots are 88
            // apart, which is the 82-pixel button width plus a 6-pixel gap. A single button is
            // always moved to the rightmost slot. Buttons that a case does not hide stay visible.
            switch (this.Buttons)
            {
                case MessageBoxButtons.OK:
                    this.buttonOk.Location = new Point(361, 133);
                    this.buttonYes.Visible = false;
                    this.buttonSkip.Visible = false;
                    this.buttonCancel.Visible = false;
                    this.buttonNo.Visible = false;
                    return;

                case MessageBoxButtons.Cancel:
                    this.buttonCancel.Location = new Point(361, 133);
                    this.buttonOk.Visible = false;
                    this.buttonYes.Visible = false;
                    this.buttonSkip.Visible = false;
                    this.buttonNo.Visible = false;
                    return;

                case MessageBoxButtons.Yes:
                    this.buttonYes.Location = new Point(361, 133);
                    this.buttonOk.Visible = false;
                    this.buttonCancel.Visible = false;
                    this.buttonSkip.Visible = false;
                    this.buttonNo.Visible = false;
                    return;

                case MessageBoxButtons.No:
                    this.buttonNo.Location = new Point(361, 133);
                    this.buttonOk.Visible = false;
                    this.buttonYes.Visible = false;
                    this.buttonCancel.Visible = false;
                    this.buttonSkip.Visible = false;
                    return;

                case MessageBoxButtons.Skip:
                    this.buttonSkip.Location = new Point(361, 133);
                    this.buttonOk.Visible = false;
                    this.buttonYes.Visible = false;
                    this.buttonCancel.Visible = false;
                    this.buttonNo.Visible = false;
                    return;

                case MessageBoxButtons.OK_Cancel:
                    this.buttonOk.Location = new Point(273, 133);
                    this.buttonCancel.Location = new Point(361, 133);
                    this.buttonYes.Visible = false;
                    this.buttonSkip.Visible = false;
                    this.buttonNo.Visible = false;
                    return;

                case MessageBoxButtons.Yes_No:
                    this.buttonYes.Location = new Point(273, 133);
                    this.buttonNo.Location = new Point(361, 133);
                    this.buttonOk.Visible = false;
                    this.buttonSkip.Visible = false;
                    this.buttonCancel.Visible = false;
                    return;

                // All three slots are used here, and buttonYes keeps the leftmost slot given to it
                // by the designer. A Buttons value outside the enum matches no case and leaves all
                // five buttons visible at their designer positions.
                case MessageBoxButtons.Yes_Skip_Cancel:
                    this.buttonYes.Location = new Point(185, 133);
                    buttonSkip.Location = new Point(273, 133);
                    buttonCancel.Location = new Point(361, 133);
                    this.buttonNo.Visible = false;
                    this.buttonOk.Visible = false;
                    return;
            }
        }

        /// <summary>
        /// Keeps CheckBoxChecked in step with the box, so a caller can read the user's choice after
        /// the dialog closes.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.CheckBoxChecked = this.checkBox.Checked;
        }

        /// <summary>
        /// Draws the icon at the top-left corner of a new bitmap that has the picture box's size.
        /// DrawIcon uses the icon's own size, which matches the 32 by 32 box in the designer.
        /// </summary>
        private Image getIconImage(MessageBoxIcon messageBoxIcon, int width, int height)
        {
            Bitmap bitmap = new Bitmap(this.pictureBox1.Width, this.pictureBox1.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                switch (messageBoxIcon)
                {
                    // Error and Stop share this enum value, so they also draw the error icon.
                    // Likewise, Warning matches Exclamation and Information matches Asterisk.
                    case MessageBoxIcon.Hand:
                        graphics.DrawIcon(SystemIcons.Error, 0, 0);
                        break;

                    case MessageBoxIcon.Question:
                        graphics.DrawIcon(SystemIcons.Question, 0, 0);
                        break;

                    case MessageBoxIcon.Exclamation:
                        graphics.DrawIcon(SystemIcons.Warning, 0, 0);
                        break;

                    case MessageBoxIcon.Asterisk:
                        graphics.DrawIcon(SystemIcons.Information, 0, 0);
                        break;

                    default:
                        throw new ArgumentException("Invalid messageBoxIcon = " + messageBoxIcon);
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Skip returns DialogResult.Ignore. No and Skip share the position 273,133 here, so Load
        /// must move or hide one of them.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.msgLabel = new Label();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.buttonYes = new Button();
            this.buttonSkip = new Button();
            this.buttonNo = new Button();
            this.checkBox = new CheckBox();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.pictureBox1.Location = new Point(20, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(32, 32);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.msgLabel.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.msgLabel.Location = new Point(60, 19);
            this.msgLabel.Name = "msgLabel";
            this.msgLabel.Size = new Size(383, 84);
            this.msgLabel.TabIndex = 1;
            this.msgLabel.Text = "メッセージ";
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(273, 133);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(82, 28);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(361, 133);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(82, 28);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonYes.DialogResult = DialogResult.Yes;
            this.buttonYes.Location = new Point(185, 133);
            this.buttonYes.Name = "buttonYes";
            this.buttonYes.Size = new Size(82, 28);
            this.buttonYes.TabIndex = 4;
            this.buttonYes.Text = "はい";
            this.buttonYes.UseVisualStyleBackColor = true;
            this.buttonSkip.DialogResult = DialogResult.Ignore;
            this.buttonSkip.Location = new Point(273, 133);
            this.buttonSkip.Name = "buttonSkip";
            this.buttonSkip.Size = new Size(82, 28);
            this.buttonSkip.TabIndex = 5;
            this.buttonSkip.Text = "スキップ";
            this.buttonSkip.UseVisualStyleBackColor = true;
            this.buttonNo.DialogResult = DialogResult.No;
            this.buttonNo.Location = new Point(273, 133);
            this.buttonNo.Name = "buttonNo";
            this.buttonNo.Size = new Size(82, 28);
            this.buttonNo.TabIndex = 6;
            this.buttonNo.Text = "いいえ";
            this.buttonNo.UseVisualStyleBackColor = true;
            this.checkBox.Location = new Point(20, 106);
            this.checkBox.Name = "checkBox";
            this.checkBox.Size = new Size(423, 16);
            this.checkBox.TabIndex = 7;
            this.checkBox.Text = "checkBox1";
            this.checkBox.UseVisualStyleBackColor = true;
            this.checkBox.CheckedChanged += new EventHandler(this.CheckBox_CheckedChanged);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(455, 173);
            base.Controls.Add(this.checkBox);
            base.Controls.Add(this.buttonNo);
            base.Controls.Add(this.buttonSkip);
            base.Controls.Add(this.buttonYes);
            base.Controls.Add(this.buttonCancel);
            base.Controls.Add(this.buttonOk);
            base.Controls.Add(this.msgLabel);
            base.Controls.Add(this.pictureBox1);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "FormMessageBox";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "タイトル";
            base.Load += new EventHandler(this.FormMessageBox_Load);
            ((ISupportInitialize) this.pictureBox1).EndInit();
            base.ResumeLayout(false);
        }

        public string CheckBoxMessage { get; set; }

        public bool CheckBoxChecked { get; set; }

        public MessageBoxButtons Buttons { get; set; }

        public string Title { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// Hides Form.Icon, so this value picks the symbol drawn in the picture box and does not
        /// set the window icon.
        /// </summary>
        public new MessageBoxIcon Icon { get; set; }

        /// <summary>
        /// OK is the first member, so a Buttons property that is never set shows only the OK
        /// button.
        /// </summary>
        public enum MessageBoxButtons
        {
            OK,
            Cancel,
            Yes,
            No,
            Skip,
            OK_Cancel,
            Yes_No,
            Yes_Skip_Cancel
        }
    }
}
