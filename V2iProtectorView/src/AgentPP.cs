/*
 * Reads an agent's default image location and e-mail notification settings through ProtectorAuto,
 * lets the user edit them, and writes them back. On Load, ShowProperties fills a combo box with
 * one LocationEditor per offered location, all docked into one panel, and reads four notification
 * properties. Only after that are the change handlers attached, so IsDirty reflects user edits.
 * Apply runs its steps in order: the selected editor's Save, e-mail validation, the location
 * write, the notification writes, then a test notification. A failing step shows a message and
 * returns false before any later step runs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using PQV2IAUTOLib;
using PQV2IOBJLib;
using PQSCHEDULERLib;

using V2iConsoleControls;


namespace V2iProtectorView {
	/// <summary>
	/// Options dialog for one agent host: default image location on one tab, e-mail notification
	/// settings on the other. Apply validates, saves and then sends a test alert.
	/// </summary>
	public class AgentPP : PropertyDialog {
		private System.Windows.Forms.TabControl m_Tabs;
		private System.Windows.Forms.TabPage m_tabDefaults;
		private System.Windows.Forms.TabPage m_tabNotifications;
		private System.Windows.Forms.Label m_labelLocation;
		private System.Windows.Forms.CheckBox m_cbNotifyEmail;
		private System.Windows.Forms.TextBox m_tbEmailAddress;
		private System.Windows.Forms.TextBox m_tbFromAddress;
		private System.Windows.Forms.Label m_labelFromAddress;
		private System.Windows.Forms.TextBox m_tbEmailServer;
		private System.Windows.Forms.Label m_labelEmailServer;
		private System.Windows.Forms.Label m_labelNotifyNote;
		private System.Windows.Forms.ComboBox m_cbLocationType;
		private System.Windows.Forms.Panel m_panelLocationEditor;

		/// <summary>
		/// Automation object for the connected agent. Every read and write in this dialog goes
		/// through it, so it must be set before Load fires.
		/// </summary>
		private ProtectorAuto	m_Protector = null;
		/// <summary>
		/// Used only to build the window title in ShowProperties.
		/// </summary>
		private string				m_sHost = "";
        /// <summary>
        /// Identifies the e-mail notification handler and is passed as the first argument to every
        /// Get/SetNotificationProperty call.
        /// </summary>
        private const string CLSID_NOTIFY_HANDLER_EMAIL = "{69EB42D1-2701-437A-BFA4-EDA0042E2F0F}";
		/// <summary>
		/// Property ids used with the handler id. This one holds the enabled flag, which is read as
		/// an int and written as a uint.
		/// </summary>
		private const int DISPID_NOTIFY_HANDLER_TYPE = 258;
		private const int DISPID_NOTIFY_PROPERTY_EMAIL_ADDRESS = 512;
		private const int DISPID_NOTIFY_PROPERTY_EMAIL_SERVER = 513;
		private const int DISPID_NOTIFY_PROPERTY_EMAIL_FROM = 515;

		// Required designer variable.
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Captions are set after InitializeComponent so they replace the resource text. No agent
		/// call happens here; the agent is first read in OnLoad, and the title set here is replaced
		/// there.
		/// </summary>
		public AgentPP(string host, ProtectorAuto protector) {
			// Required for Windows Form Designer support
			InitializeComponent();
			
			// Initialize UI references
			Text = StringTable.GetString( Str.LABEL_AGENTPP_TITLE );
			m_tabDefaults.Text = StringTable.GetString( Str.TAB_AGENTPP_DEFAULTS );
			m_tabNotifications.Text = StringTable.GetString( Str.TAB_AGENTPP_NOTIFICATIONS );
			m_labelLocation.Text = StringTable.GetString( Str.LABEL_AGENTPP_LOCATION );
			m_cbNotifyEmail.Text = StringTable.GetString( Str.CB_AGENTPP_NOTIFYEMAIL );
			m_labelFromAddress.Text = StringTable.GetString( Str.LABEL_AGENTPP_FROMADDRESS );
			m_labelEmailServer.Text = StringTable.GetString( Str.LABEL_AGENTPP_EMAILSERVER );
			m_labelNotifyNote.Text = StringTable.GetString( Str.LABEL_AGENTPP_NOTIFYNOTE );

			m_Protector = protector;
			m_sHost = host;
		}

		/// <summary>
		/// Disposes the designer container, then lets the base form release the controls.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Besides layout, this wires SelectedIndexChanged to OnLocationTypeChanged, CheckedChanged
		/// to OnNotifyEmailCheckChanged and Load to OnLoad. These handlers are live while
		/// ShowProperties fills the controls.
		/// </summary>
		private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AgentPP));
            this.m_tabDefaults = new System.Windows.Forms.TabPage();
            this.m_panelLocationEditor = new System.Windows.Forms.Panel();
            this.m_cbLocationType = new System.Windows.Forms.ComboBox();
            this.m_labelLocation = new System.Windows.Forms.Label();
            this.m_tabNotifications = new System.Windows.Forms.TabPage();
            this.m_labelNotifyNote = new System.Windows.Forms.Label();
            this.m_tbEmailServer = new System.Windows.Forms.TextBox();
            this.m_labelEmailServer = new System.Windows.Forms.Label();
            this.m_tbFromAddress = new System.Windows.Forms.TextBox();
            this.m_labelFromAddress = new System.Windows.Forms.Label();
            this.m_tbEmailAddress = new System.Windows.Forms.TextBox();
            this.m_cbNotifyEmail = new System.Windows.Forms.CheckBox();
            this.m_Tabs = new System.Windows.Forms.TabControl();
            this.m_tabDefaults.SuspendLayout();
            this.m_tabNotifications.SuspendLayout();
            this.m_Tabs.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tabDefaults
            // 
            this.m_tabDefaults.AccessibleDescription = ((string)(resources.GetObject("m_tabDefaults.AccessibleDescription")));
            this.m_tabDefaults.AccessibleName = ((string)(resources.GetObject("m_tabDefaults.AccessibleName")));
            this.m_tabDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_tabDefaults.Anchor")));
            this.m_tabDefaults.AutoScroll = ((bool)(resources.GetObject("m_tabDefaults.AutoScroll")));
            this.m_tabDefaults.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_tabDefaults.AutoScrollMargin")));
            this.m_tabDefaults.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_tabDefaults.AutoScrollMinSize")));
            this.m_tabDefaults.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_tabDefaults.BackgroundImage")));
            this.m_tabDefaults.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                         this.m_panelLocationEditor,
                                                                                         this.m_cbLocationType,
                                                                                         this.m_labelLocation});
            this.m_tabDefaults.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_tabDefaults.Dock")));
            this.m_tabDefaults.Enabled = ((bool)(resources.GetObject("m_tabDefaults.Enabled")));
            this.m_errorProvider.SetError(this.m_tabDefaults, resources.GetString("m_tabDefaults.Error"));
            this.m_tabDefaults.Font = ((System.Drawing.Font)(resources.GetObject("m_tabDefaults.Font")));
            this.m_errorProvider.SetIconAlignment(this.m_tabDefaults, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_tabDefaults.IconAlignment"))));
            this.m_errorProvider.SetIconPadding(this.m_tabDefaults, ((int)(resources.GetObject("m_tabDefaults.IconPadding"))));
            this.m_tabDefaults.ImageIndex = ((int)(resources.GetObject("m_tabDefaults.ImageIndex")));
            this.m_tabDefaults.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_tabDefaults.ImeMode")));
            this.m_tabDefaults.Location = ((System.Drawing.Point)(resources.GetObject("m_tabDefaults.Location")));
            this.m_tabDefaults.Name = "m_tabDefaults";
            this.m_tabDefaults.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_tabDefaults.RightToLeft")));
            this.m_tabDefaults.Size = ((System.Drawing.Size)(resources.GetObject("m_tabDefaults.Size")));
            this.m_tabDefaults.TabIndex = ((int)(resources.GetObject("m_tabDefaults.TabIndex")));
            this.m_tabDefaults.Text = resources.GetString("m_tabDefaults.Text");
            this.m_tabDefaults.ToolTipText = resources.GetString("m_tabDefaults.ToolTipText");
            this.m_tabDefaults.Visible = ((bool)(resources.GetObject("m_tabDefaults.Visible")));
            // 
            // m_panelLocationEditor
            // 
            this.m_panelLocationEditor.AccessibleDescription = ((string)(resources.GetObject("m_panelLocationEditor.AccessibleDescription")));
            this.m_panelLocationEditor.AccessibleName = ((string)(resources.GetObject("m_panelLocationEditor.AccessibleName")));
            this.m_panelLocationEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_panelLocationEditor.Anchor")));
            this.m_panelLocationEditor.AutoScroll = ((bool)(resources.GetObject("m_panelLocationEditor.AutoScroll")));
            this.m_panelLocationEditor.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_panelLocationEditor.AutoScrollMargin")));
            this.m_panelLocationEditor.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_panelLocationEditor.AutoScrollMinSize")));
            this.m_panelLocationEditor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_panelLocationEditor.BackgroundImage")));
            this.m_panelLocationEditor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_panelLocationEditor.Dock")));
            this.m_panelLocationEditor.Enabled = ((bool)(resources.GetObject("m_panelLocationEditor.Enabled")));
            this.m_errorProvider.SetError(this.m_panelLocationEditor, resources.GetString("m_panelLocationEditor.Error"));
            this.m_panelLocationEditor.Font = ((System.Drawing.Font)(resources.GetObject("m_panelLocationEditor.Font")));
            this.m_errorProvider.SetIconAlignment(this.m_panelLocationEditor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_panelLocationEditor.IconAlignment"))));
            this.m_errorProvider.SetIconPadding(this.m_panelLocationEditor, ((int)(resources.GetObject("m_panelLocationEditor.IconPadding"))));
            this.m_panelLocationEditor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_panelLocationEditor.ImeMode")));
            this.m_panelLocationEditor.Location = ((System.Drawing.Point)(resources.GetObject("m_panelLocationEditor.Location")));
            this.m_panelLocationEditor.Name = "m_panelLocationEditor";
            this.m_panelLocationEditor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_panelLocationEditor.RightToLeft")));
            this.m_panelLocationEditor.Size = ((System.Drawing.Size)(resources.GetObject("m_panelLocationEditor.Size")));
            this.m_panelLocationEditor.TabIndex = ((int)(resources.GetObject("m_panelLocationEditor.TabIndex")));
            this.m_panelLocationEditor.Text = resources.GetString("m_panelLocationEditor.Text");
            this.m_panelLocationEditor.Visible = ((bool)(resources.GetObject("m_panelLocationEditor.Visible")));
            // 
            // m_cbLocationType
            // 
            this.m_cbLocationType.AccessibleDescription = ((string)(resources.GetObject("m_cbLocationType.AccessibleDescription")));
            this.m_cbLocationType.AccessibleName = ((string)(resources.GetObject("m_cbLocationType.AccessibleName")));
            this.m_cbLocationType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbLocationType.Anchor")));
            this.m_cbLocationType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbLocationType.BackgroundImage")));
            this.m_cbLocationType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbLocationType.Dock")));
            this.m_cbLocationType.DropDownStyle = ((System.Windows.Forms.ComboBoxStyle)(resources.GetObject("m_cbLocationType.DropDownStyle")));
            this.m_cbLocationType.Enabled = ((bool)(resources.GetObject("m_cbLocationType.Enabled")));
            this.m_errorProvider.SetError(this.m_cbLocationType, resources.GetString("m_cbLocationType.Error"));
            this.m_cbLocationType.Font = ((System.Drawing.Font)(resources.GetObject("m_cbLocationType.Font")));
            this.m_errorProvider.SetIconAlignment(this.m_cbLocationType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_cbLocationType.IconAlignment"))));
            this.m_errorProvider.SetIconPadding(this.m_cbLocationType, ((int)(resources.GetObject("m_cbLocationType.IconPadding"))));
            this.m_cbLocationType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbLocationType.ImeMode")));
            this.m_cbLocationType.IntegralHeight = ((bool)(resources.GetObject("m_cbLocationType.IntegralHeight")));
            this.m_cbLocationType.ItemHeight = ((int)(resources.GetObject("m_cbLocationType.ItemHeight")));
            this.m_cbLocationType.Location = ((System.Drawing.Point)(resources.GetObject("m_cbLocationType.Location")));
            this.m_cbLocationType.MaxDropDownItems = ((int)(resources.GetObject("m_cbLocationType.MaxDropDownItems")));
            this.m_cbLocationType.MaxLength = ((int)(resources.GetObject("m_cbLocationType.MaxLength")));
            this.m_cbLocationType.Name = "m_cbLocationType";
            this.m_cbLocationType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbLocationType.RightToLeft")));
            this.m_cbLocationType.Size = ((System.Drawing.Size)(resources.GetObject("m_cbLocationType.Size")));
            this.m_cbLocationType.TabIndex = ((int)(resources.GetObject("m_cbLocationType.TabIndex")));
            this.m_cbLocationType.Text = resources.GetString("m_cbLocationType.Text");
            this.m_cbLocationType.Visible = ((bool)(resources.GetObject("m_cbLocationType.Visible")));
            this.m_cbLocationType.SelectedIndexChanged += new System.EventHandler(this.OnLocationTypeChanged);
            // 
            // m_labelLocation
            // 
            this.m_labelLocation.AccessibleDescription = ((string)(resources.GetObject("m_labelLocation.AccessibleDescription")));
            this.m_labelLocation.AccessibleName = ((string)(resources.GetObject("m_labelLocation.AccessibleName")));
            this.m_labelLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelLocation.Anchor")));
            this.m_labelLocation.AutoSize = ((bool)(resources.GetObject("m_labelLocation.AutoSize")));
            this.m_labelLocation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelLocation.Dock")));
            this.m_labelLocation.Enabled = ((bool)(resources.GetObject("m_labelLocation.Enabled")));
            this.m_errorProvider.SetError(this.m_labelLocation, resources.GetString("m_labelLocation.Error"));
            this.m_labelLocation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_labelLocation.Font = ((System.Drawing.Font)(resources.GetObject("m_labelLocation.Font")));
            this.m_errorProvider.SetIconAlignment(this.m_labelLocation, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_labelLocation.IconAlignment"))));
            this.m_errorProvider.SetIconPadding(this.m_labelLocation, ((int)(resources.GetObject("m_labelLocation.IconPadding"))));
            this.m_labelLocation.Image = ((System.Drawing.Image)(resources.GetObject("m_labelLocation.Image")));
            this.m_labelLocation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelLocation.ImageAlign")));
            this.m_labelLocation.ImageIndex = ((int)(resources.GetObject("m_labelLocation.ImageIndex")));
            this.m_labelLocation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelLocation.ImeMode")));
            this.m_labelLocation.Location = ((System.Drawing.Point)(resources.GetObject("m_labelLocation.Location")));
            this.m_labelLocation.Name = "m_labelLocation";
            this.m_labelLocation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelLocation.RightToLeft")));
            this.m_labelLocation.Size = ((System.Drawing.Size)(resources.GetObject("m_labelLocation.Size")));
            this.m_labelLocation.TabIndex = ((int)(resources.GetObject("m_labelLocation.TabIndex")));
            this.m_labelLocation.Text = resources.GetString("m_labelLocation.Text");
            this.m_labelLocation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelLocation.TextAlign")));
            this.m_labelLocation.Visible = ((bool)(resources.GetObject("m_labelLocation.Visible")));
            // 
            // m_tabNotifications
            // 
            this.m_tabNotifications.AccessibleDescription = ((string)(resources.GetObject("m_tabNotifications.AccessibleDescription")));
            this.m_tabNotifications.AccessibleName = ((string)(resources.GetObject("m_tabNotifications.AccessibleName")));
            this.m_tabNotifications.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_tabNotifications.Anchor")));
            this.m_tabNotifications.AutoScroll = ((bool)(resources.GetObject("m_tabNotifications.AutoScroll")));
            this.m_tabNotifications.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_tabNotifications.AutoScrollMargin")));
            this.m_tabNotifications.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_tabNotifications.AutoScrollMinSize")));
            this.m_tabNotifications.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_tabNotifications.BackgroundImage")));
            this.m_tabNotifications.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                              this.m_labelNotifyNote,
                                                                                              this.m_tbEmailServer,
                                                                                              this.m_labelEmailServer,
                                                                                              this.m_tbFromAddress,
                                                                                              this.m_labelFromAddress,
                                                                                              this.m_tbEmailAddress,
                                                                                              this.m_cbNotifyEmail});
            this.m_tabNotifications.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_tabNotifications.Dock")));
            this.m_tabNotifications.Enabled = ((bool)(resources.GetObject("m_tabNotifications.Enabled")));
            this.m_errorProvider.SetError(this.m_tabNotifications, resources.GetString("m_tabNotifications.Error"));
            this.m_tabNotifications.Font = ((System.Drawing.Font)(resources.GetObject("m_tabNotifications.Font")));
            this.m_errorProvider.SetIconAlignment(this.m_tabNotifications, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_tabNotifications.IconAlignment"))));
            this.m_errorProvider.SetIconPadding(this.m_tabNotifications, ((int)(resources.GetObject("m_tabNotifications.IconPadding"))));
            this.m_tabNotifications.ImageIndex = ((int)(resources.GetObject("m_tabNotifications.ImageIndex")));
            this.m_tabNotifications.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_tabNotifications.ImeMode")));
            this.m_tabNotifications.Location = ((System.Drawing.Point)(resources.GetObject("m_tabNotifications.Location")));
            this.m_tabNotifications.Name = "m_tabNotifications";
            this.m_tabNotifications.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_tabNotifications.RightToLeft")));
            this.m_tabNotifications.Size = ((System.Drawing.Size)(resources.GetObject("m_tabNotifications.Size")));
            this.m_tabNotifications.TabIndex = ((int)(resources.GetObject("m_tabNotifications.TabIndex")));
            this.m_tabNotifications.Text = resources.GetString("m_tabNotifications.Text");
            this.m_tabNotifications.ToolTipText = resources.GetString("m_tabNotifications.ToolTipText");
            this.m_tabNotifications.Visible = ((bool)(resources.GetObject("m_tabNotifications.Visible")));
            // 
            // m_labelNotifyNote
            // 
            this.m_labelNotifyNote.AccessibleDescription = ((string)(resources.GetObject("m_labelNotifyNote.AccessibleDescription")));
            this.m_labelNotifyNote.AccessibleName = ((string)(resources.GetObject("m_labelNotifyNote.AccessibleName")));
            this.m_labelNotifyNote.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelNotifyNote.Anchor")));
            this.m_labelNotifyNote.AutoSize = ((bool)(resources.GetObject("m_labelNotifyNote.AutoSize")));
            this.m_labelNotifyNote.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelNotifyNote.Dock")));
            this.m_labelNotifyNote.Enabled = ((bool)(resources.GetObject("m_labelNotifyNote.Enabled")));
            this.m_errorProvider.SetError(this.m_labelNotifyNote, resources.GetString("m_labelNotifyNote.Error"));
            this.m_labelNotifyNote.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_labelNotifyNote.Font = ((System.Drawing.Font)(resources.GetObject("m_labelNotifyNote.Font")));
            this.m_errorProvider.SetIconAlignment(this.m_labelNotifyNote, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_labelNotifyNote.IconAlignment"))));
            this.m_errorProvider.SetIconPadding(this.m_labelNotifyNote, ((int)(resources.GetObject("m_labelNotifyNote.IconPadding"))));
            this.m_labelNotifyNote.Image = ((System.Drawing.Image)(resources.GetObject("m_labelNotifyNote.Image")));
            this.m_labelNotifyNote.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelNotifyNote.ImageAlign")));
            this.m_labelNotifyNote.ImageIndex = ((int)(resources.GetObject("m_labelNotifyNote.ImageIndex")));
            this.m_labelNotifyNote.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelNotifyNote.ImeMode")));
            this.m_labelNotifyNote.Location = ((System.Drawing.Point)(resources.GetObject("m_labelNotifyNote.Location")));
            this.m_labelNotifyNote.Name = "m_labelNotifyNote";
            this.m_labelNotifyNote.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelNotifyNote.RightToLeft")));
            this.m_labelNotifyNote.Size = ((System.Drawing.Size)(resources.GetObject("m_labelNotifyNote.Size")));
            this.m_labelNotifyNote.TabIndex = ((int)(resources.GetObject("m_labelNotifyNote.TabIndex")));
            this.m_labelNotifyNote.Text = resources.GetString("m_labelNotifyNote.Text");
            this.m_labelNotifyNote.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelNotifyNote.TextAlign")));
            this.m_labelNotifyNote.Visible = ((bool)(resources.GetObject("m_labelNotifyNote.Visible")));
            // 
            // m_tbEmailServer
            // 
            this.m_tbEmailServer.AccessibleDescription = ((string)(resources.GetObject("m_tbEmailServer.AccessibleDescription")));
            this.m_tbEmailServer.AccessibleName = ((string)(resources.GetObject("m_tbEmailServer.AccessibleName")));
            this.m_tbEmailServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_tbEmailServer.Anchor")));
            this.m_tbEmailServer.AutoSize = ((bool)(resources.GetObject("m_tbEmailServer.AutoSize")));
            this.m_tbEmailServer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_tbEmailServer.BackgroundImage")));
            this.m_tbEmailServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_tbEmailServer.Dock")));
            this.m_tbEmailServer.Enabled = ((bool)(resources.GetObject("m_tbEmailServer.Enabled")));
            this.m_errorProvider.SetError(this.m_tbEmailServer, resources.GetString("m_tbEmailServer.Error"));
            this.m_tbEmailServer.Font = ((System.Drawing.Font)(resources.GetObject("m_tbEmailServer.Font")));
            this.m_errorProvider.SetIconAlignment(this.m_tbEmailServer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_tbEmailServer.IconAlignment"))));
            this.m_errorProvider.SetIconPadding(this.m_tbEmailServer, ((int)(resources.GetObject("m_tbEmailServer.IconPadding"))));
            this.m_tbEmailServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_tbEmailServer.ImeMode")));
            this.m_tbEmailServer.Location = ((System.Drawing.Point)(resources.GetObject("m_tbEmailServer.Location")));
            this.m_tbEmailServer.MaxLength = ((int)(resources.GetObject("m_tbEmailServer.MaxLength")));
            this.m_tbEmailServer.Multiline = ((bool)(resources.GetObject("m_tbEmailServer.Multiline")));
            this.m_tbEmailServer.Name = "m_tbEmailServer";
            this.m_tbEmailServer.PasswordChar = ((char)(resources.GetObject("m_tbEmailServer.PasswordChar")));
            this.m_tbEmailServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_tbEmailServer.RightToLeft")));
            this.m_tbEmailServer.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_tbEmailServer.ScrollBars")));
            this.m_tbEmailServer.Size = ((System.Drawing.Size)(resources.GetObject("m_tbEmailServer.Size")));
            this.m_tbEmailServer.TabIndex = ((int)(resources.GetObject("m_tbEmailServer.TabIndex")));
            this.m_tbEmailServer.Text = resources.GetString("m_tbEmailServer.Text");
            this.m_tbEmailServer.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_tbEmailServer.TextAlign")));
            this.m_tbEmailServer.Visible = ((bool)(resources.GetObject("m_tbEmailServer.Visible")));
            this.m_tbEmailServer.WordWrap = ((bool)(resources.GetObject("m_tbEmailServer.WordWrap")));
            // 
            // m_labelEmailServer
            // 
            this.m_labelEmailServer.AccessibleDescription = ((string)(resources.GetObject("m_labelEmailServer.AccessibleDescription")));
            this.m_labelEmailServer.AccessibleName = ((string)(resources.GetObject("m_labelEmailServer.AccessibleName")));
            this.m_labelEmailServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelEmailServer.Anchor")));
            this.m_labelEmailServer.AutoSize = ((bool)(resources.GetObject("m_labelEmailServer.AutoSize")));
            this.m_labelEmailServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelEmailServer.Dock")));
            this.m_labelEmailServer.Enabled = ((bool)(resources.GetObject("m_labelEmailServer.Enabled")));
            this.m_errorProvider.SetError(this.m_labelEmailServer, resources.GetString("m_labelEmailServer.Error"));
            this.m_labelEmailServer.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_labelEmailServer.Font = ((System.Drawing.Font)(resources.GetObject("m_labelEmailServer.Font")));
            this.m_errorProvider.SetIconAlignment(this.m_labelEmailServer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_labelEmailServer.IconAlignment"))));
            this.m_errorProvider.SetIconPadding(this.m_labelEmailServer, ((int)(resources.GetObject("m_labelEmailServer.IconPadding"))));
            this.m_labelEmailServer.Image = ((System.Drawing.Image)(resources.GetObject("m_labelEmailServer.Image")));
            this.m_labelEmailServer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelEmailServer.ImageAlign")));
            this.m_labelEmailServer.ImageIndex = ((int)(resources.GetObject("m_labelEmailServer.ImageIndex")));
            this.m_labelEmailServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelEmailServer.ImeMode")));
            this.m_labelEmailServer.Location = ((System.Drawing.Point)(resources.GetObject("m_labelEmailServer.Location")));
            this.m_labelEmailServer.Name = "m_labelEmailServer";
            this.m_labelEmailServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelEmailServer.RightToLeft")));
            this.m_labelEmailServer.Size = ((System.Drawing.Size)(resources.GetObject("m_labelEmailServer.Size")));
            this.m_labelEmailServer.TabIndex = ((int)(resources.GetObject("m_labelEmailServer.TabIndex")));
            this.m_labelEmailServer.Text = resources.GetString("m_labelEmailServer.Text");
            this.m_labelEmailServer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelEmailServer.TextAlign")));
            this.m_labelEmailServer.Visible = ((bool)(resources.GetObject("m_labelEmailServer.Visible")));
            // 
            // m_tbFromAddress
            // 
            this.m_tbFromAddress.AccessibleDescription = ((string)(resources.GetObject("m_tbFromAddress.AccessibleDescription")));
            this.m_tbFromAddress.AccessibleName = ((string)(resources.GetObject("m_tbFromAddress.AccessibleName")));
            this.m_tbFromAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_tbFromAddress.Anchor")));
            this.m_tbFromAddress.AutoSize = ((bool)(resources.GetObject("m_tbFromAddress.AutoSize")));
            this.m_tbFromAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_tbFromAddress.BackgroundImage")));
            this.m_tbFromAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_tbFromAddress.Dock")));
            this.m_tbFromAddress.Enabled = ((bool)(resources.GetObject("m_tbFromAddress.Enabled")));
            this.m_errorProvider.SetError(this.m_tbFromAddress, resources.GetString("m_tbFromAddress.Error"));
            this.m_tbFromAddress.Font = ((System.Drawing.Font)(resources.GetObject("m_tbFromAddress.Font")));
            this.m_errorProvider.SetIconAlignment(this.m_tbFromAddress, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_tbFromAddress.IconAlignment"))));
            this.m_errorProvider.SetIconPadding(this.m_tbFromAddress, ((int)(resources.GetObject("m_tbFromAddress.IconPadding"))));
            this.m_tbFromAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_tbFromAddress.ImeMode")));
            this.m_tbFromAddress.Location = ((System.Drawing.Point)(resources.GetObject("m_tbFromAddress.Location")));
            this.m_tbFromAddress.MaxLength = ((int)(resources.GetObject("m_tbFromAddress.MaxLength")));
            this.m_tbFromAddress.Multiline = ((bool)(resources.GetObject("m_tbFromAddress.Multiline")));
            this.m_tbFromAddress.Name = "m_tbFromAddress";
            this.m_tbFromAddress.PasswordChar = ((char)(resources.GetObject("m_tbFromAddress.PasswordChar")));
            this.m_tbFromAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_tbFromAddress.RightToLeft")));
            this.m_tbFromAddress.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_tbFromAddress.ScrollBars")));
            this.m_tbFromAddress.Size = ((System.Drawing.Size)(resources.GetObject("m_tbFromAddress.Size")));
            this.m_tbFromAddress.TabIndex = ((int)(resources.GetObject("m_tbFromAddress.TabIndex")));
            this.m_tbFromAddress.Text = resources.GetString("m_tbFromAddress.Text");
            this.m_tbFromAddress.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_tbFromAddress.TextAlign")));
            this.m_tbFromAddress.Visible = ((bool)(resources.GetObject("m_tbFromAddress.Visible")));
            this.m_tbFromAddress.WordWrap = ((bool)(resources.GetObject("m_tbFromAddress.WordWrap")));
            // 
            // m_labelFromAddress
            // 
            this.m_labelFromAddress.AccessibleDescription = ((string)(resources.GetObject("m_labelFromAddress.AccessibleDescription")));
            this.m_labelFromAddress.AccessibleName = ((string)(resources.GetObject("m_labelFromAddress.AccessibleName")));
            this.m_labelFromAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelFromAddress.Anchor")));
            this.m_labelFromAddress.AutoSize = ((bool)(resources.GetObject("m_labelFromAddress.AutoSize")));
            this.m_labelFromAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelFromAddress.Dock")));
            this.m_labelFromAddress.Enabled = ((bool)(resources.GetObject("m_labelFromAddress.Enabled")));
            this.m_errorProvider.SetError(this.m_labelFromAddress, resources.GetString("m_labelFromAddress.Error"));
            this.m_labelFromAddress.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_labelFromAddress.Font = ((System.Drawing.Font)(resources.GetObject("m_labelFromAddress.Font")));
            this.m_errorProvider.SetIconAlignment(this.m_labelFromAddress, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_labelFromAddress.IconAlignment"))));
            this.m_errorProvider.SetIconPadding(this.m_labelFromAddress, ((int)(resources.GetObject("m_labelFromAddress.IconPadding"))));
            this.m_labelFromAddress.Image = ((System.Drawing.Image)(resources.GetObject("m_labelFromAddress.Image")));
            this.m_labelFromAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelFromAddress.ImageAlign")));
            this.m_labelFromAddress.ImageIndex = ((int)(resources.GetObject("m_labelFromAddress.ImageIndex")));
            this.m_labelFromAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelFromAddress.ImeMode")));
            this.m_labelFromAddress.Location = ((System.Drawing.Point)(resources.GetObject("m_labelFromAddress.Location")));
            this.m_labelFromAddress.Name = "m_labelFromAddress";
            this.m_labelFromAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelFromAddress.RightToLeft")));
            this.m_labelFromAddress.Size = ((System.Drawing.Size)(resources.GetObject("m_labelFromAddress.Size")));
            this.m_labelFromAddress.TabIndex = ((int)(resources.GetObject("m_labelFromAddress.TabIndex")));
            this.m_labelFromAddress.Text = resources.GetString("m_labelFromAddress.Text");
            this.m_labelFromAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelFromAddress.TextAlign")));
            this.m_labelFromAddress.Visible = ((bool)(resources.GetObject("m_labelFromAddress.Visible")));
            // 
            // m_tbEmailAddress
            // 
            this.m_tbEmailAddress.AccessibleDescription = ((string)(resources.GetObject("m_tbEmailAddress.AccessibleDescription")));
            this.m_tbEmailAddress.AccessibleName = ((string)(resources.GetObject("m_tbEmailAddress.AccessibleName")));
            this.m_tbEmailAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_tbEmailAddress.Anchor")));
            this.m_tbEmailAddress.AutoSize = ((bool)(resources.GetObject("m_tbEmailAddress.AutoSize")));
            this.m_tbEmailAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_tbEmailAddress.BackgroundImage")));
            this.m_tbEmailAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_tbEmailAddress.Dock")));
            this.m_tbEmailAddress.Enabled = ((bool)(resources.GetObject("m_tbEmailAddress.Enabled")));
            this.m_errorProvider.SetError(this.m_tbEmailAddress, resources.GetString("m_tbEmailAddress.Error"));
            this.m_tbEmailAddress.Font = ((System.Drawing.Font)(resources.GetObject("m_tbEmailAddress.Font")));
            this.m_errorProvider.SetIconAlignment(this.m_tbEmailAddress, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_tbEmailAddress.IconAlignment"))));
            this.m_errorProvider.SetIconPadding(this.m_tbEmailAddress, ((int)(resources.GetObject("m_tbEmailAddress.IconPadding"))));
            this.m_tbEmailAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_tbEmailAddress.ImeMode")));
            this.m_tbEmailAddress.Location = ((System.Drawing.Point)(resources.GetObject("m_tbEmailAddress.Location")));
            this.m_tbEmailAddress.MaxLength = ((int)(resources.GetObject("m_tbEmailAddress.MaxLength")));
            this.m_tbEmailAddress.Multiline = ((bool)(resources.GetObject("m_tbEmailAddress.Multiline")));
            this.m_tbEmailAddress.Name = "m_tbEmailAddress";
            this.m_tbEmailAddress.PasswordChar = ((char)(resources.GetObject("m_tbEmailAddress.PasswordChar")));
            this.m_tbEmailAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_tbEmailAddress.RightToLeft")));
            this.m_tbEmailAddress.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_tbEmailAddress.ScrollBars")));
            this.m_tbEmailAddress.Size = ((System.Drawing.Size)(resources.GetObject("m_tbEmailAddress.Size")));
            this.m_tbEmailAddress.TabIndex = ((int)(resources.GetObject("m_tbEmailAddress.TabIndex")));
            this.m_tbEmailAddress.Text = resources.GetString("m_tbEmailAddress.Text");
            this.m_tbEmailAddress.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_tbEmailAddress.TextAlign")));
            this.m_tbEmailAddress.Visible = ((bool)(resources.GetObject("m_tbEmailAddress.Visible")));
            this.m_tbEmailAddress.WordWrap = ((bool)(resources.GetObject("m_tbEmailAddress.WordWrap")));
            // 
            // m_cbNotifyEmail
            // 
            this.m_cbNotifyEmail.AccessibleDescription = ((string)(resources.GetObject("m_cbNotifyEmail.AccessibleDescription")));
            this.m_cbNotifyEmail.AccessibleName = ((string)(resources.GetObject("m_cbNotifyEmail.AccessibleName")));
            this.m_cbNotifyEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbNotifyEmail.Anchor")));
            this.m_cbNotifyEmail.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_cbNotifyEmail.Appearance")));
            this.m_cbNotifyEmail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbNotifyEmail.BackgroundImage")));
            this.m_cbNotifyEmail.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbNotifyEmail.CheckAlign")));
            this.m_cbNotifyEmail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbNotifyEmail.Dock")));
            this.m_cbNotifyEmail.Enabled = ((bool)(resources.GetObject("m_cbNotifyEmail.Enabled")));
            this.m_errorProvider.SetError(this.m_cbNotifyEmail, resources.GetString("m_cbNotifyEmail.Error"));
            this.m_cbNotifyEmail.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_cbNotifyEmail.FlatStyle")));
            this.m_cbNotifyEmail.Font = ((System.Drawing.Font)(resources.GetObject("m_cbNotifyEmail.Font")));
            this.m_errorProvider.SetIconAlignment(this.m_cbNotifyEmail, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_cbNotifyEmail.IconAlignment"))));
            this.m_errorProvider.SetIconPadding(this.m_cbNotifyEmail, ((int)(resources.GetObject("m_cbNotifyEmail.IconPadding"))));
            this.m_cbNotifyEmail.Image = ((System.Drawing.Image)(resources.GetObject("m_cbNotifyEmail.Image")));
            this.m_cbNotifyEmail.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbNotifyEmail.ImageAlign")));
            this.m_cbNotifyEmail.ImageIndex = ((int)(resources.GetObject("m_cbNotifyEmail.ImageIndex")));
            this.m_cbNotifyEmail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbNotifyEmail.ImeMode")));
            this.m_cbNotifyEmail.Location = ((System.Drawing.Point)(resources.GetObject("m_cbNotifyEmail.Location")));
            this.m_cbNotifyEmail.Name = "m_cbNotifyEmail";
            this.m_cbNotifyEmail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbNotifyEmail.RightToLeft")));
            this.m_cbNotifyEmail.Size = ((System.Drawing.Size)(resources.GetObject("m_cbNotifyEmail.Size")));
            this.m_cbNotifyEmail.TabIndex = ((int)(resources.GetObject("m_cbNotifyEmail.TabIndex")));
            this.m_cbNotifyEmail.Text = resources.GetString("m_cbNotifyEmail.Text");
            this.m_cbNotifyEmail.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbNotifyEmail.TextAlign")));
            this.m_cbNotifyEmail.Visible = ((bool)(resources.GetObject("m_cbNotifyEmail.Visible")));
            this.m_cbNotifyEmail.CheckedChanged += new System.EventHandler(this.OnNotifyEmailCheckChanged);
            // 
            // m_Tabs
            // 
            this.m_Tabs.AccessibleDescription = ((string)(resources.GetObject("m_Tabs.AccessibleDescription")));
            this.m_Tabs.AccessibleName = ((string)(resources.GetObject("m_Tabs.AccessibleName")));
            this.m_Tabs.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("m_Tabs.Alignment")));
            this.m_Tabs.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_Tabs.Anchor")));
            this.m_Tabs.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("m_Tabs.Appearance")));
            this.m_Tabs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_Tabs.BackgroundImage")));
            this.m_Tabs.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                  this.m_tabDefaults,
                                                                                  this.m_tabNotifications});
            this.m_Tabs.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_Tabs.Dock")));
            this.m_Tabs.Enabled = ((bool)(resources.GetObject("m_Tabs.Enabled")));
            this.m_errorProvider.SetError(this.m_Tabs, resources.GetString("m_Tabs.Error"));
            this.m_Tabs.Font = ((System.Drawing.Font)(resources.GetObject("m_Tabs.Font")));
            this.m_errorProvider.SetIconAlignment(this.m_Tabs, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_Tabs.IconAlignment"))));
            this.m_errorProvider.SetIconPadding(this.m_Tabs, ((int)(resources.GetObject("m_Tabs.IconPadding"))));
            this.m_Tabs.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_Tabs.ImeMode")));
            this.m_Tabs.ItemSize = ((System.Drawing.Size)(resources.GetObject("m_Tabs.ItemSize")));
            this.m_Tabs.Location = ((System.Drawing.Point)(resources.GetObject("m_Tabs.Location")));
            this.m_Tabs.Name = "m_Tabs";
            this.m_Tabs.Padding = ((System.Drawing.Point)(resources.GetObject("m_Tabs.Padding")));
            this.m_Tabs.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_Tabs.RightToLeft")));
            this.m_Tabs.SelectedIndex = 0;
            this.m_Tabs.ShowToolTips = ((bool)(resources.GetObject("m_Tabs.ShowToolTips")));
            this.m_Tabs.Size = ((System.Drawing.Size)(resources.GetObject("m_Tabs.Size")));
            this.m_Tabs.TabIndex = ((int)(resources.GetObject("m_Tabs.TabIndex")));
            this.m_Tabs.Text = resources.GetString("m_Tabs.Text");
            this.m_Tabs.Visible = ((bool)(resources.GetObject("m_Tabs.Visible")));
            // 
            // AgentPP
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CausesValidation = false;
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.m_Tabs});
            this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "AgentPP";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Visible = ((bool)(resources.GetObject("$this.Visible")));
            this.Load += new System.EventHandler(this.OnLoad);
            this.m_tabDefaults.ResumeLayout(false);
            this.m_tabNotifications.ResumeLayout(false);
            this.m_Tabs.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion


		private void OnLoad(object sender, EventArgs e) {
			// ShowProperties catches its own exceptions. Even after a failed read, OnLoad goes on
			// to reset IsDirty and attach the handlers.
			ShowProperties();
			// Selecting the stored default location while loading is not an edit.
			IsDirty = false;

			// These handlers are attached only after ShowProperties has filled the fields, so
			// loading the stored values does not itself count as an edit.
			m_cbNotifyEmail.CheckedChanged += new EventHandler(OnChanged);
			m_tbEmailAddress.TextChanged += new EventHandler(OnChanged);
			m_tbFromAddress.TextChanged += new EventHandler(OnChanged);
			m_tbEmailServer.TextChanged += new EventHandler(OnChanged);
		}


		/// <summary>
		/// The recipient box, the sender and server fields and their labels follow the check box.
		/// The note label and the check box itself stay enabled.
		/// </summary>
		private void OnNotifyEmailCheckChanged(object sender, EventArgs e) {
			m_tbEmailAddress.Enabled = m_cbNotifyEmail.Checked;
			m_labelFromAddress.Enabled = m_cbNotifyEmail.Checked;
			m_tbFromAddress.Enabled = m_cbNotifyEmail.Checked;
			m_labelEmailServer.Enabled = m_cbNotifyEmail.Checked;
			m_tbEmailServer.Enabled = m_cbNotifyEmail.Checked;
		}


		private void ShowProperties() {
			try {
				// Initialize property controls
				Text = StringTable.Format( Str.TITLE_OPTIONS, m_sHost );

				// Fill the location type list and select the default location
				IImageLocation pLoc = m_Protector.DefaultImageLocation as IImageLocation;
				// The console is remote when it runs on a different machine than the connected
				// agent. In that case, locations that do not support remote use are not offered at
				// all.
				bool bRemoteContext = Environment.MachineName != m_Protector.ConnectedComputer;
				// If the agent returns no locations, or none are offered remotely, the combo stays
				// empty and Apply finds no editor.
				foreach( IImageLocation loc in m_Protector.ImageLocations ) {
					if( loc != null ) {
						if( bRemoteContext && !loc.SupportsRemote )
							continue;

						// Entries are matched by Name, not by reference. The matching entry is
						// built from pLoc, so the selected editor works on the object returned by
						// DefaultImageLocation.
						bool bIsDefault = (null != pLoc && pLoc.Name == loc.Name);
						if( bIsDefault ) {
							// Only the entry whose Name matches the agent's default is selected.
							// If no entry matches, or its type has no editor, nothing is selected
							// and Apply skips saving a location.
							m_cbLocationType.SelectedItem = AddLocation( pLoc, bRemoteContext );
						} else {
							AddLocation( loc, bRemoteContext );
						}
					}
				}


				// Set Email Notification settings
				m_tbEmailAddress.Text = (string)m_Protector.GetNotificationProperty( CLSID_NOTIFY_HANDLER_EMAIL, DISPID_NOTIFY_PROPERTY_EMAIL_ADDRESS );
				m_tbFromAddress.Text = (string)m_Protector.GetNotificationProperty( CLSID_NOTIFY_HANDLER_EMAIL, DISPID_NOTIFY_PROPERTY_EMAIL_FROM );
				m_tbEmailServer.Text = (string)m_Protector.GetNotificationProperty( CLSID_NOTIFY_HANDLER_EMAIL, DISPID_NOTIFY_PROPERTY_EMAIL_SERVER );
				// The stored flag must come back as a boxed int, or the cast throws and the catch
				// below reports it.
				m_cbNotifyEmail.Checked =  0 != (int)m_Protector.GetNotificationProperty( CLSID_NOTIFY_HANDLER_EMAIL, DISPID_NOTIFY_HANDLER_TYPE );

				// Called directly because setting Checked raises CheckedChanged only when the
				// value changes. If the stored flag is off, no event fires and the e-mail fields
				// would keep their designer enabled state.
				OnNotifyEmailCheckChanged( null, null );
			} catch( Exception e ) {
				// Controls filled before the failing call keep their values, and later ones keep
				// their designer values.
				MessageBox.Show(  StringTable.Format( Str.ERR_AGENT_PROPERTIES, e.Message ), Text, MessageBoxButtons.OK, MessageBoxIcon.Information );
			}
		}

		// Save dialog values
		protected override bool Apply() {
			// With no edits, nothing is saved and no test alert is sent.
			if( !IsDirty )
				return true;

			// Clears any earlier error icon on the editor panel. Editor errors come from
			// editor.Save itself.
			m_errorProvider.SetError( m_panelLocationEditor, null );

			// Null when no entry is selected. In that case the Save check and the location write
			// are both skipped.
			LocationEditor editor = m_cbLocationType.SelectedItem as LocationEditor;
			// The editor reports its own errors. Returning false keeps the dialog open.
			if( null != editor && !editor.Save() )
				return false;

			// validate remaining controls
			try {
				// Errors are cleared first so a field the user has fixed loses its icon. Only the
				// first failing field is flagged per Apply.
				m_errorProvider.SetError( m_tbEmailAddress, null );
				m_errorProvider.SetError( m_tbEmailServer, null );
				// The address needs at least three characters and at least two characters before
				// the first '@'. For example, "ab@x" passes, while "a@xy" and "@abc" fail. The
				// sender address is not checked.
				if( m_cbNotifyEmail.Checked ) {
					// must have at least 3 character AND an '@' somewhere
					if( m_tbEmailAddress.Text.Length < 3 || m_tbEmailAddress.Text.IndexOf( '@' ) < 2 ) {
						m_errorProvider.SetError( m_tbEmailAddress, StringTable.GetString( Str.ERR_INVALID_EMAIL_ADDRESS ) );
						m_Tabs.SelectedTab = m_tabNotifications;
						m_tbEmailAddress.Focus();
						return false;
					}
					// Only an empty server name is rejected, so a name made of spaces passes.
					if( m_tbEmailServer.Text.Length == 0 ) {
						m_errorProvider.SetError( m_tbEmailServer, StringTable.GetString( Str.ERR_INVALID_SMTP_SERVER ) );
						m_Tabs.SelectedTab = m_tabNotifications;
						m_tbEmailServer.Focus();
						return false;
					}
				}


			} catch( Exception e ) {
				// Validation failures return before anything is written to the agent.
				MessageBox.Show(  StringTable.Format( Str.ERR_VALIDATING_SETTINGS, e.Message ), Text, MessageBoxButtons.OK, MessageBoxIcon.Information );
				return false;
			}

			// save changes
			try {
				// Save Location settings
				if( null != editor )
					m_Protector.DefaultImageLocation = editor.ImageLocation;
			} catch( Exception e ) {
				// The error is shown, then the Defaults tab is brought forward with the editor
				// panel focused.
				MessageBox.Show( e.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Information );
				m_panelLocationEditor.Focus();
				m_Tabs.SelectedTab = m_tabDefaults;
				return false;
			}
			// The location is already saved at this point. A failure here leaves the new location
			// in place with the old e-mail settings.
			try {
				// Save Email settings
				m_Protector.SetNotificationProperty( CLSID_NOTIFY_HANDLER_EMAIL, DISPID_NOTIFY_PROPERTY_EMAIL_ADDRESS, m_tbEmailAddress.Text );
				// All four properties are written even when notification is off. Because disabled
				// fields still hold their text, the stored addresses and server are kept.
				m_Protector.SetNotificationProperty( CLSID_NOTIFY_HANDLER_EMAIL, DISPID_NOTIFY_PROPERTY_EMAIL_FROM, m_tbFromAddress.Text );
				m_Protector.SetNotificationProperty( CLSID_NOTIFY_HANDLER_EMAIL, DISPID_NOTIFY_PROPERTY_EMAIL_SERVER, m_tbEmailServer.Text );
				// True is stored as all bits set: ~0 cast to uint is 0xFFFFFFFF. ShowProperties
				// treats any non-zero value as enabled.
				m_Protector.SetNotificationProperty( CLSID_NOTIFY_HANDLER_EMAIL, DISPID_NOTIFY_HANDLER_TYPE, (uint)(m_cbNotifyEmail.Checked ? ~0 : 0) );
			} catch( Exception e ) {
				MessageBox.Show(  StringTable.Format( Str.ERR_UPDATING_SETTINGS, e.Message ), Text, MessageBoxButtons.OK, MessageBoxIcon.Information );
				return false;
			}

			// Test notification handlers
			try {
				// test notification handlers
				m_Protector.Notify(
					ePQ_NOTIFY_TYPE.PQ_NOTIFY_TYPE_TEST,
					PQ_NOTIFY_PRIORITY.PQ_NOTIFY_PRIORITY_NORMAL,
					0,
					StringTable.GetString( Str.NOTIFY_TEST_SUBJECT ),
					StringTable.GetString( Str.NOTIFY_TEST_SOURCE )
					);
			} catch( Exception e ) {
				// The settings are already stored on the agent. Answering Yes closes the dialog
				// and keeps them, and No keeps the dialog open.
				if( DialogResult.No == MessageBox.Show( StringTable.Format( Str.ERR_TESTING_NOTIFY_SETTINGS, e.Message ), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) )
						return false;
			}
			// True means the base dialog may treat the changes as applied.
			return true;
		}


		/// <summary>
		/// Sets IsDirty and nothing here clears it, so once any edit or location switch happens,
		/// every later Apply saves again.
		/// </summary>
		private void OnChanged( object sender, EventArgs e ) {
			IsDirty = true;
		}


		/// <summary>
		/// Returns null, adding nothing to the list or panel, for a location of any other type. The
		/// first matching test wins, so the order of the is checks picks the editor for an object
		/// that matches more than one type.
		/// </summary>
		private LocationEditor AddLocation( IImageLocation loc, bool bRemoteContext ) {
			LocationEditor editor = null;
			// Location types without a matching editor are left out of the list.
			if( loc is NetworkLocation )
				editor = new NetworkFolderLocationEditor();
			else if( loc is OpticalLocation )
				editor = new OpticalMediaLocationEditor();
			else if( loc is FolderLocation )
				editor = new FolderLocationEditor();
			else if( loc is TsmLocation )
				editor = new TSMLocationEditor();
			else return null;

			editor.RemoteContext = bRemoteContext;
			// Special handling: remove the accelerator key indicator
			string sName = loc.DisplayName;
			// This removes every '&', so "&Local" becomes "Local", and "&&" is removed too. The
			// change is written back into the location object itself, not only into the shown
			// text.
			sName = sName.Replace( "&", "" );
			loc.DisplayName = sName;
			editor.ImageLocation = loc;
			m_cbLocationType.Items.Add( editor );
			// Each editor starts hidden and disabled and only becomes active through
			// OnLocationTypeChanged.
			editor.Visible = false;
			editor.Enabled = false;
			editor.Dock = DockStyle.Fill;
			m_panelLocationEditor.Controls.Add( editor );
			// Edits inside an editor mark the dialog dirty the same way field edits do.
			editor.PropertiesChanged += new EventHandler(OnChanged);
			return editor;
		}


		private void OnLocationTypeChanged(object sender, EventArgs e) {
			// show and enable the selected editor; disable the rest
			foreach( LocationEditor editor in m_cbLocationType.Items ) {
				// Editors are disabled but never hidden. All of them fill the same panel, so
				// BringToFront is what makes the selected one the visible one.
				editor.Enabled = false;
			}
			// Null when SelectedIndex is -1. All editors then stay disabled and the panel shows
			// whichever one was last brought to front.
			LocationEditor selectedEditor = m_cbLocationType.SelectedItem as LocationEditor;
			if( null != selectedEditor ) {
				selectedEditor.Visible = true;
				selectedEditor.Enabled = true;
				selectedEditor.BringToFront();
			}
			// Any change of location type marks the dialog dirty, including a change made by code.
			OnChanged(sender, e);
		}
	}
}
