/*
 * Orders ListView rows for one column, for use as an IComparer such as a list view's
 * ListViewItemSorter. The comparison is chosen per column: text, integer, date, or checked state
 * when the column index is -1. A per-column mode array, if set, overrides the single mode. Setting
 * Column to the column it already holds flips the direction between ascending and descending, so
 * repeated clicks on one header reverse the sort. Descending order simply negates the ascending
 * result, and SortOrder.None makes every pair equal.
 */
namespace SA_A1_FileConverter.Forms
{
    using System;
    using System.Collections;
    using System.Windows.Forms;

    public class ListViewItemComparer : IComparer
    {
        private int _column;
        private ComparerMode _mode;
        private SortOrder _order;
        private ComparerMode[] _columnModes;

        /// <summary>
        /// Defaults to column 0, ascending, comparing text.
        /// </summary>
        public ListViewItemComparer()
        {
            this._column = 0;
            this._order = SortOrder.Ascending;
            this._mode = ComparerMode.String;
        }

        public ListViewItemComparer(int col, SortOrder ord, ComparerMode cmod)
        {
            this._column = col;
            this._order = ord;
            this._mode = cmod;
        }

        public int Compare(object x, object y)
        {
            if (this._order == SortOrder.None)
            {
                return 0;
            }
            int result = 0;
            ListViewItem itemX = (ListViewItem) x;
            ListViewItem itemY = (ListViewItem) y;
            // Column -1 compares checked state. In ascending order a checked row sorts before an
            // unchecked one, because a checked x gives -1.
            if (this._column == -1)
            {
                if (itemX.Checked == itemY.Checked)
                {
                    result = 0;
                }
                else if (itemX.Checked)
                {
                    result = -1;
                }
                else if (itemY.Checked)
                {
                    result = 1;
                }
            }
            else
            {
                // A matching ColumnModes entry overwrites _mode, so Mode afterwards reports that
                // column's mode. A column beyond the array's length keeps whatever mode was used
                // last.
                if ((this._columnModes != null) && (this._columnModes.Length > this._column))
                {
                    this._mode = this._columnModes[this._column];
                }
                switch (this._mode)
                {
                    case ComparerMode.String:
                        // Uses the current culture's comparison rules.
                        result = string.Compare(itemX.SubItems[this._column].Text, itemY.SubItems[this._column].Text);
                        break;

                    case ComparerMode.Integer:
                        // Empty or non-numeric text throws FormatException out of the sort. An
                        // itemX with fewer subitems than the column index throws as well.
                        result = int.Parse(itemX.SubItems[this._column].Text).CompareTo(int.Parse(itemY.SubItems[this._column].Text));
                        break;

                    case ComparerMode.DateTime:
                        // Parses with the current culture. Text that does not parse throws
                        // FormatException out of the sort.
                        result = DateTime.Compare(DateTime.Parse(itemX.SubItems[this._column].Text), DateTime.Parse(itemY.SubItems[this._column].Text));
                        break;
                }
            }
            // For example, an ascending result of -1 becomes 1, putting x after y.
            if (this._order == SortOrder.Descending)
            {
                result = -result;
            }
            return result;
        }

        public int Column
        {
            get
            {
                return this._column;
            }
            set
            {
                // For example, when the column is 2 and the order is Ascending, setting 2 switches
                // the order to Descending, while setting 3 keeps Ascending. An order of None is
                // never changed here.
                if (this._column == value)
                {
                    if (this._order == SortOrder.Ascending)
                    {
                        this._order = SortOrder.Descending;
                    }
                    else if (this._order == SortOrder.Descending)
                    {
                        this._order = SortOrder.Ascending;
                    }
                }
                this._column = value;
            }
        }

        public SortOrder Order
        {
            get
            {
                return this._order;
            }
            set
            {
                this._order = value;
            }
        }

        public ComparerMode Mode
        {
            get
            {
                return this._mode;
            }
            set
            {
                this._mode = value;
            }
        }

        /// <summary>
        /// Write-only. Entry i gives the mode for column index i.
        /// </summary>
        public ComparerMode[] ColumnModes
        {
            set
            {
                this._columnModes = value;
            }
        }

        public enum ComparerMode
        {
            String,
            Integer,
            DateTime
        }
    }
}
