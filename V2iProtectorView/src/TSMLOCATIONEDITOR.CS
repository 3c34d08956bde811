using System;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	public class TSMLocationEditor : LocationEditor {
		public override event System.EventHandler PropertiesChanged;

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label m_labelNode;
		private System.Windows.Forms.TextBox m_tbNode;
		private System.Windows.Forms.Label m_labelServer;
		private System.Windows.Forms.TextBox m_tbServer;

		public TSMLocationEditor() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TSMLocationEditor));
			this.m_labelNode = new System.Windows.Forms.Label();
			this.m_tbNode = new System.Windows.Forms.TextBox();
			this.m_labelServer = new System.Windows.Forms.Label();
			this.m_tbServer = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// m_labelNode
			// 
			this.m_labelNode.AccessibleDescription = ((string)(resources.GetObject("m_labelNode.AccessibleDescription")));
			this.m_labelNode.AccessibleName = ((string)(resources.GetObject("m_labelNode.AccessibleName")));
			this.m_labelNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelNode.Anchor")));
			this.m_labelNode.AutoSize = ((bool)(resources.GetObject("m_labelNode.AutoSize")));
			this.m_labelNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelNode.Dock")));
			this.m_labelNode.Enabled = ((bool)(resources.GetObject("m_labelNode.Enabled")));
			this.m_labelNode.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelNode.Font = ((System.Drawing.Font)(resources.GetObject("m_labelNode.Font")));
			this.m_labelNode.Image = ((System.Drawing.Image)(resources.GetObject("m_labelNode.Image")));
			this.m_labelNode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelNode.ImageAlign")));
			this.m_labelNode.ImageIndex = ((int)(resources.GetObject("m_labelNode.ImageIndex")));
			this.m_labelNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelNode.ImeMode")));
			this.m_labelNode.Location = ((System.Drawing.Point)(resources.GetObject("m_labelNode.Location")));
			this.m_labelNode.Name = "m_labelNode";
			this.m_labelNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelNode.RightToLeft")));
			this.m_labelNode.Size = ((System.Drawing.Size)(resources.GetObject("m_labelNode.Size")));
			this.m_labelNode.TabIndex = ((int)(resources.GetObject("m_labelNode.TabIndex")));
			this.m_labelNode.Text = resources.GetString("m_labelNode.Text");
			this.m_labelNode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelNode.TextAlign")));
			this.m_labelNode.Visible = ((bool)(resources.GetObject("m_labelNode.Visible")));
			// 
			// m_tbNode
			// 
			this.m_tbNode.AccessibleDescription = ((string)(resources.GetObject("m_tbNode.AccessibleDescription")));
			this.m_tbNode.AccessibleName = ((string)(resources.GetObject("m_tbNode.AccessibleName")));
			this.m_tbNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_tbNode.Anchor")));
			this.m_tbNode.AutoSize = ((bool)(resources.GetObject("m_tbNode.AutoSize")));
			this.m_tbNode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_tbNode.BackgroundImage")));
			this.m_tbNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_tbNode.Dock")));
			this.m_tbNode.Enabled = ((bool)(resources.GetObject("m_tbNode.Enabled")));
			this.m_tbNode.Font = ((System.Drawing.Font)(resources.GetObject("m_tbNode.Font")));
			this.m_tbNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_tbNode.ImeMode")));
			this.m_tbNode.Location = ((System.Drawing.Point)(resources.GetObject("m_tbNode.Location")));
			this.m_tbNode.MaxLength = ((int)(resources.GetObject("m_tbNode.MaxLength")));
			this.m_tbNode.Multiline = ((bool)(resources.GetObject("m_tbNode.Multiline")));
			this.m_tbNode.Name = "m_tbNode";
			this.m_tbNode.PasswordChar = ((char)(resources.GetObject("m_tbNode.PasswordChar")));
			this.m_tbNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_tbNode.RightToLeft")));
			this.m_tbNode.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_tbNode.ScrollBars")));
			this.m_tbNode.Size = ((System.Drawing.Size)(resources.GetObject("m_tbNode.Size")));
			this.m_tbNode.TabIndex = ((int)(resources.GetObject("m_tbNode.TabIndex")));
			this.m_tbNode.Text = resources.GetString("m_tbNode.Text");
			this.m_tbNode.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_tbNode.TextAlign")));
			this.m_tbNode.Visible = ((bool)(resources.GetObject("m_tbNode.Visible")));
			this.m_tbNode.WordWrap = ((bool)(resources.GetObject("m_tbNode.WordWrap")));
			// 
			// m_labelServer
			// 
			this.m_labelServer.AccessibleDescription = ((string)(resources.GetObject("m_labelServer.AccessibleDescription")));
			this.m_labelServer.AccessibleName = ((string)(resources.GetObject("m_labelServer.AccessibleName")));
			this.m_labelServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelServer.Anchor")));
			this.m_labelServer.AutoSize = ((bool)(resources.GetObject("m_labelServer.AutoSize")));
			this.m_labelServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelServer.Dock")));
			this.m_labelServer.Enabled = ((bool)(resources.GetObject("m_labelServer.Enabled")));
			this.m_labelServer.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelServer.Font = ((System.Drawing.Font)(resources.GetObject("m_labelServer.Font")));
			this.m_labelServer.Image = ((System.Drawing.Image)(resources.GetObject("m_labelServer.Image")));
			this.m_labelServer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelServer.ImageAlign")));
			this.m_labelServer.ImageIndex = ((int)(resources.GetObject("m_labelServer.ImageIndex")));
			this.m_labelServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelServer.ImeMode")));
			this.m_labelServer.Location = ((System.Drawing.Point)(resources.GetObject("m_labelServer.Location")));
			this.m_labelServer.Name = "m_labelServer";
			this.m_labelServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelServer.RightToLeft")));
			this.m_labelServer.Size = ((System.Drawing.Size)(resources.GetObject("m_labelServer.Size")));
			this.m_labelServer.TabIndex = ((int)(resources.GetObject("m_labelServer.TabIndex")));
			this.m_labelServer.Text = resources.GetString("m_labelServer.Text");
			this.m_labelServer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelServer.TextAlign")));
			this.m_labelServer.Visible = ((bool)(resources.GetObject("m_labelServer.Visible")));
			// 
			// m_tbServer
			// 
			this.m_tbServer.AccessibleDescription = ((string)(resources.GetObject("m_tbServer.AccessibleDescription")));
			this.m_tbServer.AccessibleName = ((string)(resources.GetObject("m_tbServer.AccessibleName")));
			this.m_tbServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_tbServer.Anchor")));
			this.m_tbServer.AutoSize = ((bool)(resources.GetObject("m_tbServer.AutoSize")));
			this.m_tbServer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_tbServer.BackgroundImage")));
			this.m_tbServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_tbServer.Dock")));
			this.m_tbServer.Enabled = ((bool)(resources.GetObject("m_tbServer.Enabled")));
			this.m_tbServer.Font = ((System.Drawing.Font)(resources.GetObject("m_tbServer.Font")));
			this.m_tbServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_tbServer.ImeMode")));
			this.m_tbServer.Location = ((System.Drawing.Point)(resources.GetObject("m_tbServer.Location")));
			this.m_tbServer.MaxLength = ((int)(resources.GetObject("m_tbServer.MaxLength")));
			this.m_tbServer.Multiline = ((bool)(resources.GetObject("m_tbServer.Multiline")));
			this.m_tbServer.Name = "m_tbServer";
			this.m_tbServer.PasswordChar = ((char)(resources.GetObject("m_tbServer.PasswordChar")));
			this.m_tbServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_tbServer.RightToLeft")));
			this.m_tbServer.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_tbServer.ScrollBars")));
			this.m_tbServer.Size = ((System.Drawing.Size)(resources.GetObject("m_tbServer.Size")));
			this.m_tbServer.TabIndex = ((int)(resources.GetObject("m_tbServer.TabIndex")));
			this.m_tbServer.Text = resources.GetString("m_tbServer.Text");
			this.m_tbServer.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_tbServer.TextAlign")));
			this.m_tbServer.Visible = ((bool)(resources.GetObject("m_tbServer.Visible")));
			this.m_tbServer.WordWrap = ((bool)(resources.GetObject("m_tbServer.WordWrap")));
			// 
			// TSMLocationEditor
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_labelNode,
																		  this.m_tbNode,
																		  this.m_labelServer,
																		  this.m_tbServer});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "TSMLocationEditor";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);

		}
		#endregion

		private void OnLoad(object sender, System.EventArgs e) {
			if(m_Location is TsmLocation) {
				TsmLocation location = (TsmLocation)m_Location;
				this.m_tbServer.Text = location.Server;
				this.m_tbNode.Text = location.NodeName;
				this.m_tbServer.Enabled = m_tbServer.Text == null
					|| m_tbServer.Text.Length == 0;
				this.m_tbNode.Enabled = (m_tbServer.Text == null
					|| m_tbServer.Text.Length == 0)
					&& !location.GeneratePassword;
			}

			this.m_tbServer.TextChanged += new System.EventHandler( this.OnChanged );
			this.m_tbNode.TextChanged += new System.EventHandler( this.OnChanged );

		}

		private void OnChanged(object source, System.EventArgs e) {
			this.PropertiesChanged( this, System.EventArgs.Empty );
		}

		public override bool Save() {
			try {
				TsmLocation location = m_Location as TsmLocation;
				location.Server = this.m_tbServer.Text;
				location.NodeName = this.m_tbNode.Text;
			}
			catch (Exception exp) {
				System.Windows.Forms.MessageBox.Show(exp.Message,
					this.ParentForm.Text,
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
				m_tbServer.Focus();
				return false;
			}
			return true;
		}
	}
}
