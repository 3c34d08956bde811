/*
 * Collects a server name and a node name, then builds one storage-server location per image file
 * from them and the agent's template.
 */
using System;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Saves a job's images to a storage server, one object per volume.
	/// </summary>
	public class ImageJobTSMEditor : ImageJobLocationsEditor
	{
		private System.Windows.Forms.Label m_labelServer;
		private System.Windows.Forms.TextBox m_tbServer;
		private System.Windows.Forms.Label m_labelNode;
		private System.Windows.Forms.TextBox m_tbNode;

		public ImageJobTSMEditor()
		{
			InitializeComponent();

			// The labels exist only after InitializeComponent has run, so their localized text
			// must be set after that call.
			m_labelServer.Text = StringTable.GetString(Str.LABEL_IMAGEJOBTSMEDITOR_SERVER);
			m_labelNode.Text = StringTable.GetString(Str.LABEL_IMAGEJOBTSMEDITOR_NODE);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.m_labelServer = new System.Windows.Forms.Label();
			this.m_tbServer = new System.Windows.Forms.TextBox();
			this.m_labelNode = new System.Windows.Forms.Label();
			this.m_tbNode = new System.Windows.Forms.TextBox();
			// 
			// m_labelServer
			// 
			this.m_labelServer.Location = new System.Drawing.Point(0, 8);
			this.m_labelServer.Name = "m_labelServer";
			this.m_labelServer.Size = new System.Drawing.Size(90, 16);
			this.m_labelServer.TabIndex = 0;
			// 
			// m_tbServer
			// 
			this.m_tbServer.Location = new System.Drawing.Point(96, 6);
			this.m_tbServer.Name = "m_tbServer";
			this.m_tbServer.Size = new System.Drawing.Size(140, 20);
			this.m_tbServer.TabIndex = 1;
			// 
			// m_labelNode
			// 
			this.m_labelNode.Location = new System.Drawing.Point(0, 32);
			this.m_labelNode.Name = "m_labelNode";
			this.m_labelNode.Size = new System.Drawing.Size(90, 16);
			this.m_labelNode.TabIndex = 2;
			// 
			// m_tbNode
			// 
			this.m_tbNode.Location = new System.Drawing.Point(96, 30);
			this.m_tbNode.Name = "m_tbNode";
			this.m_tbNode.Size = new System.Drawing.Size(140, 20);
			this.m_tbNode.TabIndex = 3;
			this.m_panelLocation.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.m_labelServer,
																						  this.m_tbServer,
																						  this.m_labelNode,
																						  this.m_tbNode});
		}
		#endregion

		public override void Activate()
		{
			base.Activate();
			TsmLocation location = CurrentLocation as TsmLocation;
			// Both boxes are filled from the current location only while the server box is empty,
			// so values typed earlier survive another Activate.
			if (m_tbServer.Text.Length == 0 && location != null)
			{
				m_tbServer.Text = location.Server;
				m_tbNode.Text = location.NodeName;
			}
		}

		protected override IImageLocation NewLocation(string file)
		{
			// Each file gets its own object name, while the server and node come from the text
			// boxes.
			TsmLocation location = (TsmLocation)ImageLocationTemplate.Copy();
			location.Server = m_tbServer.Text;
			location.NodeName = m_tbNode.Text;
			location.ObjectName = file;
			return location;
		}
	}
}
