/*
 * Dialog that asks for a user name, password and optional domain, and closes with DialogResult.OK
 * or Cancel from its two buttons, which also answer Enter and Esc. Layout comes from resources,
 * and the constructor then replaces the visible texts with StringTable strings.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace V2iProtectorView
{
	public class NetworkCredentialsForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label m_labelUser;
		private System.Windows.Forms.Label m_labelPassword;
		private System.Windows.Forms.Button m_btnOk;
		private System.Windows.Forms.Button m_btnCancel;
		private System.Windows.Forms.TextBox m_tbUser;
		private System.Windows.Forms.TextBox m_tbPassword;
		private System.Windows.Forms.Label m_labelInstructions;
		private System.Windows.Forms.TextBox m_tbDomain;
		private System.Windows.Forms.Label m_labelDomain;

		private System.ComponentModel.Container components = null;

		public NetworkCredentialsForm()
		{
			// Must run first, because it creates the controls that the next lines relabel and sets
			// resource texts that those lines overwrite.
			InitializeComponent();

			Text = StringTable.GetString(Str.LABEL_NETWORK_CREDENTIALS_TITLE);
			m_labelInstructions.Text = StringTable.GetString(Str.LABEL_NETWORK_INSTRUCTIONS);
			m_btnOk.Text = StringTable.GetString(Str.BUTTON_OK);
			m_btnCancel.Text = StringTable.GetString(Str.BUTTON_CANCEL);
			m_labelUser.Text = StringTable.GetString(Str.LABEL_NETWORK_USER);
			m_labelPassword.Text = StringTable.GetString(Str.LABEL_NETWORK_PASSWORD);
			m_labelDomain.Text = StringTable.GetString(Str.LABEL_DOMAIN);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NetworkCredentialsForm));
			this.m_labelInstructions = new System.Windows.Forms.Label();
			this.m_labelUser = new System.Windows.Forms.Label();
			this.m_labelPassword = new System.Windows.Forms.Label();
			this.m_tbUser = new System.Windows.Forms.TextBox();
			this.m_tbPassword = new System.Windows.Forms.TextBox();
			this.m_btnOk = new System.Windows.Forms.Button();
			this.m_btnCancel = new System.Windows.Forms.Button();
			this.m_tbDomain = new System.Windows.Forms.TextBox();
			this.m_labelDomain = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_labelInstructions
			// 
			this.m_labelInstructions.AccessibleDescription = ((string)(resources.GetObject("m_labelInstructions.AccessibleDescription")));
			this.m_labelInstructions.AccessibleName = ((string)(resources.GetObject("m_labelInstructions.AccessibleName")));
			this.m_labelInstructions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelInstructions.Anchor")));
			this.m_labelInstructions.AutoSize = ((bool)(resources.GetObject("m_labelInstructions.AutoSize")));
			this.m_labelInstructions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelInstructions.Dock")));
			this.m_labelInstructions.Enabled = ((bool)(resources.GetObject("m_labelInstructions.Enabled")));
			this.m_labelInstructions.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelInstructions.Font = ((System.Drawing.Font)(resources.GetObject("m_labelInstructions.Font")));
			this.m_labelInstructions.Image = ((System.Drawing.Image)(resources.GetObject("m_labelInstructions.Image")));
			this.m_labelInstructions.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelInstructions.ImageAlign")));
			this.m_labelInstructions.ImageIndex = ((int)(resources.GetObject("m_labelInstructions.ImageIndex")));
			this.m_labelInstructions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelInstructions.ImeMode")));
			this.m_labelInstructions.Location = ((System.Drawing.Point)(resources.GetObject("m_labelInstructions.Location")));
			this.m_labelInstructions.Name = "m_labelInstructions";
			this.m_labelInstructions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelInstructions.RightToLeft")));
			this.m_labelInstructions.Size = ((System.Drawing.Size)(resources.GetObject("m_labelInstructions.Size")));
			this.m_labelInstructions.TabIndex = ((int)(resources.GetObject("m_labelInstructions.TabIndex")));
			this.m_labelInstructions.Text = resources.GetString("m_labelInstructions.Text");
			this.m_labelInstructions.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelInstructions.TextAlign")));
			this.m_labelInstructions.Visible = ((bool)(resources.GetObject("m_labelInstructions.Visible")));
			// 
			// m_labelUser
			// 
			this.m_labelUser.AccessibleDescription = ((string)(resources.GetObject("m_labelUser.AccessibleDescription")));
			this.m_labelUser.AccessibleName = ((string)(resources.GetObject("m_labelUser.AccessibleName")));
			this.m_labelUser.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelUser.Anchor")));
			this.m_labelUser.AutoSize = ((bool)(resources.GetObject("m_labelUser.AutoSize")));
			this.m_labelUser.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelUser.Dock")));
			this.m_labelUser.Enabled = ((bool)(resources.GetObject("m_labelUser.Enabled")));
			this.m_labelUser.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelUser.Font = ((System.Drawing.Font)(resources.GetObject("m_labelUser.Font")));
			this.m_labelUser.Image = ((System.Drawing.Image)(resources.GetObject("m_labelUser.Image")));
			this.m_labelUser.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelUser.ImageAlign")));
			this.m_labelUser.ImageIndex = ((int)(resources.GetObject("m_labelUser.ImageIndex")));
			this.m_labelUser.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelUser.ImeMode")));
			this.m_labelUser.Location = ((System.Drawing.Point)(resources.GetObject("m_labelUser.Location")));
			this.m_labelUser.Name = "m_labelUser";
			this.m_labelUser.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelUser.RightToLeft")));
			this.m_labelUser.Size = ((System.Drawing.Size)(resources.GetObject("m_labelUser.Size")));
			this.m_labelUser.TabIndex = ((int)(resources.GetObject("m_labelUser.TabIndex")));
			this.m_labelUser.Text = resources.GetString("m_labelUser.Text");
			this.m_labelUser.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelUser.TextAlign")));
			this.m_labelUser.Visible = ((bool)(resources.GetObject("m_labelUser.Visible")));
			// 
			// m_labelPassword
			// 
			this.m_labelPassword.AccessibleDescription = ((string)(resources.GetObject("m_labelPassword.AccessibleDescription")));
			this.m_labelPassword.AccessibleName = ((string)(resources.GetObject("m_labelPassword.AccessibleName")));
			this.m_labelPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelPassword.Anchor")));
			this.m_labelPassword.AutoSize = ((bool)(resources.GetObject("m_labelPassword.AutoSize")));
			this.m_labelPassword.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelPassword.Dock")));
			this.m_labelPassword.Enabled = ((bool)(resources.GetObject("m_labelPassword.Enabled")));
			this.m_labelPassword.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelPassword.Font = ((System.Drawing.Font)(resources.GetObject("m_labelPassword.Font")));
			this.m_labelPassword.Image = ((System.Drawing.Image)(resources.GetObject("m_labelPassword.Image")));
			this.m_labelPassword.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelPassword.ImageAlign")));
			this.m_labelPassword.ImageIndex = ((int)(resources.GetObject("m_labelPassword.ImageIndex")));
			this.m_labelPassword.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelPassword.ImeMode")));
			this.m_labelPassword.Location = ((System.Drawing.Point)(resources.GetObject("m_labelPassword.Location")));
			this.m_labelPassword.Name = "m_labelPassword";
			this.m_labelPassword.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelPassword.RightToLeft")));
			this.m_labelPassword.Size = ((System.Drawing.Size)(resources.GetObject("m_labelPassword.Size")));
			this.m_labelPassword.TabIndex = ((int)(resources.GetObject("m_labelPassword.TabIndex")));
			this.m_labelPassword.Text = resources.GetString("m_labelPassword.Text");
			this.m_labelPassword.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelPassword.TextAlign")));
			this.m_labelPassword.Visible = ((bool)(resources.GetObject("m_labelPassword.Visible")));
			// 
			// m_tbUser
			// 
			this.m_tbUser.AccessibleDescription = ((string)(resources.GetObject("m_tbUser.AccessibleDescription")));
			this.m_tbUser.AccessibleName = ((string)(resources.GetObject("m_tbUser.AccessibleName")));
			this.m_tbUser.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_tbUser.Anchor")));
			this.m_tbUser.AutoSize = ((bool)(resources.GetObject("m_tbUser.AutoSize")));
			this.m_tbUser.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_tbUser.BackgroundImage")));
			this.m_tbUser.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_tbUser.Dock")));
			this.m_tbUser.Enabled = ((bool)(resources.GetObject("m_tbUser.Enabled")));
			this.m_tbUser.Font = ((System.Drawing.Font)(resources.GetObject("m_tbUser.Font")));
			this.m_tbUser.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_tbUser.ImeMode")));
			this.m_tbUser.Location = ((System.Drawing.Point)(resources.GetObject("m_tbUser.Location")));
			this.m_tbUser.MaxLength = ((int)(resources.GetObject("m_tbUser.MaxLength")));
			this.m_tbUser.Multiline = ((bool)(resources.GetObject("m_tbUser.Multiline")));
			this.m_tbUser.Name = "m_tbUser";
			this.m_tbUser.PasswordChar = ((char)(resources.GetObject("m_tbUser.PasswordChar")));
			this.m_tbUser.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_tbUser.RightToLeft")));
			this.m_tbUser.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_tbUser.ScrollBars")));
			this.m_tbUser.Size = ((System.Drawing.Size)(resources.GetObject("m_tbUser.Size")));
			this.m_tbUser.TabIndex = ((int)(resources.GetObject("m_tbUser.TabIndex")));
			this.m_tbUser.Text = resources.GetString("m_tbUser.Text");
			this.m_tbUser.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_tbUser.TextAlign")));
			this.m_tbUser.Visible = ((bool)(resources.GetObject("m_tbUser.Visible")));
			this.m_tbUser.WordWrap = ((bool)(resources.GetObject("m_tbUser.WordWrap")));
			// 
			// m_tbPassword
			// 
			this.m_tbPassword.AccessibleDescription = ((string)(resources.GetObject("m_tbPassword.AccessibleDescription")));
			this.m_tbPassword.AccessibleName = ((string)(resources.GetObject("m_tbPassword.AccessibleName")));
			this.m_tbPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_tbPassword.Anchor")));
			this.m_tbPassword.AutoSize = ((bool)(resources.GetObject("m_tbPassword.AutoSize")));
			this.m_tbPassword.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_tbPassword.BackgroundImage")));
			this.m_tbPassword.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_tbPassword.Dock")));
			this.m_tbPassword.Enabled = ((bool)(resources.GetObject("m_tbPassword.Enabled")));
			this.m_tbPassword.Font = ((System.Drawing.Font)(resources.GetObject("m_tbPassword.Font")));
			this.m_tbPassword.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_tbPassword.ImeMode")));
			this.m_tbPassword.Location = ((System.Drawing.Point)(resources.GetObject("m_tbPassword.Location")));
			this.m_tbPassword.MaxLength = ((int)(resources.GetObject("m_tbPassword.MaxLength")));
			this.m_tbPassword.Multiline = ((bool)(resources.GetObject("m_tbPassword.Multiline")));
			this.m_tbPassword.Name = "m_tbPassword";
			this.m_tbPassword.PasswordChar = ((char)(resources.GetObject("m_tbPassword.PasswordChar")));
			this.m_tbPassword.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_tbPassword.RightToLeft")));
			this.m_tbPassword.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_tbPassword.ScrollBars")));
			this.m_tbPassword.Size = ((System.Drawing.Size)(resources.GetObject("m_tbPassword.Size")));
			this.m_tbPassword.TabIndex = ((int)(resources.GetObject("m_tbPassword.TabIndex")));
			this.m_tbPassword.Text = resources.GetString("m_tbPassword.Text");
			this.m_tbPassword.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_tbPassword.TextAlign")));
			this.m_tbPassword.Visible = ((bool)(resources.GetObject("m_tbPassword.Visible")));
			this.m_tbPassword.WordWrap = ((bool)(resources.GetObject("m_tbPassword.WordWrap")));
			// 
			// m_btnOk
			// 
			this.m_btnOk.AccessibleDescription = ((string)(resources.GetObject("m_btnOk.AccessibleDescription")));
			this.m_btnOk.AccessibleName = ((string)(resources.GetObject("m_btnOk.AccessibleName")));
			this.m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnOk.Anchor")));
			this.m_btnOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnOk.BackgroundImage")));
			this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnOk.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnOk.Dock")));
			this.m_btnOk.Enabled = ((bool)(resources.GetObject("m_btnOk.Enabled")));
			this.m_btnOk.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_btnOk.FlatStyle")));
			this.m_btnOk.Font = ((System.Drawing.Font)(resources.GetObject("m_btnOk.Font")));
			this.m_btnOk.Image = ((System.Drawing.Image)(resources.GetObject("m_btnOk.Image")));
			this.m_btnOk.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnOk.ImageAlign")));
			this.m_btnOk.ImageIndex = ((int)(resources.GetObject("m_btnOk.ImageIndex")));
			this.m_btnOk.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnOk.ImeMode")));
			this.m_btnOk.Location = ((System.Drawing.Point)(resources.GetObject("m_btnOk.Location")));
			this.m_btnOk.Name = "m_btnOk";
			this.m_btnOk.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnOk.RightToLeft")));
			this.m_btnOk.Size = ((System.Drawing.Size)(resources.GetObject("m_btnOk.Size")));
			this.m_btnOk.TabIndex = ((int)(resources.GetObject("m_btnOk.TabIndex")));
			this.m_btnOk.Text = resources.GetString("m_btnOk.Text");
			this.m_btnOk.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnOk.TextAlign")));
			this.m_btnOk.Visible = ((bool)(resources.GetObject("m_btnOk.Visible")));
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.AccessibleDescription = ((string)(resources.GetObject("m_btnCancel.AccessibleDescription")));
			this.m_btnCancel.AccessibleName = ((string)(resources.GetObject("m_btnCancel.AccessibleName")));
			this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnCancel.Anchor")));
			this.m_btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnCancel.BackgroundImage")));
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnCancel.Dock")));
			this.m_btnCancel.Enabled = ((bool)(resources.GetObject("m_btnCancel.Enabled")));
			this.m_btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_btnCancel.FlatStyle")));
			this.m_btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("m_btnCancel.Font")));
			this.m_btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("m_btnCancel.Image")));
			this.m_btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnCancel.ImageAlign")));
			this.m_btnCancel.ImageIndex = ((int)(resources.GetObject("m_btnCancel.ImageIndex")));
			this.m_btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnCancel.ImeMode")));
			this.m_btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("m_btnCancel.Location")));
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnCancel.RightToLeft")));
			this.m_btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("m_btnCancel.Size")));
			this.m_btnCancel.TabIndex = ((int)(resources.GetObject("m_btnCancel.TabIndex")));
			this.m_btnCancel.Text = resources.GetString("m_btnCancel.Text");
			this.m_btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnCancel.TextAlign")));
			this.m_btnCancel.Visible = ((bool)(resources.GetObject("m_btnCancel.Visible")));
			// 
			// m_tbDomain
			// 
			this.m_tbDomain.AccessibleDescription = ((string)(resources.GetObject("m_tbDomain.AccessibleDescription")));
			this.m_tbDomain.AccessibleName = ((string)(resources.GetObject("m_tbDomain.AccessibleName")));
			this.m_tbDomain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_tbDomain.Anchor")));
			this.m_tbDomain.AutoSize = ((bool)(resources.GetObject("m_tbDomain.AutoSize")));
			this.m_tbDomain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_tbDomain.BackgroundImage")));
			this.m_tbDomain.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_tbDomain.Dock")));
			this.m_tbDomain.Enabled = ((bool)(resources.GetObject("m_tbDomain.Enabled")));
			this.m_tbDomain.Font = ((System.Drawing.Font)(resources.GetObject("m_tbDomain.Font")));
			this.m_tbDomain.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_tbDomain.ImeMode")));
			this.m_tbDomain.Location = ((System.Drawing.Point)(resources.GetObject("m_tbDomain.Location")));
			this.m_tbDomain.MaxLength = ((int)(resources.GetObject("m_tbDomain.MaxLength")));
			this.m_tbDomain.Multiline = ((bool)(resources.GetObject("m_tbDomain.Multiline")));
			this.m_tbDomain.Name = "m_tbDomain";
			this.m_tbDomain.PasswordChar = ((char)(resources.GetObject("m_tbDomain.PasswordChar")));
			this.m_tbDomain.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_tbDomain.RightToLeft")));
			this.m_tbDomain.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_tbDomain.ScrollBars")));
			this.m_tbDomain.Size = ((System.Drawing.Size)(resources.GetObject("m_tbDomain.Size")));
			this.m_tbDomain.TabIndex = ((int)(resources.GetObject("m_tbDomain.TabIndex")));
			this.m_tbDomain.Text = resources.GetString("m_tbDomain.Text");
			this.m_tbDomain.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_tbDomain.TextAlign")));
			this.m_tbDomain.Visible = ((bool)(resources.GetObject("m_tbDomain.Visible")));
			this.m_tbDomain.WordWrap = ((bool)(resources.GetObject("m_tbDomain.WordWrap")));
			// 
			// m_labelDomain
			// 
			this.m_labelDomain.AccessibleDescription = ((string)(resources.GetObject("m_labelDomain.AccessibleDescription")));
			this.m_labelDomain.AccessibleName = ((string)(resources.GetObject("m_labelDomain.AccessibleName")));
			this.m_labelDomain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelDomain.Anchor")));
			this.m_labelDomain.AutoSize = ((bool)(resources.GetObject("m_labelDomain.AutoSize")));
			this.m_labelDomain.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelDomain.Dock")));
			this.m_labelDomain.Enabled = ((bool)(resources.GetObject("m_labelDomain.Enabled")));
			this.m_labelDomain.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelDomain.Font = ((System.Drawing.Font)(resources.GetObject("m_labelDomain.Font")));
			this.m_labelDomain.Image = ((System.Drawing.Image)(resources.GetObject("m_labelDomain.Image")));
			this.m_labelDomain.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelDomain.ImageAlign")));
			this.m_labelDomain.ImageIndex = ((int)(resources.GetObject("m_labelDomain.ImageIndex")));
			this.m_labelDomain.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelDomain.ImeMode")));
			this.m_labelDomain.Location = ((System.Drawing.Point)(resources.GetObject("m_labelDomain.Location")));
			this.m_labelDomain.Name = "m_labelDomain";
			this.m_labelDomain.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelDomain.RightToLeft")));
			this.m_labelDomain.Size = ((System.Drawing.Size)(resources.GetObject("m_labelDomain.Size")));
			this.m_labelDomain.TabIndex = ((int)(resources.GetObject("m_labelDomain.TabIndex")));
			this.m_labelDomain.Text = resources.GetString("m_labelDomain.Text");
			this.m_labelDomain.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelDomain.TextAlign")));
			this.m_labelDomain.Visible = ((bool)(resources.GetObject("m_labelDomain.Visible")));
			// 
			// NetworkCredentialsForm
			// 
			this.AcceptButton = this.m_btnOk;
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.m_btnCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_tbDomain,
																		  this.m_labelDomain,
																		  this.m_btnCancel,
																		  this.m_btnOk,
																		  this.m_tbPassword,
																		  this.m_tbUser,
																		  this.m_labelPassword,
																		  this.m_labelUser,
																		  this.m_labelInstructions});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "NetworkCredentialsForm";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.ResumeLayout(false);
		}
		#endregion

		public string UserName {
			get {
				// A backslash is added only when a domain is given: "CORP" and "jdoe" give
				// "CORP\jdoe", while an empty domain gives "jdoe".
				string userName = m_tbDomain.Text;
				if (m_tbDomain.Text.Length != 0)
					userName += '\\';
				userName += m_tbUser.Text;
				return userName;
			}

			// Fills only the user box and leaves the domain box as it is, so the getter can return
			// a domain-prefixed value after a set.
			set {
				m_tbUser.Text = value;
			}
		}	

		public string Password {
			get {
				return m_tbPassword.Text;
			}

			set {
				m_tbPassword.Text = value;
			}
		}	
	}
}
