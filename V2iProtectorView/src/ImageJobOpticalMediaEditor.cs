/*
 * Shows the agent's optical drive as a read-only label inside the base editor's location panel.
 */
using System;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Burns a job's images to optical media in the agent's drive, one file per volume.
	/// </summary>
	public class ImageJobOpticalMediaEditor : ImageJobLocationsEditor
	{
		private System.Windows.Forms.Label m_labelLocation;

		public ImageJobOpticalMediaEditor()
		{
			InitializeComponent();
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.m_labelLocation = new System.Windows.Forms.Label();
			// 
			// m_labelLocation
			// 
			this.m_labelLocation.Location = new System.Drawing.Point(0, 8);
			this.m_labelLocation.Name = "m_labelLocation";
			this.m_labelLocation.Size = new System.Drawing.Size(300, 16);
			this.m_labelLocation.TabIndex = 0;
			this.m_panelLocation.Controls.Add(this.m_labelLocation);
		}
		#endregion

		public override void Activate()
		{
			base.Activate();
			// This is rebuilt after base.Activate each time the editor is shown. Ampersands are
			// removed so the label does not turn them into mnemonic underlines.
			m_labelLocation.Text = StringTable.GetString(Str.LABEL_IMAGEJOBOPTICALEDITOR_LOCATION) + " " + ImageLocationTemplate.DisplayName.Replace("&", "");
		}
	}
}
