using System.Collections;
using System.Windows.Forms;

namespace ExcelMailer
{
	public class ListViewSorter: IComparer
	{
		/// <summary>
		/// Must be a valid subitem index for every row, or Compare throws.
		/// </summary>
		private int SortIndex;
		private bool SortType;
		public ListViewSorter(int SortIndex, bool SortType = true)
		{
			this.SortIndex = SortIndex;
			this.SortType = SortType;
		}

        public int Compare(object x, object y)
        {
            ListViewItem lx = (ListViewItem)x;
            ListViewItem ly = (ListViewItem)y;
            if (SortType)
            {
                // SortType true swaps the arguments (y before x), so rows come out in descending
                // text order; false keeps x, y for ascending.
                return CaseInsensitiveComparer.Default.Compare(ly.SubItems[SortIndex].Text, lx.SubItems[SortIndex].Text);
            }
            else
            {
                return CaseInsensitiveComparer.Default.Compare(lx.SubItems[SortIndex].Text, ly.SubItems[SortIndex].Text);
            }
        }
    }
}
