using System;
using System.Windows.Forms;

namespace V2iProtectorView
{
	/// <summary>
	/// Key handling shared by the list views.
	/// </summary>
	public class SpecialListViewHandlers
	{
		/// <summary>
		/// Ctrl+A selects every item of a list that allows several.
		/// </summary>
		public static void OnKeyDown(object sender, KeyEventArgs e)
		{
			ListView list = sender as ListView;
			if (list != null && list.MultiSelect && e.Control && e.KeyCode == Keys.A)
			{
				foreach (ListViewItem item in list.Items)
				{
					item.Selected = true;
				}
				e.Handled = true;
			}
		}
	}
}
