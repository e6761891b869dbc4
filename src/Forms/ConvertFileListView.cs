namespace SA_A1_FileConverter.Forms
{
    using System.Windows.Forms;

    public class ConvertFileListView : ListView
    {
        private const int WM_KEYDOWN = 256;
        private const string SortAscendingMark = " \u25B2";
        private const string SortDescendingMark = " \u25BC";

        /// <summary>
        /// Turns on double buffering, so the list does not flicker while rows are added.
        /// </summary>
        public void EnableDoubleBuffer()
        {
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Marks the sort direction in the header text of the sorted column and clears the mark
        /// from every other column. The header text is used, since Mono has no native header.
        /// </summary>
        public void SetSortIcon(int columnIndex, SortOrder order)
        {
            foreach (ColumnHeader column in this.Columns)
            {
                string text = column.Text;
                if (text.EndsWith(SortAscendingMark) || text.EndsWith(SortDescendingMark))
                {
                    text = text.Substring(0, text.Length - SortAscendingMark.Length);
                }
                if (column.Index == columnIndex && order == SortOrder.Ascending)
                {
                    text += SortAscendingMark;
                }
                else if (column.Index == columnIndex && order == SortOrder.Descending)
                {
                    text += SortDescendingMark;
                }
                column.Text = text;
            }
        }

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
