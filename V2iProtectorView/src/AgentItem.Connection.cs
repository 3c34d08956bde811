/*
 * Part of the list item for an agent's host: it opens a connection to the host by name, records
 * the outcome in the item's text, icon and the host's connection status, and on success starts a
 * background wait on the agent's status.
 */
using System;
using System.Windows.Forms;

using PQV2IAUTOLib;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	public partial class AgentItem
	{
		/// <summary>
		/// Connects to the host's agent, shows its status and follows it; a failure shows the
		/// error instead.
		/// </summary>
		private void ShowProperties()
		{
			Text = m_Host.Name;
			try
			{
				ProtectorAuto protector = new ProtectorAuto();
				protector.Connect(m_Host.Name);
				// The field is set only after Connect returns, and the catch clears it again, so a
				// failure in any later step also leaves no protector behind.
				m_Protector = protector;

				AgentStatus agentStatus = (AgentStatus)protector.Status;
				ShowStatus(agentStatus.Description, agentStatus.Progress);
				ImageIndex = ProtectorGroupView.IMAGE_INDEX_COMPUTER;
				m_Host.ConnectionStatus = V2iConsoleControls.Host.eConnectionStatus.Connected;

				WaitForStatusChangeDelegate WaitFunc = new WaitForStatusChangeDelegate(protector.WaitForStatusChange);
				// The wait runs through the delegate's BeginInvoke, so OnStatusChange is called on
				// a thread-pool thread once WaitForStatusChange returns, with no state object.
				WaitFunc.BeginInvoke(new AsyncCallback(OnStatusChange), null);
			}
			catch (Exception err)
			{
				m_Protector = null;
				ShowStatus(StringTable.Format(Str.STATUS_ERROR, err.Message), -1);
				ImageIndex = ProtectorGroupView.IMAGE_INDEX_ERROR;
				m_Host.ConnectionStatus = V2iConsoleControls.Host.eConnectionStatus.ConnectionError;
			}
		}
	}
}
