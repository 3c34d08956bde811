/*
 * Collects a user name, password and domain in a fixed-size dialog with OK and Cancel buttons. The
 * layout comes from the form's resources, and the constructor then replaces the visible texts with
 * StringTable strings. Callers can fill the three fields beforehand and read them back through the
 * properties. OK returns DialogResult.OK and is enabled only while all three fields hold text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace V2iProtectorView
{
	public class DeployCredentials : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox m_txtUserName;
		private System.Windows.Forms.Label m_lblUserName;
		private System.Windows.Forms.TextBox m_txtPassword;
		private System.Windows.Forms.Label m_lblPassword;
		private System.Windows.Forms.Label m_txtDescription;
		private System.Windows.Forms.Button m_btnOK;
		private System.Windows.Forms.Button m_btnCancel;
		private System.Windows.Forms.TextBox m_txtDomain;
		private System.Windows.Forms.Label m_lblDomain;
		private System.ComponentModel.Container components = null;

		public DeployCredentials()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // This must follow InitializeComponent, because the controls do not exist until it
            // runs and it would otherwise overwrite these texts with the resource texts.
            this.Text = StringTable.GetString(Str.TITLE_DEPLOY_AGENT);
            m_txtDescription.Text = StringTable.GetString(Str.LABEL_CREDENTIALS_DLG);
            m_lblPassword.Text = StringTable.GetString(Str.LABEL_PASSWORD);
            m_lblUserName.Text = StringTable.GetString(Str.LABEL_USER_NAME);
            m_btnOK.Text = StringTable.GetString(Str.BUTTON_OK);
            m_btnCancel.Text = StringTable.GetString(Str.BUTTON_CANCEL);
            m_lblDomain.Text = StringTable.GetString(Str.LABEL_DOMAIN);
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

        /// <summary>
        /// Setting any of these raises TextChanged, so the OK button's state is recalculated
        /// whenever a caller prefills a field.
        /// </summary>
        public string UserName
        { get { return m_txtUserName.Text; } set { m_txtUserName.Text = value; } }
        public string Password
        { get { return m_txtPassword.Text; } set { m_txtPassword.Text = value; } }

        public string Domain
        { get { return m_txtDomain.Text; } set { m_txtDomain.Text = value; } }
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DeployCredentials));
			this.m_txtUserName = new System.Windows.Forms.TextBox();
			this.m_lblUserName = new System.Windows.Forms.Label();
			this.m_txtPassword = new System.Windows.Forms.TextBox();
			this.m_lblPassword = new System.Windows.Forms.Label();
			this.m_txtDescription = new System.Windows.Forms.Label();
			this.m_btnOK = new System.Windows.Forms.Button();
			this.m_btnCancel = new System.Windows.Forms.Button();
			this.m_txtDomain = new System.Windows.Forms.TextBox();
			this.m_lblDomain = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_txtUserName
			// 
			this.m_txtUserName.AccessibleDescription = ((string)(resources.GetObject("m_txtUserName.AccessibleDescription")));
			this.m_txtUserName.AccessibleName = ((string)(resources.GetObject("m_txtUserName.AccessibleName")));
			this.m_txtUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_txtUserName.Anchor")));
			this.m_txtUserName.AutoSize = ((bool)(resources.GetObject("m_txtUserName.AutoSize")));
			this.m_txtUserName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_txtUserName.BackgroundImage")));
			this.m_txtUserName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_txtUserName.Dock")));
			this.m_txtUserName.Enabled = ((bool)(resources.GetObject("m_txtUserName.Enabled")));
			this.m_txtUserName.Font = ((System.Drawing.Font)(resources.GetObject("m_txtUserName.Font")));
			this.m_txtUserName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_txtUserName.ImeMode")));
			this.m_txtUserName.Location = ((System.Drawing.Point)(resources.GetObject("m_txtUserName.Location")));
			this.m_txtUserName.MaxLength = ((int)(resources.GetObject("m_txtUserName.MaxLength")));
			this.m_txtUserName.Multiline = ((bool)(resources.GetObject("m_txtUserName.Multiline")));
			this.m_txtUserName.Name = "m_txtUserName";
			this.m_txtUserName.PasswordChar = ((char)(resources.GetObject("m_txtUserName.PasswordChar")));
			this.m_txtUserName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_txtUserName.RightToLeft")));
			this.m_txtUserName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_txtUserName.ScrollBars")));
			this.m_txtUserName.Size = ((System.Drawing.Size)(resources.GetObject("m_txtUserName.Size")));
			this.m_txtUserName.TabIndex = ((int)(resources.GetObject("m_txtUserName.TabIndex")));
			this.m_txtUserName.Text = resources.GetString("m_txtUserName.Text");
			this.m_txtUserName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_txtUserName.TextAlign")));
			this.m_txtUserName.Visible = ((bool)(resources.GetObject("m_txtUserName.Visible")));
			this.m_txtUserName.WordWrap = ((bool)(resources.GetObject("m_txtUserName.WordWrap")));
			this.m_txtUserName.TextChanged += new System.EventHandler(this.OnTextChanged);
			// 
			// m_lblUserName
			// 
			this.m_lblUserName.AccessibleDescription = ((string)(resources.GetObject("m_lblUserName.AccessibleDescription")));
			this.m_lblUserName.AccessibleName = ((string)(resources.GetObject("m_lblUserName.AccessibleName")));
			this.m_lblUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblUserName.Anchor")));
			this.m_lblUserName.AutoSize = ((bool)(resources.GetObject("m_lblUserName.AutoSize")));
			this.m_lblUserName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblUserName.Dock")));
			this.m_lblUserName.Enabled = ((bool)(resources.GetObject("m_lblUserName.Enabled")));
			this.m_lblUserName.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_lblUserName.Font = ((System.Drawing.Font)(resources.GetObject("m_lblUserName.Font")));
			this.m_lblUserName.Image = ((System.Drawing.Image)(resources.GetObject("m_lblUserName.Image")));
			this.m_lblUserName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblUserName.ImageAlign")));
			this.m_lblUserName.ImageIndex = ((int)(resources.GetObject("m_lblUserName.ImageIndex")));
			this.m_lblUserName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblUserName.ImeMode")));
			this.m_lblUserName.Location = ((System.Drawing.Point)(resources.GetObject("m_lblUserName.Location")));
			this.m_lblUserName.Name = "m_lblUserName";
			this.m_lblUserName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblUserName.RightToLeft")));
			this.m_lblUserName.Size = ((System.Drawing.Size)(resources.GetObject("m_lblUserName.Size")));
			this.m_lblUserName.TabIndex = ((int)(resources.GetObject("m_lblUserName.TabIndex")));
			this.m_lblUserName.Text = resources.GetString("m_lblUserName.Text");
			this.m_lblUserName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblUserName.TextAlign")));
			this.m_lblUserName.Visible = ((bool)(resources.GetObject("m_lblUserName.Visible")));
			// 
			// m_txtPassword
			// 
			this.m_txtPassword.AccessibleDescription = ((string)(resources.GetObject("m_txtPassword.AccessibleDescription")));
			this.m_txtPassword.AccessibleName = ((string)(resources.GetObject("m_txtPassword.AccessibleName")));
			this.m_txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_txtPassword.Anchor")));
			this.m_txtPassword.AutoSize = ((bool)(resources.GetObject("m_txtPassword.AutoSize")));
			this.m_txtPassword.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_txtPassword.BackgroundImage")));
			this.m_txtPassword.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_txtPassword.Dock")));
			this.m_txtPassword.Enabled = ((bool)(resources.GetObject("m_txtPassword.Enabled")));
			this.m_txtPassword.Font = ((System.Drawing.Font)(resources.GetObject("m_txtPassword.Font")));
			this.m_txtPassword.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_txtPassword.ImeMode")));
			this.m_txtPassword.Location = ((System.Drawing.Point)(resources.GetObject("m_txtPassword.Location")));
			this.m_txtPassword.MaxLength = ((int)(resources.GetObject("m_txtPassword.MaxLength")));
			this.m_txtPassword.Multiline = ((bool)(resources.GetObject("m_txtPassword.Multiline")));
			this.m_txtPassword.Name = "m_txtPassword";
			this.m_txtPassword.PasswordChar = ((char)(resources.GetObject("m_txtPassword.PasswordChar")));
			this.m_txtPassword.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_txtPassword.RightToLeft")));
			this.m_txtPassword.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_txtPassword.ScrollBars")));
			this.m_txtPassword.Size = ((System.Drawing.Size)(resources.GetObject("m_txtPassword.Size")));
			this.m_txtPassword.TabIndex = ((int)(resources.GetObject("m_txtPassword.TabIndex")));
			this.m_txtPassword.Text = resources.GetString("m_txtPassword.Text");
			this.m_txtPassword.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_txtPassword.TextAlign")));
			this.m_txtPassword.Visible = ((bool)(resources.GetObject("m_txtPassword.Visible")));
			this.m_txtPassword.WordWrap = ((bool)(resources.GetObject("m_txtPassword.WordWrap")));
			this.m_txtPassword.TextChanged += new System.EventHandler(this.OnTextChanged);
			// 
			// m_lblPassword
			// 
			this.m_lblPassword.AccessibleDescription = ((string)(resources.GetObject("m_lblPassword.AccessibleDescription")));
			this.m_lblPassword.AccessibleName = ((string)(resources.GetObject("m_lblPassword.AccessibleName")));
			this.m_lblPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblPassword.Anchor")));
			this.m_lblPassword.AutoSize = ((bool)(resources.GetObject("m_lblPassword.AutoSize")));
			this.m_lblPassword.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblPassword.Dock")));
			this.m_lblPassword.Enabled = ((bool)(resources.GetObject("m_lblPassword.Enabled")));
			this.m_lblPassword.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_lblPassword.Font = ((System.Drawing.Font)(resources.GetObject("m_lblPassword.Font")));
			this.m_lblPassword.Image = ((System.Drawing.Image)(resources.GetObject("m_lblPassword.Image")));
			this.m_lblPassword.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblPassword.ImageAlign")));
			this.m_lblPassword.ImageIndex = ((int)(resources.GetObject("m_lblPassword.ImageIndex")));
			this.m_lblPassword.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblPassword.ImeMode")));
			this.m_lblPassword.Location = ((System.Drawing.Point)(resources.GetObject("m_lblPassword.Location")));
			this.m_lblPassword.Name = "m_lblPassword";
			this.m_lblPassword.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblPassword.RightToLeft")));
			this.m_lblPassword.Size = ((System.Drawing.Size)(resources.GetObject("m_lblPassword.Size")));
			this.m_lblPassword.TabIndex = ((int)(resources.GetObject("m_lblPassword.TabIndex")));
			this.m_lblPassword.Text = resources.GetString("m_lblPassword.Text");
			this.m_lblPassword.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblPassword.TextAlign")));
			this.m_lblPassword.Visible = ((bool)(resources.GetObject("m_lblPassword.Visible")));
			// 
			// m_txtDescription
			// 
			this.m_txtDescription.AccessibleDescription = ((string)(resources.GetObject("m_txtDescription.AccessibleDescription")));
			this.m_txtDescription.AccessibleName = ((string)(resources.GetObject("m_txtDescription.AccessibleName")));
			this.m_txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_txtDescription.Anchor")));
			this.m_txtDescription.AutoSize = ((bool)(resources.GetObject("m_txtDescription.AutoSize")));
			this.m_txtDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_txtDescription.Dock")));
			this.m_txtDescription.Enabled = ((bool)(resources.GetObject("m_txtDescription.Enabled")));
			this.m_txtDescription.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_txtDescription.Font = ((System.Drawing.Font)(resources.GetObject("m_txtDescription.Font")));
			this.m_txtDescription.Image = ((System.Drawing.Image)(resources.GetObject("m_txtDescription.Image")));
			this.m_txtDescription.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_txtDescription.ImageAlign")));
			this.m_txtDescription.ImageIndex = ((int)(resources.GetObject("m_txtDescription.ImageIndex")));
			this.m_txtDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_txtDescription.ImeMode")));
			this.m_txtDescription.Location = ((System.Drawing.Point)(resources.GetObject("m_txtDescription.Location")));
			this.m_txtDescription.Name = "m_txtDescription";
			this.m_txtDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_txtDescription.RightToLeft")));
			this.m_txtDescription.Size = ((System.Drawing.Size)(resources.GetObject("m_txtDescription.Size")));
			this.m_txtDescription.TabIndex = ((int)(resources.GetObject("m_txtDescription.TabIndex")));
			this.m_txtDescription.Text = resources.GetString("m_txtDescription.Text");
			this.m_txtDescription.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_txtDescription.TextAlign")));
			this.m_txtDescription.Visible = ((bool)(resources.GetObject("m_txtDescription.Visible")));
			// 
			// m_btnOK
			// 
			this.m_btnOK.AccessibleDescription = ((string)(resources.GetObject("m_btnOK.AccessibleDescription")));
			this.m_btnOK.AccessibleName = ((string)(resources.GetObject("m_btnOK.AccessibleName")));
			this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnOK.Anchor")));
			this.m_btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnOK.BackgroundImage")));
			this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnOK.Dock")));
			this.m_btnOK.Enabled = ((bool)(resources.GetObject("m_btnOK.Enabled")));
			this.m_btnOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_btnOK.FlatStyle")));
			this.m_btnOK.Font = ((System.Drawing.Font)(resources.GetObject("m_btnOK.Font")));
			this.m_btnOK.Image = ((System.Drawing.Image)(resources.GetObject("m_btnOK.Image")));
			this.m_btnOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnOK.ImageAlign")));
			this.m_btnOK.ImageIndex = ((int)(resources.GetObject("m_btnOK.ImageIndex")));
			this.m_btnOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnOK.ImeMode")));
			this.m_btnOK.Location = ((System.Drawing.Point)(resources.GetObject("m_btnOK.Location")));
			this.m_btnOK.Name = "m_btnOK";
			this.m_btnOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnOK.RightToLeft")));
			this.m_btnOK.Size = ((System.Drawing.Size)(resources.GetObject("m_btnOK.Size")));
			this.m_btnOK.TabIndex = ((int)(resources.GetObject("m_btnOK.TabIndex")));
			this.m_btnOK.Text = resources.GetString("m_btnOK.Text");
			this.m_btnOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnOK.TextAlign")));
			this.m_btnOK.Visible = ((bool)(resources.GetObject("m_btnOK.Visible")));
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
			this.m_btnCancel.Click += new System.EventHandler(this.OnCancelClick);
			// 
			// m_txtDomain
			// 
			this.m_txtDomain.AccessibleDescription = ((string)(resources.GetObject("m_txtDomain.AccessibleDescription")));
			this.m_txtDomain.AccessibleName = ((string)(resources.GetObject("m_txtDomain.AccessibleName")));
			this.m_txtDomain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_txtDomain.Anchor")));
			this.m_txtDomain.AutoSize = ((bool)(resources.GetObject("m_txtDomain.AutoSize")));
			this.m_txtDomain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_txtDomain.BackgroundImage")));
			this.m_txtDomain.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_txtDomain.Dock")));
			this.m_txtDomain.Enabled = ((bool)(resources.GetObject("m_txtDomain.Enabled")));
			this.m_txtDomain.Font = ((System.Drawing.Font)(resources.GetObject("m_txtDomain.Font")));
			this.m_txtDomain.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_txtDomain.ImeMode")));
			this.m_txtDomain.Location = ((System.Drawing.Point)(resources.GetObject("m_txtDomain.Location")));
			this.m_txtDomain.MaxLength = ((int)(resources.GetObject("m_txtDomain.MaxLength")));
			this.m_txtDomain.Multiline = ((bool)(resources.GetObject("m_txtDomain.Multiline")));
			this.m_txtDomain.Name = "m_txtDomain";
			this.m_txtDomain.PasswordChar = ((char)(resources.GetObject("m_txtDomain.PasswordChar")));
			this.m_txtDomain.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_txtDomain.RightToLeft")));
			this.m_txtDomain.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_txtDomain.ScrollBars")));
			this.m_txtDomain.Size = ((System.Drawing.Size)(resources.GetObject("m_txtDomain.Size")));
			this.m_txtDomain.TabIndex = ((int)(resources.GetObject("m_txtDomain.TabIndex")));
			this.m_txtDomain.Text = resources.GetString("m_txtDomain.Text");
			this.m_txtDomain.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_txtDomain.TextAlign")));
			this.m_txtDomain.Visible = ((bool)(resources.GetObject("m_txtDomain.Visible")));
			this.m_txtDomain.WordWrap = ((bool)(resources.GetObject("m_txtDomain.WordWrap")));
			this.m_txtDomain.TextChanged += new System.EventHandler(this.OnTextChanged);
			// 
			// m_lblDomain
			// 
			this.m_lblDomain.AccessibleDescription = ((string)(resources.GetObject("m_lblDomain.AccessibleDescription")));
			this.m_lblDomain.AccessibleName = ((string)(resources.GetObject("m_lblDomain.AccessibleName")));
			this.m_lblDomain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblDomain.Anchor")));
			this.m_lblDomain.AutoSize = ((bool)(resources.GetObject("m_lblDomain.AutoSize")));
			this.m_lblDomain.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblDomain.Dock")));
			this.m_lblDomain.Enabled = ((bool)(resources.GetObject("m_lblDomain.Enabled")));
			this.m_lblDomain.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_lblDomain.Font = ((System.Drawing.Font)(resources.GetObject("m_lblDomain.Font")));
			this.m_lblDomain.Image = ((System.Drawing.Image)(resources.GetObject("m_lblDomain.Image")));
			this.m_lblDomain.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblDomain.ImageAlign")));
			this.m_lblDomain.ImageIndex = ((int)(resources.GetObject("m_lblDomain.ImageIndex")));
			this.m_lblDomain.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblDomain.ImeMode")));
			this.m_lblDomain.Location = ((System.Drawing.Point)(resources.GetObject("m_lblDomain.Location")));
			this.m_lblDomain.Name = "m_lblDomain";
			this.m_lblDomain.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblDomain.RightToLeft")));
			this.m_lblDomain.Size = ((System.Drawing.Size)(resources.GetObject("m_lblDomain.Size")));
			this.m_lblDomain.TabIndex = ((int)(resources.GetObject("m_lblDomain.TabIndex")));
			this.m_lblDomain.Text = resources.GetString("m_lblDomain.Text");
			this.m_lblDomain.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblDomain.TextAlign")));
			this.m_lblDomain.Visible = ((bool)(resources.GetObject("m_lblDomain.Visible")));
			// 
			// DeployCredentials
			// 
			this.AcceptButton = this.m_btnOK;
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
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_txtDomain,
																		  this.m_lblDomain,
																		  this.m_btnCancel,
																		  this.m_btnOK,
																		  this.m_txtDescription,
																		  this.m_txtUserName,
																		  this.m_lblPassword,
																		  this.m_txtPassword,
																		  this.m_lblUserName});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "DeployCredentials";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.ResumeLayout(false);

		}
		#endregion

		private void OnCancelClick(object sender, System.EventArgs e)
		{
            // The button already carries DialogResult.Cancel, so closing the dialog returns
            // Cancel.
            this.Close();
		}

		private void OnTextChanged(object sender, System.EventArgs e)
		{
			// All three text boxes share this handler. For example, with a user name and password
			// but an empty domain, the check fails and OK is disabled. Until the first text
			// change, OK keeps the Enabled value loaded from resources.
			if(m_txtDomain.Text.Length > 0
				&& m_txtPassword.Text.Length > 0
				&& m_txtUserName.Text.Length > 0 )
			{
				m_btnOK.Enabled = true;
				return;
			}
			else
			{
				m_btnOK.Enabled = false;
			}
		}
	}
}
