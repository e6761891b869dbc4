namespace SA_A1_FileConverter.Forms
{
    using System.Windows.Forms;

    public class ConvertFileListView : ListView
    {
        private const int WM_KEYDOWN = 256;

        /// <summary>
        /// A space key-down is raised straight to KeyDown handlers, and the native list view never
        /// receives it. The low 16 bits of wParam hold the virtual key code, where 0x20 is space.
        /// </summary>
        protected override void WndProc(ref Message msg)
        {
            if (msg.Msg == WM_KEYDOWN && (msg.WParam.ToInt32() & 0xffff) == 0x20)
            {
                this.OnKeyDown(new KeyEventArgs(Keys.Space));
            }
            else
            {
                base.WndProc(ref msg);
            }
        }
    }
}
