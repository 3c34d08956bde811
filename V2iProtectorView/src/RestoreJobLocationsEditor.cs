using System;
using System.Windows.Forms;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Base of the editors for where the image to restore is read from (one per kind of
	/// location). Save builds ImageLocation from the template and the input.
	/// </summary>
	public class RestoreJobLocationsEditor : System.Windows.Forms.UserControl
	{
		protected IImageLocation m_LocationTemplate = null;
		protected IImageLocation m_Location = null;
		private bool m_bRemoteContext = false;

		/// <summary>
		/// The location kind offered by the agent, or the job's current source of that kind.
		/// </summary>
		public ImageLocation ImageLocationTemplate
		{
			set { m_LocationTemplate = (IImageLocation)value; }
		}

		public IImageLocation ImageLocation
		{
			get { return m_Location; }
		}

		public bool RemoteContext
		{
			get { return m_bRemoteContext; }
			set { m_bRemoteContext = value; }
		}

		/// <summary>
		/// Called each time the editor is shown.
		/// </summary>
		public virtual void Activate()
		{
		}

		public virtual bool Save()
		{
			m_Location = m_LocationTemplate;
			return true;
		}

		public override string ToString()
		{
			return m_LocationTemplate != null ? m_LocationTemplate.DisplayName : base.ToString();
		}
	}
}
