/*
 * Shows the agent's optical drive as the default location, with nothing to edit; the label gains
 * the drive's name once the control loads.
 */
using System;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// The agent's optical drive as the default image location: there is nothing to edit.
	/// </summary>
	public class OpticalMediaLocationEditor : LocationEditor
	{
		private System.Windows.Forms.Label m_labelLocation;

		public OpticalMediaLocationEditor()
		{
			InitializeComponent();

			m_labelLocation.Text = StringTable.GetString(Str.LABEL_IMAGEJOBOPTICALEDITOR_LOCATION);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.m_labelLocation = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_labelLocation
			// 
			this.m_labelLocation.Location = new System.Drawing.Point(0, 8);
			this.m_labelLocation.Name = "m_labelLocation";
			this.m_labelLocation.Size = new System.Drawing.Size(300, 16);
			this.m_labelLocation.TabIndex = 0;
			// 
			// OpticalMediaLocationEditor
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_labelLocation});
			this.Name = "OpticalMediaLocationEditor";
			this.Size = new System.Drawing.Size(320, 64);
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);
		}
		#endregion

		private void OnLoad(object sender, System.EventArgs e)
		{
			// ImageLocation is set after construction, so the name is appended at Load; without a
			// location the bare label stays.
			if (m_Location != null)
				m_labelLocation.Text = StringTable.GetString(Str.LABEL_IMAGEJOBOPTICALEDITOR_LOCATION) + " " + m_Location.DisplayName.Replace("&", "");
		}
	}
}
