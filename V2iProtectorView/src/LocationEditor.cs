using System;
using System.Windows.Forms;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Base of the editors for the agent's default image location (one per kind of location).
	/// An editor edits ImageLocation; Save checks the input and keeps it.
	/// </summary>
	public class LocationEditor : System.Windows.Forms.UserControl
	{
		public virtual event System.EventHandler PropertiesChanged;

		protected IImageLocation m_Location = null;
		private bool m_bRemoteContext = false;

		public IImageLocation ImageLocation
		{
			get { return m_Location; }
			set { m_Location = value; }
		}

		/// <summary>
		/// True when the agent runs on another computer, so its folders cannot be checked here.
		/// </summary>
		public bool RemoteContext
		{
			get { return m_bRemoteContext; }
			set { m_bRemoteContext = value; }
		}

		protected void OnPropertiesChanged()
		{
			if (PropertiesChanged != null)
				PropertiesChanged(this, EventArgs.Empty);
		}

		public virtual bool Save()
		{
			return true;
		}

		public override string ToString()
		{
			return m_Location != null ? m_Location.DisplayName : base.ToString();
		}
	}
}
