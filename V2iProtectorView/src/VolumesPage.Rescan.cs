using System;
using System.Windows.Forms;

namespace V2iProtectorView
{
	public partial class VolumesPage
	{
		/// <summary>
		/// Starts the agent's rescan of the disks; Rescan stays disabled until it completes.
		/// </summary>
		private void OnRescanDisks(object sender, System.EventArgs e)
		{
			try
			{
				m_miRescan.Enabled = false;
				RescanDelegate rescan = new RescanDelegate(m_Protector.Rescan);
				rescan.BeginInvoke(new AsyncCallback(OnRescanDisksComplete), null);
			}
			catch (Exception ex)
			{
				m_miRescan.Enabled = true;
				MessageBox.Show(StringTable.Format(Str.ERR_SCANNING_DISKS, ex.Message),
					Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
