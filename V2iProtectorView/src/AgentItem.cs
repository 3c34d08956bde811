using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;

using Push;
using PQSCHEDULERLib;
using PQV2IAUTOLib;
using PQV2IOBJLib;
using V2iConsoleControls;

namespace V2iProtectorView
{
	public partial class AgentItem : System.Windows.Forms.ListViewItem
	{
		public const int COLUMN_NAME = 0;
		public const int COLUMN_STATUS = 1;
		public const int COLUMN_PROGRESS = 2;

		private V2iConsoleControls.Host m_Host;
		private ProtectorAuto m_Protector = null;

		public AgentItem()
		{
		} // AgentItem()

		public V2iConsoleControls.Host Host
		{
			get
			{
				return m_Host;
			}

			set
			{
				m_Host = value;
				m_Host.ConnectionChanged += new V2iConsoleControls.Host.HostConnectionChangedHandler(OnHostConnectionChanged);
				ShowProperties();
			}
		} // Host ( get / set )

		public ProtectorAuto ProtectorHost
		{
			get
			{
				return m_Protector;
			} // get
		} // ProtectorHost ( read only )

		/// <summary>
		/// Runs on a thread-pool thread as the callback of the previous wait, so each completed
		/// wait re-arms the next one; the chain stops only when an exception is caught.
		/// </summary>
		private void OnStatusChange(IAsyncResult ar)
		{
			
			try
			{
				// Get the status async function object
				WaitForStatusChangeDelegate WaitFunc = ((AsyncResult)ar).AsyncDelegate as WaitForStatusChangeDelegate;
				// Only a wait started through a WaitForStatusChangeDelegate is handled; any other
				// async result is ignored and no new wait is started.
				if (WaitFunc == null)
				{
					return;
				} // if

				// Update the status 
				AgentStatus agentStatus = (AgentStatus)WaitFunc.EndInvoke(ar);

				// Start a new wait function
				WaitFunc.BeginInvoke(new AsyncCallback(OnStatusChange), null);

				// Show it
				ShowStatus(agentStatus.Description, agentStatus.Progress);
			}
			catch (Exception err)
			{
				// We lost connection or something else is wrong
				// We are done
				m_Protector = null;

				// Show the error
				ShowStatus(StringTable.Format(Str.STATUS_ERROR, err.Message), -1);
		
				// Update the connection status too
				m_Host.ConnectionStatus = V2iConsoleControls.Host.eConnectionStatus.Connecting;

				// Done
			} // catch

		} // OnStatusChange()

		/// <summary>
		/// Handlers are added each time Host is set and never removed here, so setting Host twice
		/// delivers each change twice.
		/// </summary>
		private void OnHostConnectionChanged(object source)
		{
			try
			{
				V2iConsoleControls.Host host = source as V2iConsoleControls.Host;

				// If the connection changed to "Connected" from something else 
				if ((null == m_Protector) && (host.ConnectionStatus == V2iConsoleControls.Host.eConnectionStatus.Connected))
				{
					ShowProperties();
				} // if

				// Change the image to depend on whether the host is connected or not
				switch (host.ConnectionStatus)
				{
					// Connected uses the computer image; NotConnected, Connecting, ConnectionError and
					// any other state use the error image.
					case V2iConsoleControls.Host.eConnectionStatus.Connected:
						ImageIndex = ProtectorGroupView.IMAGE_INDEX_COMPUTER;
						break;
					case V2iConsoleControls.Host.eConnectionStatus.Connecting:
						ImageIndex = ProtectorGroupView.IMAGE_INDEX_ERROR;
						break;
					case V2iConsoleControls.Host.eConnectionStatus.NotConnected:
						ImageIndex = ProtectorGroupView.IMAGE_INDEX_ERROR;
						break;
					case V2iConsoleControls.Host.eConnectionStatus.ConnectionError:
						ImageIndex = ProtectorGroupView.IMAGE_INDEX_ERROR;
						break;
					default:
						ImageIndex = ProtectorGroupView.IMAGE_INDEX_ERROR;
						break;
				} // switch
			} // try
			catch
			{
				// Eat it (could be a disposed while we were in the middle of something)
			} // catch
		} // OnHostConnectionChanged()


		/// <summary>
		/// A progress of -1 means no percentage is known and clears the progress column.
		/// </summary>
		private void ShowStatus(string description, int progress)
		{
			// create the sub-items first
			if (SubItems.Count == 1)
			{
				SubItems.AddRange(new string[2]{"",""});
			} // if

			// Shorten the one line version so it fits on one line
			description = description.Replace("\r\n", " ");

			// Update stat display
			if (-1 == progress)
			{
				SubItems[AgentItem.COLUMN_STATUS].Text = description;
				SubItems[AgentItem.COLUMN_PROGRESS].Text = "";
			} // if
			else
			{
				SubItems[AgentItem.COLUMN_STATUS].Text = description;
				SubItems[AgentItem.COLUMN_PROGRESS].Text = StringTable.Format(Str.PROGRESS_PERCENT, progress);
			} // else

		} // ShowStatus()

	} // class AgentItem

	// Used for column sorting
	public class AgentItemComparer : IComparer
	{
		public int Column = 0;
		public bool Ascending = false;

		public AgentItemComparer(int nColumn, bool bAscending)
		{
			Column = nColumn;
			Ascending = bAscending;
		} // ctor()

		/// <summary>
		/// Nulls sort first regardless of Ascending; pairs that are not both AgentItem compare
		/// equal.
		/// </summary>
		int IComparer.Compare(Object x, Object y)
		{
			if (x == null)
				return -1;
			else if (y == null)
				return 1;

			int nResult = 0;

			if ((x is AgentItem) && (y is AgentItem))
			{
				// Compares the displayed text, so progress sorts as strings, for example "9%"
				// after "10%".
				nResult = ((AgentItem)x).SubItems[Column].Text.CompareTo(((AgentItem)y).SubItems[Column].Text);

				if (!Ascending)
					nResult *= -1;

			} // if

			return nResult;
		}
	} // AgentItemComparer
} // namespace
