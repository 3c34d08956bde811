/*
 * Displays an agent's current operation, product version and serial number in three labels inside
 * a group box. Assigning Host stores the agent object and then calls ShowProperties.
 * ShowProperties first resets each label to its localized caption with an empty value. When the
 * agent is non-null, it then queries the agent's status, about info and license and formats each
 * result into its label. Any exception raised along the way is shown in the status label instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;


using V2iConsoleControls;

namespace V2iProtectorView
{
	/// <summary>
	/// Shows the status, version and serial number of an agent.
	/// </summary>
	public class AgentPropertyPage : System.Windows.Forms.UserControl
	{
		#region designer block
		private System.Windows.Forms.GroupBox m_groupProperties;
		private System.Windows.Forms.Panel m_panelProperties;
		private System.Windows.Forms.Label m_labelStatus;
		private System.Windows.Forms.Label m_labelVersion;
		private System.Windows.Forms.Label m_labelSerialNumber;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Null until Host is assigned; while it is null, ShowProperties leaves the three labels
		/// showing their captions with empty values.
		/// </summary>
		private PQV2IAUTOLib.ProtectorAuto m_Protector = null;

		public AgentPropertyPage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Localize the strings
			m_groupProperties.Text = StringTable.GetString(Str.GROUP_AGENTPROPERTY_PROPERTIES);
			m_labelVersion.Text = StringTable.Format(Str.LABEL_AGENTPROPERTY_VERSION, "");
			m_labelSerialNumber.Text = StringTable.Format(Str.LABEL_AGENTPROPERTY_SERIALNUMBER, "");
			m_labelStatus.Text = StringTable.Format(Str.LABEL_AGENTPROPERTY_STATUS, "");
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AgentPropertyPage));
			this.m_groupProperties = new System.Windows.Forms.GroupBox();
			this.m_panelProperties = new System.Windows.Forms.Panel();
			this.m_labelSerialNumber = new System.Windows.Forms.Label();
			this.m_labelVersion = new System.Windows.Forms.Label();
			this.m_labelStatus = new System.Windows.Forms.Label();
			this.m_groupProperties.SuspendLayout();
			this.m_panelProperties.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_groupProperties
			// 
			this.m_groupProperties.AccessibleDescription = ((string)(resources.GetObject("m_groupProperties.AccessibleDescription")));
			this.m_groupProperties.AccessibleName = ((string)(resources.GetObject("m_groupProperties.AccessibleName")));
			this.m_groupProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_groupProperties.Anchor")));
			this.m_groupProperties.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_groupProperties.BackgroundImage")));
			this.m_groupProperties.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.m_panelProperties});
			this.m_groupProperties.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_groupProperties.Dock")));
			this.m_groupProperties.Enabled = ((bool)(resources.GetObject("m_groupProperties.Enabled")));
			this.m_groupProperties.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_groupProperties.Font = ((System.Drawing.Font)(resources.GetObject("m_groupProperties.Font")));
			this.m_groupProperties.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_groupProperties.ImeMode")));
			this.m_groupProperties.Location = ((System.Drawing.Point)(resources.GetObject("m_groupProperties.Location")));
			this.m_groupProperties.Name = "m_groupProperties";
			this.m_groupProperties.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_groupProperties.RightToLeft")));
			this.m_groupProperties.Size = ((System.Drawing.Size)(resources.GetObject("m_groupProperties.Size")));
			this.m_groupProperties.TabIndex = ((int)(resources.GetObject("m_groupProperties.TabIndex")));
			this.m_groupProperties.TabStop = false;
			this.m_groupProperties.Text = resources.GetString("m_groupProperties.Text");
			this.m_groupProperties.Visible = ((bool)(resources.GetObject("m_groupProperties.Visible")));
			// 
			// m_panelProperties
			// 
			this.m_panelProperties.AccessibleDescription = ((string)(resources.GetObject("m_panelProperties.AccessibleDescription")));
			this.m_panelProperties.AccessibleName = ((string)(resources.GetObject("m_panelProperties.AccessibleName")));
			this.m_panelProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_panelProperties.Anchor")));
			this.m_panelProperties.AutoScroll = ((bool)(resources.GetObject("m_panelProperties.AutoScroll")));
			this.m_panelProperties.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_panelProperties.AutoScrollMargin")));
			this.m_panelProperties.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_panelProperties.AutoScrollMinSize")));
			this.m_panelProperties.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_panelProperties.BackgroundImage")));
			this.m_panelProperties.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.m_labelSerialNumber,
																							 this.m_labelVersion,
																							 this.m_labelStatus});
			this.m_panelProperties.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_panelProperties.Dock")));
			this.m_panelProperties.Enabled = ((bool)(resources.GetObject("m_panelProperties.Enabled")));
			this.m_panelProperties.Font = ((System.Drawing.Font)(resources.GetObject("m_panelProperties.Font")));
			this.m_panelProperties.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_panelProperties.ImeMode")));
			this.m_panelProperties.Location = ((System.Drawing.Point)(resources.GetObject("m_panelProperties.Location")));
			this.m_panelProperties.Name = "m_panelProperties";
			this.m_panelProperties.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_panelProperties.RightToLeft")));
			this.m_panelProperties.Size = ((System.Drawing.Size)(resources.GetObject("m_panelProperties.Size")));
			this.m_panelProperties.TabIndex = ((int)(resources.GetObject("m_panelProperties.TabIndex")));
			this.m_panelProperties.Text = resources.GetString("m_panelProperties.Text");
			this.m_panelProperties.Visible = ((bool)(resources.GetObject("m_panelProperties.Visible")));
			// 
			// m_labelSerialNumber
			// 
			this.m_labelSerialNumber.AccessibleDescription = ((string)(resources.GetObject("m_labelSerialNumber.AccessibleDescription")));
			this.m_labelSerialNumber.AccessibleName = ((string)(resources.GetObject("m_labelSerialNumber.AccessibleName")));
			this.m_labelSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelSerialNumber.Anchor")));
			this.m_labelSerialNumber.AutoSize = ((bool)(resources.GetObject("m_labelSerialNumber.AutoSize")));
			this.m_labelSerialNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelSerialNumber.Dock")));
			this.m_labelSerialNumber.Enabled = ((bool)(resources.GetObject("m_labelSerialNumber.Enabled")));
			this.m_labelSerialNumber.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelSerialNumber.Font = ((System.Drawing.Font)(resources.GetObject("m_labelSerialNumber.Font")));
			this.m_labelSerialNumber.Image = ((System.Drawing.Image)(resources.GetObject("m_labelSerialNumber.Image")));
			this.m_labelSerialNumber.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelSerialNumber.ImageAlign")));
			this.m_labelSerialNumber.ImageIndex = ((int)(resources.GetObject("m_labelSerialNumber.ImageIndex")));
			this.m_labelSerialNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelSerialNumber.ImeMode")));
			this.m_labelSerialNumber.Location = ((System.Drawing.Point)(resources.GetObject("m_labelSerialNumber.Location")));
			this.m_labelSerialNumber.Name = "m_labelSerialNumber";
			this.m_labelSerialNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelSerialNumber.RightToLeft")));
			this.m_labelSerialNumber.Size = ((System.Drawing.Size)(resources.GetObject("m_labelSerialNumber.Size")));
			this.m_labelSerialNumber.TabIndex = ((int)(resources.GetObject("m_labelSerialNumber.TabIndex")));
			this.m_labelSerialNumber.Text = resources.GetString("m_labelSerialNumber.Text");
			this.m_labelSerialNumber.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelSerialNumber.TextAlign")));
			this.m_labelSerialNumber.Visible = ((bool)(resources.GetObject("m_labelSerialNumber.Visible")));
			// 
			// m_labelVersion
			// 
			this.m_labelVersion.AccessibleDescription = ((string)(resources.GetObject("m_labelVersion.AccessibleDescription")));
			this.m_labelVersion.AccessibleName = ((string)(resources.GetObject("m_labelVersion.AccessibleName")));
			this.m_labelVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelVersion.Anchor")));
			this.m_labelVersion.AutoSize = ((bool)(resources.GetObject("m_labelVersion.AutoSize")));
			this.m_labelVersion.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelVersion.Dock")));
			this.m_labelVersion.Enabled = ((bool)(resources.GetObject("m_labelVersion.Enabled")));
			this.m_labelVersion.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelVersion.Font = ((System.Drawing.Font)(resources.GetObject("m_labelVersion.Font")));
			this.m_labelVersion.Image = ((System.Drawing.Image)(resources.GetObject("m_labelVersion.Image")));
			this.m_labelVersion.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelVersion.ImageAlign")));
			this.m_labelVersion.ImageIndex = ((int)(resources.GetObject("m_labelVersion.ImageIndex")));
			this.m_labelVersion.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelVersion.ImeMode")));
			this.m_labelVersion.Location = ((System.Drawing.Point)(resources.GetObject("m_labelVersion.Location")));
			this.m_labelVersion.Name = "m_labelVersion";
			this.m_labelVersion.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelVersion.RightToLeft")));
			this.m_labelVersion.Size = ((System.Drawing.Size)(resources.GetObject("m_labelVersion.Size")));
			this.m_labelVersion.TabIndex = ((int)(resources.GetObject("m_labelVersion.TabIndex")));
			this.m_labelVersion.Text = resources.GetString("m_labelVersion.Text");
			this.m_labelVersion.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelVersion.TextAlign")));
			this.m_labelVersion.Visible = ((bool)(resources.GetObject("m_labelVersion.Visible")));
			// 
			// m_labelStatus
			// 
			this.m_labelStatus.AccessibleDescription = ((string)(resources.GetObject("m_labelStatus.AccessibleDescription")));
			this.m_labelStatus.AccessibleName = ((string)(resources.GetObject("m_labelStatus.AccessibleName")));
			this.m_labelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelStatus.Anchor")));
			this.m_labelStatus.AutoSize = ((bool)(resources.GetObject("m_labelStatus.AutoSize")));
			this.m_labelStatus.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelStatus.Dock")));
			this.m_labelStatus.Enabled = ((bool)(resources.GetObject("m_labelStatus.Enabled")));
			this.m_labelStatus.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelStatus.Font = ((System.Drawing.Font)(resources.GetObject("m_labelStatus.Font")));
			this.m_labelStatus.Image = ((System.Drawing.Image)(resources.GetObject("m_labelStatus.Image")));
			this.m_labelStatus.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelStatus.ImageAlign")));
			this.m_labelStatus.ImageIndex = ((int)(resources.GetObject("m_labelStatus.ImageIndex")));
			this.m_labelStatus.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelStatus.ImeMode")));
			this.m_labelStatus.Location = ((System.Drawing.Point)(resources.GetObject("m_labelStatus.Location")));
			this.m_labelStatus.Name = "m_labelStatus";
			this.m_labelStatus.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelStatus.RightToLeft")));
			this.m_labelStatus.Size = ((System.Drawing.Size)(resources.GetObject("m_labelStatus.Size")));
			this.m_labelStatus.TabIndex = ((int)(resources.GetObject("m_labelStatus.TabIndex")));
			this.m_labelStatus.Text = resources.GetString("m_labelStatus.Text");
			this.m_labelStatus.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelStatus.TextAlign")));
			this.m_labelStatus.Visible = ((bool)(resources.GetObject("m_labelStatus.Visible")));
			// 
			// AgentPropertyPage
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_groupProperties});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.DockPadding.Top = 5;
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "AgentPropertyPage";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.m_groupProperties.ResumeLayout(false);
			this.m_panelProperties.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion designer block

		#region public interface
		/// <summary>
		/// The setter is the only place the labels are refreshed; reading this property just
		/// returns the stored object and queries nothing.
		/// </summary>
		public PQV2IAUTOLib.ProtectorAuto Host
		{
			set
			{
				m_Protector = value;

				// Display the current Properties
				ShowProperties();
			}
			get
			{
				return m_Protector;
			}
		}

		#endregion public interface

		#region private interface
		private void ShowProperties()
		{
			try
			{
				this.SuspendLayout();

				// Set up the initial group text
				m_labelStatus.Text = StringTable.Format(Str.LABEL_AGENTPROPERTY_STATUS, "");
				m_labelVersion.Text = StringTable.Format(Str.LABEL_AGENTPROPERTY_VERSION, "");
				m_labelSerialNumber.Text = StringTable.Format(Str.LABEL_AGENTPROPERTY_SERIALNUMBER, "");

				// Labels are filled in order, so a failure partway keeps the earlier ones. If
				// get_License throws, the version stays shown, the serial number stays blank and
				// the status label holds the exception message.
				if (m_Protector != null)
				{
					// Current Operation
					m_labelStatus.Text = StringTable.Format(Str.LABEL_AGENTPROPERTY_STATUS,
						((PQV2IOBJLib.IAgentStatus)((PQV2IOBJLib.AgentStatus)m_Protector.Status)).Operation);

					// Current Version
					PQV2IOBJLib.AgentInfo agentInfo = (PQV2IOBJLib.AgentInfo)m_Protector.About;
					m_labelVersion.Text = StringTable.Format(Str.LABEL_AGENTPROPERTY_VERSION, agentInfo.ProductVersion);

					// Serial Number
					PQV2IOBJLib.AgentLicense agentLicense = (PQV2IOBJLib.AgentLicense)m_Protector.get_License(null);
					m_labelSerialNumber.Text = StringTable.Format(Str.LABEL_AGENTPROPERTY_SERIALNUMBER, agentLicense.SerialNumber);
				}
			}
			catch (Exception e)
			{
				// display the exception msg
				m_labelStatus.Text = StringTable.Format(Str.LABEL_AGENTPROPERTY_STATUS, e.Message);
			}
			finally
			{
				// Runs even after an exception, so the control's layout is not left suspended.
				this.ResumeLayout(false);
			}
		}
		#endregion private interface
	}
}
