/*
 * A Windows Forms panel that shows and edits a TsmLocation: server, node name, password with
 * confirmation, and object name. InitializeComponent builds the controls from the class's
 * resources. OnLoad fills the boxes from the inherited m_LocationTemplate and disables fields
 * according to its values. Save writes the edited values into a copy of the template, stores that
 * copy in the inherited m_Location and returns true; on a mismatch or exception it shows a message
 * and returns false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	public class RestoreJobTSMEditor : RestoreJobLocationsEditor
	{
		private System.Windows.Forms.TextBox m_tbObject;
		private System.Windows.Forms.Label m_labelObject;
		private System.Windows.Forms.Label m_labelPasswordConfirm;
		private System.Windows.Forms.TextBox m_tbPasswordConfirm;
		private System.Windows.Forms.Label m_labelPassword;
		private System.Windows.Forms.TextBox m_tbPassword;
		private System.Windows.Forms.Label m_labelNode;
		private System.Windows.Forms.TextBox m_tbNode;
		private System.Windows.Forms.Label m_labelServer;
		private System.Windows.Forms.TextBox m_tbServer;

		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public RestoreJobTSMEditor()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Every property except Name and the labels' FlatStyle comes from the resource set, so
		/// layout and text are changed there.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RestoreJobTSMEditor));
			this.m_tbObject = new System.Windows.Forms.TextBox();
			this.m_labelObject = new System.Windows.Forms.Label();
			this.m_labelPasswordConfirm = new System.Windows.Forms.Label();
			this.m_tbPasswordConfirm = new System.Windows.Forms.TextBox();
			this.m_labelPassword = new System.Windows.Forms.Label();
			this.m_tbPassword = new System.Windows.Forms.TextBox();
			this.m_labelNode = new System.Windows.Forms.Label();
			this.m_tbNode = new System.Windows.Forms.TextBox();
			this.m_labelServer = new System.Windows.Forms.Label();
			this.m_tbServer = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// m_tbObject
			// 
			this.m_tbObject.AccessibleDescription = ((string)(resources.GetObject("m_tbObject.AccessibleDescription")));
			this.m_tbObject.AccessibleName = ((string)(resources.GetObject("m_tbObject.AccessibleName")));
			this.m_tbObject.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_tbObject.Anchor")));
			this.m_tbObject.AutoSize = ((bool)(resources.GetObject("m_tbObject.AutoSize")));
			this.m_tbObject.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_tbObject.BackgroundImage")));
			this.m_tbObject.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_tbObject.Dock")));
			this.m_tbObject.Enabled = ((bool)(resources.GetObject("m_tbObject.Enabled")));
			this.m_tbObject.Font = ((System.Drawing.Font)(resources.GetObject("m_tbObject.Font")));
			this.m_tbObject.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_tbObject.ImeMode")));
			this.m_tbObject.Location = ((System.Drawing.Point)(resources.GetObject("m_tbObject.Location")));
			this.m_tbObject.MaxLength = ((int)(resources.GetObject("m_tbObject.MaxLength")));
			this.m_tbObject.Multiline = ((bool)(resources.GetObject("m_tbObject.Multiline")));
			this.m_tbObject.Name = "m_tbObject";
			this.m_tbObject.PasswordChar = ((char)(resources.GetObject("m_tbObject.PasswordChar")));
			this.m_tbObject.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_tbObject.RightToLeft")));
			this.m_tbObject.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_tbObject.ScrollBars")));
			this.m_tbObject.Size = ((System.Drawing.Size)(resources.GetObject("m_tbObject.Size")));
			this.m_tbObject.TabIndex = ((int)(resources.GetObject("m_tbObject.TabIndex")));
			this.m_tbObject.Text = resources.GetString("m_tbObject.Text");
			this.m_tbObject.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_tbObject.TextAlign")));
			this.m_tbObject.Visible = ((bool)(resources.GetObject("m_tbObject.Visible")));
			this.m_tbObject.WordWrap = ((bool)(resources.GetObject("m_tbObject.WordWrap")));
			// 
			// m_labelObject
			// 
			this.m_labelObject.AccessibleDescription = ((string)(resources.GetObject("m_labelObject.AccessibleDescription")));
			this.m_labelObject.AccessibleName = ((string)(resources.GetObject("m_labelObject.AccessibleName")));
			this.m_labelObject.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelObject.Anchor")));
			this.m_labelObject.AutoSize = ((bool)(resources.GetObject("m_labelObject.AutoSize")));
			this.m_labelObject.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelObject.Dock")));
			this.m_labelObject.Enabled = ((bool)(resources.GetObject("m_labelObject.Enabled")));
			this.m_labelObject.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelObject.Font = ((System.Drawing.Font)(resources.GetObject("m_labelObject.Font")));
			this.m_labelObject.Image = ((System.Drawing.Image)(resources.GetObject("m_labelObject.Image")));
			this.m_labelObject.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelObject.ImageAlign")));
			this.m_labelObject.ImageIndex = ((int)(resources.GetObject("m_labelObject.ImageIndex")));
			this.m_labelObject.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelObject.ImeMode")));
			this.m_labelObject.Location = ((System.Drawing.Point)(resources.GetObject("m_labelObject.Location")));
			this.m_labelObject.Name = "m_labelObject";
			this.m_labelObject.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelObject.RightToLeft")));
			this.m_labelObject.Size = ((System.Drawing.Size)(resources.GetObject("m_labelObject.Size")));
			this.m_labelObject.TabIndex = ((int)(resources.GetObject("m_labelObject.TabIndex")));
			this.m_labelObject.Text = resources.GetString("m_labelObject.Text");
			this.m_labelObject.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelObject.TextAlign")));
			this.m_labelObject.Visible = ((bool)(resources.GetObject("m_labelObject.Visible")));
			// 
			// m_labelPasswordConfirm
			// 
			this.m_labelPasswordConfirm.AccessibleDescription = ((string)(resources.GetObject("m_labelPasswordConfirm.AccessibleDescription")));
			this.m_labelPasswordConfirm.AccessibleName = ((string)(resources.GetObject("m_labelPasswordConfirm.AccessibleName")));
			this.m_labelPasswordConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelPasswordConfirm.Anchor")));
			this.m_labelPasswordConfirm.AutoSize = ((bool)(resources.GetObject("m_labelPasswordConfirm.AutoSize")));
			this.m_labelPasswordConfirm.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelPasswordConfirm.Dock")));
			this.m_labelPasswordConfirm.Enabled = ((bool)(resources.GetObject("m_labelPasswordConfirm.Enabled")));
			this.m_labelPasswordConfirm.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelPasswordConfirm.Font = ((System.Drawing.Font)(resources.GetObject("m_labelPasswordConfirm.Font")));
			this.m_labelPasswordConfirm.Image = ((System.Drawing.Image)(resources.GetObject("m_labelPasswordConfirm.Image")));
			this.m_labelPasswordConfirm.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelPasswordConfirm.ImageAlign")));
			this.m_labelPasswordConfirm.ImageIndex = ((int)(resources.GetObject("m_labelPasswordConfirm.ImageIndex")));
			this.m_labelPasswordConfirm.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelPasswordConfirm.ImeMode")));
			this.m_labelPasswordConfirm.Location = ((System.Drawing.Point)(resources.GetObject("m_labelPasswordConfirm.Location")));
			this.m_labelPasswordConfirm.Name = "m_labelPasswordConfirm";
			this.m_labelPasswordConfirm.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelPasswordConfirm.RightToLeft")));
			this.m_labelPasswordConfirm.Size = ((System.Drawing.Size)(resources.GetObject("m_labelPasswordConfirm.Size")));
			this.m_labelPasswordConfirm.TabIndex = ((int)(resources.GetObject("m_labelPasswordConfirm.TabIndex")));
			this.m_labelPasswordConfirm.Text = resources.GetString("m_labelPasswordConfirm.Text");
			this.m_labelPasswordConfirm.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelPasswordConfirm.TextAlign")));
			this.m_labelPasswordConfirm.Visible = ((bool)(resources.GetObject("m_labelPasswordConfirm.Visible")));
			// 
			// m_tbPasswordConfirm
			// 
			this.m_tbPasswordConfirm.AccessibleDescription = ((string)(resources.GetObject("m_tbPasswordConfirm.AccessibleDescription")));
			this.m_tbPasswordConfirm.AccessibleName = ((string)(resources.GetObject("m_tbPasswordConfirm.AccessibleName")));
			this.m_tbPasswordConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_tbPasswordConfirm.Anchor")));
			this.m_tbPasswordConfirm.AutoSize = ((bool)(resources.GetObject("m_tbPasswordConfirm.AutoSize")));
			this.m_tbPasswordConfirm.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_tbPasswordConfirm.BackgroundImage")));
			this.m_tbPasswordConfirm.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_tbPasswordConfirm.Dock")));
			this.m_tbPasswordConfirm.Enabled = ((bool)(resources.GetObject("m_tbPasswordConfirm.Enabled")));
			this.m_tbPasswordConfirm.Font = ((System.Drawing.Font)(resources.GetObject("m_tbPasswordConfirm.Font")));
			this.m_tbPasswordConfirm.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_tbPasswordConfirm.ImeMode")));
			this.m_tbPasswordConfirm.Location = ((System.Drawing.Point)(resources.GetObject("m_tbPasswordConfirm.Location")));
			this.m_tbPasswordConfirm.MaxLength = ((int)(resources.GetObject("m_tbPasswordConfirm.MaxLength")));
			this.m_tbPasswordConfirm.Multiline = ((bool)(resources.GetObject("m_tbPasswordConfirm.Multiline")));
			this.m_tbPasswordConfirm.Name = "m_tbPasswordConfirm";
			this.m_tbPasswordConfirm.PasswordChar = ((char)(resources.GetObject("m_tbPasswordConfirm.PasswordChar")));
			this.m_tbPasswordConfirm.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_tbPasswordConfirm.RightToLeft")));
			this.m_tbPasswordConfirm.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_tbPasswordConfirm.ScrollBars")));
			this.m_tbPasswordConfirm.Size = ((System.Drawing.Size)(resources.GetObject("m_tbPasswordConfirm.Size")));
			this.m_tbPasswordConfirm.TabIndex = ((int)(resources.GetObject("m_tbPasswordConfirm.TabIndex")));
			this.m_tbPasswordConfirm.Text = resources.GetString("m_tbPasswordConfirm.Text");
			this.m_tbPasswordConfirm.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_tbPasswordConfirm.TextAlign")));
			this.m_tbPasswordConfirm.Visible = ((bool)(resources.GetObject("m_tbPasswordConfirm.Visible")));
			this.m_tbPasswordConfirm.WordWrap = ((bool)(resources.GetObject("m_tbPasswordConfirm.WordWrap")));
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
			// RestoreJobTSMEditor
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_labelObject,
																		  this.m_labelPasswordConfirm,
																		  this.m_tbPasswordConfirm,
																		  this.m_labelPassword,
																		  this.m_tbPassword,
																		  this.m_labelNode,
																		  this.m_tbNode,
																		  this.m_labelServer,
																		  this.m_tbServer,
																		  this.m_tbObject});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "RestoreJobTSMEditor";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Wired to Load at the end of InitializeComponent, so m_LocationTemplate must be set
		/// before the panel is first shown.
		/// </summary>
		private void OnLoad(object sender, System.EventArgs e)
		{
			// fill in TSM values
			TsmLocation loc = m_LocationTemplate as TsmLocation;
			// Other location types leave the fields at their designer values.
			if(loc != null)
			{
				m_tbServer.Text = loc.Server;
				m_tbNode.Text = loc.NodeName;
				m_tbObject.Text = loc.ObjectName;

				// before enable controls
				m_tbServer.Enabled = m_tbServer.Text == null || m_tbServer.Text.Length == 0;
				// The server box was just filled from the template, so a preset server also locks
				// the node.
				m_tbNode.Enabled = (m_tbServer.Text == null || m_tbServer.Text.Length == 0) && !loc.GeneratePassword;
				// GeneratePassword disables both password boxes, and Save then skips the confirm
				// check for the same flag.
				m_tbPassword.Enabled = !loc.GeneratePassword;
				m_tbPasswordConfirm.Enabled = !loc.GeneratePassword;
			}
		}

		// Saving the Location
		public override bool Save()
		{
			try
			{
				// The copy keeps the template unchanged. A template that is not a TsmLocation
				// throws here and Save returns false.
				TsmLocation ld = (TsmLocation) m_LocationTemplate.Copy();
				ld.Server = m_tbServer.Text;
				// With a generated password, node name and password keep the template's values and
				// anything typed in those boxes is dropped.
				if (!ld.GeneratePassword)
				{
					// This is a plain string comparison, so two empty boxes match and an empty
					// password is accepted.
					if (m_tbPassword.Text != m_tbPasswordConfirm.Text)
					{
						MessageBox.Show(StringTable.GetString(Str.ERR_PASSWORD_MISMATCH), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
						m_tbPasswordConfirm.Focus();
						m_tbPasswordConfirm.SelectAll();
						return false;
					}
					ld.NodeName = m_tbNode.Text;
					ld.Password = m_tbPassword.Text;
				}
				ld.ObjectName = m_tbObject.Text;
				// Assigned last, so any failure above keeps the previous m_Location.
				m_Location = ld;
			}
			catch(Exception ex)
			{
				// Any exception lands here, and focus goes to the server box whichever field
				// caused it.
				MessageBox.Show(ex.Message, ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				m_tbServer.Focus();
				return false;
			}
			return true;
		}
	}
}
