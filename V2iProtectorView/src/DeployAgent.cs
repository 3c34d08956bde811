/*
 * Shows a modal dialog that collects administrator credentials and a reboot choice, then pushes an
 * agent package to one named machine. The constructor loads a SOAP-serialized PushTask from a
 * packages file and localizes the labels, and OnTextChanged keeps OK disabled until user name,
 * domain and password all have text. OnOKClick copies the inputs into the task, appends install
 * switches to its first package script, and shows a wait dialog whose Shown event starts the push
 * asynchronously. OnPushComplete ends that call, reports any exception and closes the wait dialog,
 * which lets OnOKClick read the push's error count and report the result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;
using System.IO;
using Push;

namespace V2iProtectorView
{
	/// <summary>
	/// This class will invoke a push file that will deploy the V2i Agent on the (remote) machine with the name
	/// specified in the constructor.
	/// </summary>
	public class DeployAgent : System.Windows.Forms.Form
	{
		/// <summary>
		/// Matches the parameterless Apply method of Push.Push, so it can be started with
		/// BeginInvoke and ended in OnPushComplete.
		/// </summary>
		public delegate void PushDelegate();
		private System.Windows.Forms.Button m_btnCancel;
		private System.Windows.Forms.CheckBox m_chkReboot;
		private System.Windows.Forms.Button m_btnOK;
		/// <summary>
		/// Deserialized in the constructor and filled from the form's inputs in OnOKClick before it
		/// is handed to Push.Push.
		/// </summary>
		private PushTask m_pushTask;
		private string m_strDestMachine;
		private System.Windows.Forms.Label m_lblInfoText;
		private System.Windows.Forms.Label m_lblCredentialsDescription;
        private GroupBox groupBox1;
        private Label m_lblPassword;
		private System.Windows.Forms.GroupBox m_gbCredentials;
        private TextBox m_txtDomain;
        private TextBox m_txtPassword;
        private Label m_lblUserName;
        private Label m_lblDomain;
        private TextBox m_txtUserName;
		private System.ComponentModel.Container components = null;
		public DeployAgent(string machine)
		{
			// The controls must exist before the constructor sets their text and state below.
			InitializeComponent();
			// The machine name is upper-cased once and then used for the destination and all
			// messages. A null name throws here.
			m_strDestMachine = machine.ToUpper();
			// For now, we deploy agent from one of the standard release packages
			string packagesPath = "..\\Packages\\V2i Agent.PushTask.xml";
			// The package sits in a Packages folder that is a sibling of the startup directory,
			// reached through "..".
			string filename = System.Windows.Forms.Application.StartupPath + "\\" + packagesPath;
			try
			{
				// FileShare.Read lets other readers open the package file at the same time.
				Stream stream = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
				SoapFormatter serializer = new SoapFormatter();
				// The cast throws if the file holds another type, and that exception also goes
				// through the catch below.
				if(stream != null) m_pushTask = (PushTask)serializer.Deserialize(stream);
				stream.Close();
			}
			catch(Exception e)
			{
				MessageBox.Show(string.Format(StringTable.GetString(Str.ERR_AGENT_OPEN_PACKAGES_FAILED), filename), "Deploy Agent");
				// The exception is rethrown so the caller never gets a dialog without a loaded
				// push task.
				throw e;
			}

            // Reboot starts checked, so OnOKClick sends RebootOnFinish true unless the user clears
            // it.
            m_chkReboot.Checked = true;
            // Created here so it exists before OnOKClick attaches its Shown handler.
            m_waitDlg = new DeployAgentPleaseWait(m_strDestMachine);
			// Localized strings replace the designer text, and the two description formats take
			// the machine name as their argument.
			m_lblCredentialsDescription.Text = string.Format(StringTable.GetString(Str.LABEL_CREDENTIALS_DESCRIPTION), m_strDestMachine);
            m_lblInfoText.Text = string.Format(StringTable.GetString(Str.LABEL_DEPLOY_AGENT_DESCRIPTION), m_strDestMachine);
            m_chkReboot.Text = StringTable.GetString(Str.CHECKBOX_LABEL_REBOOT);
            m_btnOK.Text = StringTable.GetString(Str.BUTTON_OK);
            m_btnCancel.Text = StringTable.GetString(Str.BUTTON_CANCEL);
            this.Text = StringTable.GetString(Str.TITLE_DEPLOY_AGENT);
            this.m_lblPassword.Text = StringTable.GetString(Str.LABEL_PASSWORD);
			this.m_lblUserName.Text = StringTable.GetString(Str.LABEL_USER_NAME);
            this.m_btnOK.Text = StringTable.GetString(Str.BUTTON_OK);
            this.m_btnCancel.Text = StringTable.GetString(Str.BUTTON_CANCEL);
			this.m_lblDomain.Text = StringTable.GetString(Str.LABEL_DOMAIN);
			this.m_gbCredentials.Text = StringTable.GetString(Str.GB_ADMIN_CREDENTIALS);

            m_btnOK.Enabled = false;    // Until user enters userName, domain and password
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DeployAgent));
			this.m_lblInfoText = new System.Windows.Forms.Label();
			this.m_btnOK = new System.Windows.Forms.Button();
			this.m_btnCancel = new System.Windows.Forms.Button();
			this.m_chkReboot = new System.Windows.Forms.CheckBox();
			this.m_lblCredentialsDescription = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.m_lblPassword = new System.Windows.Forms.Label();
			this.m_gbCredentials = new System.Windows.Forms.GroupBox();
			this.m_txtDomain = new System.Windows.Forms.TextBox();
			this.m_lblUserName = new System.Windows.Forms.Label();
			this.m_lblDomain = new System.Windows.Forms.Label();
			this.m_txtUserName = new System.Windows.Forms.TextBox();
			this.m_txtPassword = new System.Windows.Forms.TextBox();
			this.m_gbCredentials.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_lblInfoText
			// 
			this.m_lblInfoText.AccessibleDescription = ((string)(resources.GetObject("m_lblInfoText.AccessibleDescription")));
			this.m_lblInfoText.AccessibleName = ((string)(resources.GetObject("m_lblInfoText.AccessibleName")));
			this.m_lblInfoText.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblInfoText.Anchor")));
			this.m_lblInfoText.AutoSize = ((bool)(resources.GetObject("m_lblInfoText.AutoSize")));
			this.m_lblInfoText.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblInfoText.Dock")));
			this.m_lblInfoText.Enabled = ((bool)(resources.GetObject("m_lblInfoText.Enabled")));
			this.m_lblInfoText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_lblInfoText.Font = ((System.Drawing.Font)(resources.GetObject("m_lblInfoText.Font")));
			this.m_lblInfoText.Image = ((System.Drawing.Image)(resources.GetObject("m_lblInfoText.Image")));
			this.m_lblInfoText.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblInfoText.ImageAlign")));
			this.m_lblInfoText.ImageIndex = ((int)(resources.GetObject("m_lblInfoText.ImageIndex")));
			this.m_lblInfoText.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblInfoText.ImeMode")));
			this.m_lblInfoText.Location = ((System.Drawing.Point)(resources.GetObject("m_lblInfoText.Location")));
			this.m_lblInfoText.Name = "m_lblInfoText";
			this.m_lblInfoText.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblInfoText.RightToLeft")));
			this.m_lblInfoText.Size = ((System.Drawing.Size)(resources.GetObject("m_lblInfoText.Size")));
			this.m_lblInfoText.TabIndex = ((int)(resources.GetObject("m_lblInfoText.TabIndex")));
			this.m_lblInfoText.Text = resources.GetString("m_lblInfoText.Text");
			this.m_lblInfoText.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblInfoText.TextAlign")));
			this.m_lblInfoText.Visible = ((bool)(resources.GetObject("m_lblInfoText.Visible")));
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
			this.m_btnOK.Click += new System.EventHandler(this.OnOKClick);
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
			// m_chkReboot
			// 
			this.m_chkReboot.AccessibleDescription = ((string)(resources.GetObject("m_chkReboot.AccessibleDescription")));
			this.m_chkReboot.AccessibleName = ((string)(resources.GetObject("m_chkReboot.AccessibleName")));
			this.m_chkReboot.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_chkReboot.Anchor")));
			this.m_chkReboot.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_chkReboot.Appearance")));
			this.m_chkReboot.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_chkReboot.BackgroundImage")));
			this.m_chkReboot.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_chkReboot.CheckAlign")));
			this.m_chkReboot.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_chkReboot.Dock")));
			this.m_chkReboot.Enabled = ((bool)(resources.GetObject("m_chkReboot.Enabled")));
			this.m_chkReboot.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_chkReboot.FlatStyle")));
			this.m_chkReboot.Font = ((System.Drawing.Font)(resources.GetObject("m_chkReboot.Font")));
			this.m_chkReboot.Image = ((System.Drawing.Image)(resources.GetObject("m_chkReboot.Image")));
			this.m_chkReboot.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_chkReboot.ImageAlign")));
			this.m_chkReboot.ImageIndex = ((int)(resources.GetObject("m_chkReboot.ImageIndex")));
			this.m_chkReboot.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_chkReboot.ImeMode")));
			this.m_chkReboot.Location = ((System.Drawing.Point)(resources.GetObject("m_chkReboot.Location")));
			this.m_chkReboot.Name = "m_chkReboot";
			this.m_chkReboot.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_chkReboot.RightToLeft")));
			this.m_chkReboot.Size = ((System.Drawing.Size)(resources.GetObject("m_chkReboot.Size")));
			this.m_chkReboot.TabIndex = ((int)(resources.GetObject("m_chkReboot.TabIndex")));
			this.m_chkReboot.Text = resources.GetString("m_chkReboot.Text");
			this.m_chkReboot.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_chkReboot.TextAlign")));
			this.m_chkReboot.Visible = ((bool)(resources.GetObject("m_chkReboot.Visible")));
			// 
			// m_lblCredentialsDescription
			// 
			this.m_lblCredentialsDescription.AccessibleDescription = ((string)(resources.GetObject("m_lblCredentialsDescription.AccessibleDescription")));
			this.m_lblCredentialsDescription.AccessibleName = ((string)(resources.GetObject("m_lblCredentialsDescription.AccessibleName")));
			this.m_lblCredentialsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblCredentialsDescription.Anchor")));
			this.m_lblCredentialsDescription.AutoSize = ((bool)(resources.GetObject("m_lblCredentialsDescription.AutoSize")));
			this.m_lblCredentialsDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblCredentialsDescription.Dock")));
			this.m_lblCredentialsDescription.Enabled = ((bool)(resources.GetObject("m_lblCredentialsDescription.Enabled")));
			this.m_lblCredentialsDescription.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_lblCredentialsDescription.Font = ((System.Drawing.Font)(resources.GetObject("m_lblCredentialsDescription.Font")));
			this.m_lblCredentialsDescription.Image = ((System.Drawing.Image)(resources.GetObject("m_lblCredentialsDescription.Image")));
			this.m_lblCredentialsDescription.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblCredentialsDescription.ImageAlign")));
			this.m_lblCredentialsDescription.ImageIndex = ((int)(resources.GetObject("m_lblCredentialsDescription.ImageIndex")));
			this.m_lblCredentialsDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblCredentialsDescription.ImeMode")));
			this.m_lblCredentialsDescription.Location = ((System.Drawing.Point)(resources.GetObject("m_lblCredentialsDescription.Location")));
			this.m_lblCredentialsDescription.Name = "m_lblCredentialsDescription";
			this.m_lblCredentialsDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblCredentialsDescription.RightToLeft")));
			this.m_lblCredentialsDescription.Size = ((System.Drawing.Size)(resources.GetObject("m_lblCredentialsDescription.Size")));
			this.m_lblCredentialsDescription.TabIndex = ((int)(resources.GetObject("m_lblCredentialsDescription.TabIndex")));
			this.m_lblCredentialsDescription.Text = resources.GetString("m_lblCredentialsDescription.Text");
			this.m_lblCredentialsDescription.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblCredentialsDescription.TextAlign")));
			this.m_lblCredentialsDescription.Visible = ((bool)(resources.GetObject("m_lblCredentialsDescription.Visible")));
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = ((string)(resources.GetObject("groupBox1.AccessibleDescription")));
			this.groupBox1.AccessibleName = ((string)(resources.GetObject("groupBox1.AccessibleName")));
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// m_lblPassword
			// 
			this.m_lblPassword.AccessibleDescription = ((string)(resources.GetObject("m_lblPassword.AccessibleDescription")));
			this.m_lblPassword.AccessibleName = ((string)(resources.GetObject("m_lblPassword.AccessibleName")));
			this.m_lblPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblPassword.Anchor")));
			this.m_lblPassword.AutoSize = ((bool)(resources.GetObject("m_lblPassword.AutoSize")));
			this.m_lblPassword.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblPassword.Dock")));
			this.m_lblPassword.Enabled = ((bool)(resources.GetObject("m_lblPassword.Enabled")));
			this.m_lblPassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
			// m_gbCredentials
			// 
			this.m_gbCredentials.AccessibleDescription = ((string)(resources.GetObject("m_gbCredentials.AccessibleDescription")));
			this.m_gbCredentials.AccessibleName = ((string)(resources.GetObject("m_gbCredentials.AccessibleName")));
			this.m_gbCredentials.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_gbCredentials.Anchor")));
			this.m_gbCredentials.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_gbCredentials.BackgroundImage")));
			this.m_gbCredentials.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.m_lblPassword,
            this.m_txtDomain,
            this.m_lblUserName,
            this.m_lblDomain,
            this.m_txtUserName,
            this.m_txtPassword});
			this.m_gbCredentials.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_gbCredentials.Dock")));
			this.m_gbCredentials.Enabled = ((bool)(resources.GetObject("m_gbCredentials.Enabled")));
			this.m_gbCredentials.Font = ((System.Drawing.Font)(resources.GetObject("m_gbCredentials.Font")));
			this.m_gbCredentials.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_gbCredentials.ImeMode")));
			this.m_gbCredentials.Location = ((System.Drawing.Point)(resources.GetObject("m_gbCredentials.Location")));
			this.m_gbCredentials.Name = "m_gbCredentials";
			this.m_gbCredentials.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_gbCredentials.RightToLeft")));
			this.m_gbCredentials.Size = ((System.Drawing.Size)(resources.GetObject("m_gbCredentials.Size")));
			this.m_gbCredentials.TabIndex = ((int)(resources.GetObject("m_gbCredentials.TabIndex")));
			this.m_gbCredentials.TabStop = false;
			this.m_gbCredentials.Text = resources.GetString("m_gbCredentials.Text");
			this.m_gbCredentials.Visible = ((bool)(resources.GetObject("m_gbCredentials.Visible")));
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
			// m_lblUserName
			// 
			this.m_lblUserName.AccessibleDescription = ((string)(resources.GetObject("m_lblUserName.AccessibleDescription")));
			this.m_lblUserName.AccessibleName = ((string)(resources.GetObject("m_lblUserName.AccessibleName")));
			this.m_lblUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblUserName.Anchor")));
			this.m_lblUserName.AutoSize = ((bool)(resources.GetObject("m_lblUserName.AutoSize")));
			this.m_lblUserName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblUserName.Dock")));
			this.m_lblUserName.Enabled = ((bool)(resources.GetObject("m_lblUserName.Enabled")));
			this.m_lblUserName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
			// m_lblDomain
			// 
			this.m_lblDomain.AccessibleDescription = ((string)(resources.GetObject("m_lblDomain.AccessibleDescription")));
			this.m_lblDomain.AccessibleName = ((string)(resources.GetObject("m_lblDomain.AccessibleName")));
			this.m_lblDomain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblDomain.Anchor")));
			this.m_lblDomain.AutoSize = ((bool)(resources.GetObject("m_lblDomain.AutoSize")));
			this.m_lblDomain.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblDomain.Dock")));
			this.m_lblDomain.Enabled = ((bool)(resources.GetObject("m_lblDomain.Enabled")));
			this.m_lblDomain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
			// DeployAgent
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
            this.m_gbCredentials,
            this.groupBox1,
            this.m_lblCredentialsDescription,
            this.m_btnCancel,
            this.m_btnOK,
            this.m_lblInfoText,
            this.m_chkReboot});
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
			this.Name = "DeployAgent";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.m_gbCredentials.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Modal window shown during the push. OnPushComplete closes it from the worker thread
		/// through BeginInvoke.
		/// </summary>
		private DeployAgentPleaseWait m_waitDlg = null;

		/// <summary>
		/// The OK button carries DialogResult.OK, but the form closes only after this handler
		/// returns, so the whole push and its messages happen inside this handler.
		/// </summary>
		private void OnOKClick(object sender, System.EventArgs e)
		{
			// Base switch string. REBOOT=R and possibly [Arguments] are added before it is quoted
			// into the script.
			string installCmd = "/qn PQPUSH=Y";
			Cursor.Current = Cursors.WaitCursor;
			m_pushTask.RebootOnFinish = m_chkReboot.Checked;
			m_pushTask.UserName = m_txtUserName.Text;
			m_pushTask.Password = m_txtPassword.Text;
			m_pushTask.Domain = m_txtDomain.Text;
			m_pushTask.RebootOnFinish = m_chkReboot.Checked;
			installCmd += " REBOOT=R";
			if(m_pushTask.UserName != null && m_pushTask.Domain != null && m_pushTask.Password != null)
			{

				// We only set Arguments key if we have installed with specific installation	
				// account (The account must be an administrator account)
				installCmd += " [Arguments]";

			}

			// The whole switch string is quoted and appended to the first package script. For
			// example, it adds "/qn PQPUSH=Y REBOOT=R [Arguments]" with the quotes included.
			m_pushTask.PackageScripts[0] += "\"" + installCmd + "\"";

			try
			{
				// An empty machine name is rejected inside the try, so the user sees the failure
				// message and no push is started.
				if(m_strDestMachine.Length == 0) throw new Exception(string.Format(StringTable.GetString(Str.ERR_AGENT_INVALID_MACHINE_NAME)));

				// A one-element array makes this machine the only destination.
				m_pushTask.DestinationMachines = new string[1];
				m_pushTask.DestinationMachines[0] = m_strDestMachine;
				// The Push object stays in scope so that its ErrorCount and PushErrors can be read
				// after the wait dialog closes.
				Push.Push push = new Push.Push(m_pushTask);
				PushDelegate pushFn = new PushDelegate(push.Apply);
                // Apply runs on a thread-pool thread, started once the modal wait dialog shows so
                // that OnPushComplete always finds it open. OnPushComplete is called on that same
                // thread once Apply returns, while the wait dialog keeps the UI responsive.
                m_waitDlg.Shown += delegate { pushFn.BeginInvoke(new AsyncCallback(this.OnPushComplete), null); };
				// Blocks here while still pumping messages, until OnPushComplete closes the
				// dialog.
				m_waitDlg.ShowDialog();
				// ErrorCount and PushErrors are read only after ShowDialog returns, which happens
				// once the push has completed.
				if(push.ErrorCount == 0)
				{
					if(m_chkReboot.Checked) MessageBox.Show(string.Format(StringTable.GetString(Str.AGENT_SUCCESSFULLY_DEPLOYED_REBOOTING), m_strDestMachine), "Deploy Agent");
					else MessageBox.Show(string.Format(StringTable.GetString(Str.AGENT_SUCCESSFULLY_DEPLOYED_TO), m_strDestMachine), "Deploy Agent"); 
				}
				else
				{
					// PushErrors goes on a new line under the localized failure message that names
					// the machine.
					MessageBox.Show(string.Format(StringTable.GetString(Str.ERR_AGENT_DEPLOY_FAILED), m_strDestMachine) + System.Environment.NewLine + push.PushErrors, "Deploy Agent");
				}
		
			}
			catch(Exception ex)
			{
				// Covers the empty-name exception and any failure while building or starting the
				// push. Exceptions raised inside Apply are reported in OnPushComplete instead.
				MessageBox.Show(string.Format(StringTable.GetString(Str.ERR_AGENT_DEPLOY_FAILED_EXCEPTION), ex.Message), "Deploy Agent");
			}
			finally
			{
				// Restores the cursor on every path out of the handler.
				Cursor.Current = Cursors.Default;
			}
				
		}
        
        /// <summary>
        /// Completion callback for BeginInvoke. It runs on the worker thread, not the UI thread.
        /// </summary>
        private void OnPushComplete(IAsyncResult ar)
        {
            try
            {
                //This is called when the PushTask is deployed
                PushDelegate caller = ((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate as PushDelegate;

                // A delegate of another type gives null, and the method returns without calling
                // EndInvoke. The finally block still closes the wait dialog.
                if (caller == null)
                    return;

                // EndInvoke completes the asynchronous call and rethrows any exception raised
                // inside Apply, which the catch below then reports.
                caller.EndInvoke(ar);
            }
            catch (Exception ex)
            {
                // This message box is shown from the worker thread while the wait dialog is still
                // open, since the close happens in the finally block afterwards.
                MessageBox.Show(string.Format(StringTable.GetString(Str.ERR_AGENT_DEPLOY_FAILED_EXCEPTION), ex.Message), "Deploy Agent");
            }
            finally
            {
                // Closing the wait dialog is what makes ShowDialog in OnOKClick return, so it
                // happens once Apply has finished, whether or not it failed, and on the dialog's
                // own thread.
                m_waitDlg.BeginInvoke(new MethodInvoker(m_waitDlg.Close));
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Shared TextChanged handler for all three credential boxes, so OK tracks whichever box
        /// changes.
        /// </summary>
        private void OnTextChanged(object sender, System.EventArgs e)
        {
            // All three fields must be non-empty. Whitespace counts as text.
            if (m_txtDomain.Text.Length > 0 && m_txtPassword.Text.Length > 0 && m_txtUserName.Text.Length > 0)
                m_btnOK.Enabled = true;
            else
                m_btnOK.Enabled = false;
        }
   }
}
