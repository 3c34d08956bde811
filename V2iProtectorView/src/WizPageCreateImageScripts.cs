/*
 * Lets the user pick a command file and timeout for three points of an image job: pre-image,
 * post-snap and post-image. The load handler shows the protector's command-file folder. Activate
 * fills the three combo boxes with the protector's file list and preselects what the job already
 * holds. OnSelectionChanged disables each timeout box while its combo shows the none entry. Next
 * writes the three choices back to the job through AssignCommandFile.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace V2iProtectorView
{
	/// <summary>
	/// Summary description for WizPageCreateImageScripts.
	/// </summary>
	public class WizPageCreateImageScripts : V2iConsoleControls.WizardPage
	{
		private System.Windows.Forms.Label m_labelTimeout;
		private System.Windows.Forms.Label m_labelPreImage;
		private System.Windows.Forms.Label m_labelPostSnap;
		private System.Windows.Forms.Label m_labelNote;
		private System.Windows.Forms.ComboBox m_cbPreImage;
		private System.Windows.Forms.NumericUpDown m_udPreImageTimeout;
		private System.Windows.Forms.NumericUpDown m_udPostSnapTimeout;
		private System.Windows.Forms.ComboBox m_cbPostSnap;
		private System.Windows.Forms.TextBox m_tbCommandFilesFolder;
		private System.Windows.Forms.Label m_labelPostImage;
		private System.Windows.Forms.ComboBox m_cbPostImage;
		private System.Windows.Forms.NumericUpDown m_udPostImageTimeout;
		/// <summary>
		/// Instance field rather than const because the constructor swaps in a localized string.
		/// Both the enable logic and AssignCommandFile compare against the current value.
		/// </summary>
		public string COMMAND_FILE_NONE = "<none>";
		/// <summary>
		/// Upper bound for all three timeout boxes, wired in through their Maximum settings.
		/// </summary>
		private const int MAX_TIMEOUT = 9999;

		/// <summary>
		/// Keys for the job's command-file slots, used both to read and to write.
		/// </summary>
		public const string COMMAND_FILE_PREIMAGE = "PREIMAGE";
		public const string COMMAND_FILE_POSTSNAP = "POSTSNAP";
		public const string COMMAND_FILE_POSTIMAGE = "POSTIMAGE";

		private PQV2IAUTOLib.ProtectorAuto m_Protector = null;
		private PQV2IOBJLib.ImageJob m_ImageJob = null;
		private System.ComponentModel.IContainer components = null;

		public WizPageCreateImageScripts(PQV2IAUTOLib.ProtectorAuto protector, PQV2IOBJLib.ImageJob ij)
		{
			InitializeComponent();
			m_Protector = protector;
			m_ImageJob = ij;
			this.HeaderTitle = StringTable.GetString(Str.LABEL_CREATEIMAGE_SCRIPTS_TITLE); 
			this.HeaderDescription = StringTable.GetString(Str.LABEL_CREATEIMAGE_SCRIPTS_SUBTITLE); 
			// Must run before Activate, which adds this text as the first combo item. Later
			// comparisons depend on that item being this exact string.
			COMMAND_FILE_NONE = StringTable.GetString(Str.DRIVE_LETTER_NONE);
			m_labelPreImage.Text = StringTable.GetString(Str.LABEL_CREATEIMAGE_SCRIPTS_PREIMAGE);
			m_labelPostSnap.Text = StringTable.GetString(Str.LABEL_CREATEIMAGE_SCRIPTS_POSTSNAP);
			m_labelPostImage.Text = StringTable.GetString(Str.LABEL_CREATEIMAGE_SCRIPTS_POSTIMAGE);
			m_labelTimeout.Text = StringTable.GetString(Str.LABEL_CREATEIMAGE_SCRIPTS_TIMEOUT);
			m_labelNote.Text = StringTable.GetString(Str.LABEL_CREATEIMAGE_SCRIPTS_NOTE); 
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizPageCreateImageScripts));
			this.m_cbPreImage = new System.Windows.Forms.ComboBox();
			this.m_labelTimeout = new System.Windows.Forms.Label();
			this.m_labelPreImage = new System.Windows.Forms.Label();
			this.m_udPreImageTimeout = new System.Windows.Forms.NumericUpDown();
			this.m_udPostSnapTimeout = new System.Windows.Forms.NumericUpDown();
			this.m_labelPostSnap = new System.Windows.Forms.Label();
			this.m_cbPostSnap = new System.Windows.Forms.ComboBox();
			this.m_labelNote = new System.Windows.Forms.Label();
			this.m_tbCommandFilesFolder = new System.Windows.Forms.TextBox();
			this.m_labelPostImage = new System.Windows.Forms.Label();
			this.m_cbPostImage = new System.Windows.Forms.ComboBox();
			this.m_udPostImageTimeout = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.m_udPreImageTimeout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_udPostSnapTimeout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_udPostImageTimeout)).BeginInit();
			this.SuspendLayout();
			// 
			// m_cbPreImage
			// 
			this.m_cbPreImage.AccessibleDescription = ((string)(resources.GetObject("m_cbPreImage.AccessibleDescription")));
			this.m_cbPreImage.AccessibleName = ((string)(resources.GetObject("m_cbPreImage.AccessibleName")));
			this.m_cbPreImage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbPreImage.Anchor")));
			this.m_cbPreImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbPreImage.BackgroundImage")));
			this.m_cbPreImage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbPreImage.Dock")));
			this.m_cbPreImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbPreImage.Enabled = ((bool)(resources.GetObject("m_cbPreImage.Enabled")));
			this.m_cbPreImage.Font = ((System.Drawing.Font)(resources.GetObject("m_cbPreImage.Font")));
			this.m_cbPreImage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbPreImage.ImeMode")));
			this.m_cbPreImage.IntegralHeight = ((bool)(resources.GetObject("m_cbPreImage.IntegralHeight")));
			this.m_cbPreImage.ItemHeight = ((int)(resources.GetObject("m_cbPreImage.ItemHeight")));
			this.m_cbPreImage.Location = ((System.Drawing.Point)(resources.GetObject("m_cbPreImage.Location")));
			this.m_cbPreImage.MaxDropDownItems = ((int)(resources.GetObject("m_cbPreImage.MaxDropDownItems")));
			this.m_cbPreImage.MaxLength = ((int)(resources.GetObject("m_cbPreImage.MaxLength")));
			this.m_cbPreImage.Name = "m_cbPreImage";
			this.m_cbPreImage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbPreImage.RightToLeft")));
			this.m_cbPreImage.Size = ((System.Drawing.Size)(resources.GetObject("m_cbPreImage.Size")));
			this.m_cbPreImage.TabIndex = ((int)(resources.GetObject("m_cbPreImage.TabIndex")));
			this.m_cbPreImage.Text = resources.GetString("m_cbPreImage.Text");
			this.m_cbPreImage.Visible = ((bool)(resources.GetObject("m_cbPreImage.Visible")));
			this.m_cbPreImage.SelectionChangeCommitted += new System.EventHandler(this.OnSelectionChanged);
			// 
			// m_labelTimeout
			// 
			this.m_labelTimeout.AccessibleDescription = ((string)(resources.GetObject("m_labelTimeout.AccessibleDescription")));
			this.m_labelTimeout.AccessibleName = ((string)(resources.GetObject("m_labelTimeout.AccessibleName")));
			this.m_labelTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelTimeout.Anchor")));
			this.m_labelTimeout.AutoSize = ((bool)(resources.GetObject("m_labelTimeout.AutoSize")));
			this.m_labelTimeout.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelTimeout.Dock")));
			this.m_labelTimeout.Enabled = ((bool)(resources.GetObject("m_labelTimeout.Enabled")));
			this.m_labelTimeout.Font = ((System.Drawing.Font)(resources.GetObject("m_labelTimeout.Font")));
			this.m_labelTimeout.Image = ((System.Drawing.Image)(resources.GetObject("m_labelTimeout.Image")));
			this.m_labelTimeout.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelTimeout.ImageAlign")));
			this.m_labelTimeout.ImageIndex = ((int)(resources.GetObject("m_labelTimeout.ImageIndex")));
			this.m_labelTimeout.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelTimeout.ImeMode")));
			this.m_labelTimeout.Location = ((System.Drawing.Point)(resources.GetObject("m_labelTimeout.Location")));
			this.m_labelTimeout.Name = "m_labelTimeout";
			this.m_labelTimeout.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelTimeout.RightToLeft")));
			this.m_labelTimeout.Size = ((System.Drawing.Size)(resources.GetObject("m_labelTimeout.Size")));
			this.m_labelTimeout.TabIndex = ((int)(resources.GetObject("m_labelTimeout.TabIndex")));
			this.m_labelTimeout.Text = resources.GetString("m_labelTimeout.Text");
			this.m_labelTimeout.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelTimeout.TextAlign")));
			this.m_labelTimeout.Visible = ((bool)(resources.GetObject("m_labelTimeout.Visible")));
			// 
			// m_labelPreImage
			// 
			this.m_labelPreImage.AccessibleDescription = ((string)(resources.GetObject("m_labelPreImage.AccessibleDescription")));
			this.m_labelPreImage.AccessibleName = ((string)(resources.GetObject("m_labelPreImage.AccessibleName")));
			this.m_labelPreImage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelPreImage.Anchor")));
			this.m_labelPreImage.AutoSize = ((bool)(resources.GetObject("m_labelPreImage.AutoSize")));
			this.m_labelPreImage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelPreImage.Dock")));
			this.m_labelPreImage.Enabled = ((bool)(resources.GetObject("m_labelPreImage.Enabled")));
			this.m_labelPreImage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.m_labelPreImage.Font = ((System.Drawing.Font)(resources.GetObject("m_labelPreImage.Font")));
			this.m_labelPreImage.Image = ((System.Drawing.Image)(resources.GetObject("m_labelPreImage.Image")));
			this.m_labelPreImage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelPreImage.ImageAlign")));
			this.m_labelPreImage.ImageIndex = ((int)(resources.GetObject("m_labelPreImage.ImageIndex")));
			this.m_labelPreImage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelPreImage.ImeMode")));
			this.m_labelPreImage.Location = ((System.Drawing.Point)(resources.GetObject("m_labelPreImage.Location")));
			this.m_labelPreImage.Name = "m_labelPreImage";
			this.m_labelPreImage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelPreImage.RightToLeft")));
			this.m_labelPreImage.Size = ((System.Drawing.Size)(resources.GetObject("m_labelPreImage.Size")));
			this.m_labelPreImage.TabIndex = ((int)(resources.GetObject("m_labelPreImage.TabIndex")));
			this.m_labelPreImage.Text = resources.GetString("m_labelPreImage.Text");
			this.m_labelPreImage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelPreImage.TextAlign")));
			this.m_labelPreImage.Visible = ((bool)(resources.GetObject("m_labelPreImage.Visible")));
			// 
			// m_udPreImageTimeout
			// 
			this.m_udPreImageTimeout.AccessibleDescription = ((string)(resources.GetObject("m_udPreImageTimeout.AccessibleDescription")));
			this.m_udPreImageTimeout.AccessibleName = ((string)(resources.GetObject("m_udPreImageTimeout.AccessibleName")));
			this.m_udPreImageTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_udPreImageTimeout.Anchor")));
			this.m_udPreImageTimeout.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_udPreImageTimeout.Dock")));
			this.m_udPreImageTimeout.Enabled = ((bool)(resources.GetObject("m_udPreImageTimeout.Enabled")));
			this.m_udPreImageTimeout.Font = ((System.Drawing.Font)(resources.GetObject("m_udPreImageTimeout.Font")));
			this.m_udPreImageTimeout.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_udPreImageTimeout.ImeMode")));
			this.m_udPreImageTimeout.Location = ((System.Drawing.Point)(resources.GetObject("m_udPreImageTimeout.Location")));
			this.m_udPreImageTimeout.Maximum = new System.Decimal(new int[] {
																																				 MAX_TIMEOUT,
																																				 0,
																																				 0,
																																				 0});
			this.m_udPreImageTimeout.Name = "m_udPreImageTimeout";
			this.m_udPreImageTimeout.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_udPreImageTimeout.RightToLeft")));
			this.m_udPreImageTimeout.Size = ((System.Drawing.Size)(resources.GetObject("m_udPreImageTimeout.Size")));
			this.m_udPreImageTimeout.TabIndex = ((int)(resources.GetObject("m_udPreImageTimeout.TabIndex")));
			this.m_udPreImageTimeout.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_udPreImageTimeout.TextAlign")));
			this.m_udPreImageTimeout.ThousandsSeparator = ((bool)(resources.GetObject("m_udPreImageTimeout.ThousandsSeparator")));
			this.m_udPreImageTimeout.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("m_udPreImageTimeout.UpDownAlign")));
			this.m_udPreImageTimeout.Value = new System.Decimal(new int[] {
																																			60,
																																			0,
																																			0,
																																			0});
			this.m_udPreImageTimeout.Visible = ((bool)(resources.GetObject("m_udPreImageTimeout.Visible")));
			// 
			// m_udPostSnapTimeout
			// 
			this.m_udPostSnapTimeout.AccessibleDescription = ((string)(resources.GetObject("m_udPostSnapTimeout.AccessibleDescription")));
			this.m_udPostSnapTimeout.AccessibleName = ((string)(resources.GetObject("m_udPostSnapTimeout.AccessibleName")));
			this.m_udPostSnapTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_udPostSnapTimeout.Anchor")));
			this.m_udPostSnapTimeout.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_udPostSnapTimeout.Dock")));
			this.m_udPostSnapTimeout.Enabled = ((bool)(resources.GetObject("m_udPostSnapTimeout.Enabled")));
			this.m_udPostSnapTimeout.Font = ((System.Drawing.Font)(resources.GetObject("m_udPostSnapTimeout.Font")));
			this.m_udPostSnapTimeout.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_udPostSnapTimeout.ImeMode")));
			this.m_udPostSnapTimeout.Location = ((System.Drawing.Point)(resources.GetObject("m_udPostSnapTimeout.Location")));
			this.m_udPostSnapTimeout.Maximum = new System.Decimal(new int[] {
																																				MAX_TIMEOUT,
																																				0,
																																				0,
																																				0});
			this.m_udPostSnapTimeout.Name = "m_udPostSnapTimeout";
			this.m_udPostSnapTimeout.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_udPostSnapTimeout.RightToLeft")));
			this.m_udPostSnapTimeout.Size = ((System.Drawing.Size)(resources.GetObject("m_udPostSnapTimeout.Size")));
			this.m_udPostSnapTimeout.TabIndex = ((int)(resources.GetObject("m_udPostSnapTimeout.TabIndex")));
			this.m_udPostSnapTimeout.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_udPostSnapTimeout.TextAlign")));
			this.m_udPostSnapTimeout.ThousandsSeparator = ((bool)(resources.GetObject("m_udPostSnapTimeout.ThousandsSeparator")));
			this.m_udPostSnapTimeout.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("m_udPostSnapTimeout.UpDownAlign")));
			this.m_udPostSnapTimeout.Value = new System.Decimal(new int[] {
																																			 60,
																																			 0,
																																			 0,
																																			 0});
			this.m_udPostSnapTimeout.Visible = ((bool)(resources.GetObject("m_udPostSnapTimeout.Visible")));
			// 
			// m_labelPostSnap
			// 
			this.m_labelPostSnap.AccessibleDescription = ((string)(resources.GetObject("m_labelPostSnap.AccessibleDescription")));
			this.m_labelPostSnap.AccessibleName = ((string)(resources.GetObject("m_labelPostSnap.AccessibleName")));
			this.m_labelPostSnap.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelPostSnap.Anchor")));
			this.m_labelPostSnap.AutoSize = ((bool)(resources.GetObject("m_labelPostSnap.AutoSize")));
			this.m_labelPostSnap.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelPostSnap.Dock")));
			this.m_labelPostSnap.Enabled = ((bool)(resources.GetObject("m_labelPostSnap.Enabled")));
			this.m_labelPostSnap.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.m_labelPostSnap.Font = ((System.Drawing.Font)(resources.GetObject("m_labelPostSnap.Font")));
			this.m_labelPostSnap.Image = ((System.Drawing.Image)(resources.GetObject("m_labelPostSnap.Image")));
			this.m_labelPostSnap.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelPostSnap.ImageAlign")));
			this.m_labelPostSnap.ImageIndex = ((int)(resources.GetObject("m_labelPostSnap.ImageIndex")));
			this.m_labelPostSnap.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelPostSnap.ImeMode")));
			this.m_labelPostSnap.Location = ((System.Drawing.Point)(resources.GetObject("m_labelPostSnap.Location")));
			this.m_labelPostSnap.Name = "m_labelPostSnap";
			this.m_labelPostSnap.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelPostSnap.RightToLeft")));
			this.m_labelPostSnap.Size = ((System.Drawing.Size)(resources.GetObject("m_labelPostSnap.Size")));
			this.m_labelPostSnap.TabIndex = ((int)(resources.GetObject("m_labelPostSnap.TabIndex")));
			this.m_labelPostSnap.Text = resources.GetString("m_labelPostSnap.Text");
			this.m_labelPostSnap.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelPostSnap.TextAlign")));
			this.m_labelPostSnap.Visible = ((bool)(resources.GetObject("m_labelPostSnap.Visible")));
			// 
			// m_cbPostSnap
			// 
			this.m_cbPostSnap.AccessibleDescription = ((string)(resources.GetObject("m_cbPostSnap.AccessibleDescription")));
			this.m_cbPostSnap.AccessibleName = ((string)(resources.GetObject("m_cbPostSnap.AccessibleName")));
			this.m_cbPostSnap.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbPostSnap.Anchor")));
			this.m_cbPostSnap.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbPostSnap.BackgroundImage")));
			this.m_cbPostSnap.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbPostSnap.Dock")));
			this.m_cbPostSnap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbPostSnap.Enabled = ((bool)(resources.GetObject("m_cbPostSnap.Enabled")));
			this.m_cbPostSnap.Font = ((System.Drawing.Font)(resources.GetObject("m_cbPostSnap.Font")));
			this.m_cbPostSnap.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbPostSnap.ImeMode")));
			this.m_cbPostSnap.IntegralHeight = ((bool)(resources.GetObject("m_cbPostSnap.IntegralHeight")));
			this.m_cbPostSnap.ItemHeight = ((int)(resources.GetObject("m_cbPostSnap.ItemHeight")));
			this.m_cbPostSnap.Location = ((System.Drawing.Point)(resources.GetObject("m_cbPostSnap.Location")));
			this.m_cbPostSnap.MaxDropDownItems = ((int)(resources.GetObject("m_cbPostSnap.MaxDropDownItems")));
			this.m_cbPostSnap.MaxLength = ((int)(resources.GetObject("m_cbPostSnap.MaxLength")));
			this.m_cbPostSnap.Name = "m_cbPostSnap";
			this.m_cbPostSnap.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbPostSnap.RightToLeft")));
			this.m_cbPostSnap.Size = ((System.Drawing.Size)(resources.GetObject("m_cbPostSnap.Size")));
			this.m_cbPostSnap.TabIndex = ((int)(resources.GetObject("m_cbPostSnap.TabIndex")));
			this.m_cbPostSnap.Text = resources.GetString("m_cbPostSnap.Text");
			this.m_cbPostSnap.Visible = ((bool)(resources.GetObject("m_cbPostSnap.Visible")));
			this.m_cbPostSnap.SelectionChangeCommitted += new System.EventHandler(this.OnSelectionChanged);
			// 
			// m_labelNote
			// 
			this.m_labelNote.AccessibleDescription = ((string)(resources.GetObject("m_labelNote.AccessibleDescription")));
			this.m_labelNote.AccessibleName = ((string)(resources.GetObject("m_labelNote.AccessibleName")));
			this.m_labelNote.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelNote.Anchor")));
			this.m_labelNote.AutoSize = ((bool)(resources.GetObject("m_labelNote.AutoSize")));
			this.m_labelNote.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelNote.Dock")));
			this.m_labelNote.Enabled = ((bool)(resources.GetObject("m_labelNote.Enabled")));
			this.m_labelNote.Font = ((System.Drawing.Font)(resources.GetObject("m_labelNote.Font")));
			this.m_labelNote.Image = ((System.Drawing.Image)(resources.GetObject("m_labelNote.Image")));
			this.m_labelNote.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelNote.ImageAlign")));
			this.m_labelNote.ImageIndex = ((int)(resources.GetObject("m_labelNote.ImageIndex")));
			this.m_labelNote.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelNote.ImeMode")));
			this.m_labelNote.Location = ((System.Drawing.Point)(resources.GetObject("m_labelNote.Location")));
			this.m_labelNote.Name = "m_labelNote";
			this.m_labelNote.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelNote.RightToLeft")));
			this.m_labelNote.Size = ((System.Drawing.Size)(resources.GetObject("m_labelNote.Size")));
			this.m_labelNote.TabIndex = ((int)(resources.GetObject("m_labelNote.TabIndex")));
			this.m_labelNote.Text = resources.GetString("m_labelNote.Text");
			this.m_labelNote.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelNote.TextAlign")));
			this.m_labelNote.Visible = ((bool)(resources.GetObject("m_labelNote.Visible")));
			// 
			// m_tbCommandFilesFolder
			// 
			this.m_tbCommandFilesFolder.AccessibleDescription = ((string)(resources.GetObject("m_tbCommandFilesFolder.AccessibleDescription")));
			this.m_tbCommandFilesFolder.AccessibleName = ((string)(resources.GetObject("m_tbCommandFilesFolder.AccessibleName")));
			this.m_tbCommandFilesFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_tbCommandFilesFolder.Anchor")));
			this.m_tbCommandFilesFolder.AutoSize = ((bool)(resources.GetObject("m_tbCommandFilesFolder.AutoSize")));
			this.m_tbCommandFilesFolder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_tbCommandFilesFolder.BackgroundImage")));
			this.m_tbCommandFilesFolder.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_tbCommandFilesFolder.Dock")));
			this.m_tbCommandFilesFolder.Enabled = ((bool)(resources.GetObject("m_tbCommandFilesFolder.Enabled")));
			this.m_tbCommandFilesFolder.Font = ((System.Drawing.Font)(resources.GetObject("m_tbCommandFilesFolder.Font")));
			this.m_tbCommandFilesFolder.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_tbCommandFilesFolder.ImeMode")));
			this.m_tbCommandFilesFolder.Location = ((System.Drawing.Point)(resources.GetObject("m_tbCommandFilesFolder.Location")));
			this.m_tbCommandFilesFolder.MaxLength = ((int)(resources.GetObject("m_tbCommandFilesFolder.MaxLength")));
			this.m_tbCommandFilesFolder.Multiline = ((bool)(resources.GetObject("m_tbCommandFilesFolder.Multiline")));
			this.m_tbCommandFilesFolder.Name = "m_tbCommandFilesFolder";
			this.m_tbCommandFilesFolder.PasswordChar = ((char)(resources.GetObject("m_tbCommandFilesFolder.PasswordChar")));
			this.m_tbCommandFilesFolder.ReadOnly = true;
			this.m_tbCommandFilesFolder.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_tbCommandFilesFolder.RightToLeft")));
			this.m_tbCommandFilesFolder.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_tbCommandFilesFolder.ScrollBars")));
			this.m_tbCommandFilesFolder.Size = ((System.Drawing.Size)(resources.GetObject("m_tbCommandFilesFolder.Size")));
			this.m_tbCommandFilesFolder.TabIndex = ((int)(resources.GetObject("m_tbCommandFilesFolder.TabIndex")));
			this.m_tbCommandFilesFolder.TabStop = false;
			this.m_tbCommandFilesFolder.Text = resources.GetString("m_tbCommandFilesFolder.Text");
			this.m_tbCommandFilesFolder.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_tbCommandFilesFolder.TextAlign")));
			this.m_tbCommandFilesFolder.Visible = ((bool)(resources.GetObject("m_tbCommandFilesFolder.Visible")));
			this.m_tbCommandFilesFolder.WordWrap = ((bool)(resources.GetObject("m_tbCommandFilesFolder.WordWrap")));
			// 
			// m_labelPostImage
			// 
			this.m_labelPostImage.AccessibleDescription = ((string)(resources.GetObject("m_labelPostImage.AccessibleDescription")));
			this.m_labelPostImage.AccessibleName = ((string)(resources.GetObject("m_labelPostImage.AccessibleName")));
			this.m_labelPostImage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelPostImage.Anchor")));
			this.m_labelPostImage.AutoSize = ((bool)(resources.GetObject("m_labelPostImage.AutoSize")));
			this.m_labelPostImage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelPostImage.Dock")));
			this.m_labelPostImage.Enabled = ((bool)(resources.GetObject("m_labelPostImage.Enabled")));
			this.m_labelPostImage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.m_labelPostImage.Font = ((System.Drawing.Font)(resources.GetObject("m_labelPostImage.Font")));
			this.m_labelPostImage.Image = ((System.Drawing.Image)(resources.GetObject("m_labelPostImage.Image")));
			this.m_labelPostImage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelPostImage.ImageAlign")));
			this.m_labelPostImage.ImageIndex = ((int)(resources.GetObject("m_labelPostImage.ImageIndex")));
			this.m_labelPostImage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelPostImage.ImeMode")));
			this.m_labelPostImage.Location = ((System.Drawing.Point)(resources.GetObject("m_labelPostImage.Location")));
			this.m_labelPostImage.Name = "m_labelPostImage";
			this.m_labelPostImage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelPostImage.RightToLeft")));
			this.m_labelPostImage.Size = ((System.Drawing.Size)(resources.GetObject("m_labelPostImage.Size")));
			this.m_labelPostImage.TabIndex = ((int)(resources.GetObject("m_labelPostImage.TabIndex")));
			this.m_labelPostImage.Text = resources.GetString("m_labelPostImage.Text");
			this.m_labelPostImage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelPostImage.TextAlign")));
			this.m_labelPostImage.Visible = ((bool)(resources.GetObject("m_labelPostImage.Visible")));
			// 
			// m_cbPostImage
			// 
			this.m_cbPostImage.AccessibleDescription = ((string)(resources.GetObject("m_cbPostImage.AccessibleDescription")));
			this.m_cbPostImage.AccessibleName = ((string)(resources.GetObject("m_cbPostImage.AccessibleName")));
			this.m_cbPostImage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbPostImage.Anchor")));
			this.m_cbPostImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbPostImage.BackgroundImage")));
			this.m_cbPostImage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbPostImage.Dock")));
			this.m_cbPostImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbPostImage.Enabled = ((bool)(resources.GetObject("m_cbPostImage.Enabled")));
			this.m_cbPostImage.Font = ((System.Drawing.Font)(resources.GetObject("m_cbPostImage.Font")));
			this.m_cbPostImage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbPostImage.ImeMode")));
			this.m_cbPostImage.IntegralHeight = ((bool)(resources.GetObject("m_cbPostImage.IntegralHeight")));
			this.m_cbPostImage.ItemHeight = ((int)(resources.GetObject("m_cbPostImage.ItemHeight")));
			this.m_cbPostImage.Location = ((System.Drawing.Point)(resources.GetObject("m_cbPostImage.Location")));
			this.m_cbPostImage.MaxDropDownItems = ((int)(resources.GetObject("m_cbPostImage.MaxDropDownItems")));
			this.m_cbPostImage.MaxLength = ((int)(resources.GetObject("m_cbPostImage.MaxLength")));
			this.m_cbPostImage.Name = "m_cbPostImage";
			this.m_cbPostImage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbPostImage.RightToLeft")));
			this.m_cbPostImage.Size = ((System.Drawing.Size)(resources.GetObject("m_cbPostImage.Size")));
			this.m_cbPostImage.TabIndex = ((int)(resources.GetObject("m_cbPostImage.TabIndex")));
			this.m_cbPostImage.Text = resources.GetString("m_cbPostImage.Text");
			this.m_cbPostImage.Visible = ((bool)(resources.GetObject("m_cbPostImage.Visible")));
			this.m_cbPostImage.SelectionChangeCommitted += new System.EventHandler(this.OnSelectionChanged);
			// 
			// m_udPostImageTimeout
			// 
			this.m_udPostImageTimeout.AccessibleDescription = ((string)(resources.GetObject("m_udPostImageTimeout.AccessibleDescription")));
			this.m_udPostImageTimeout.AccessibleName = ((string)(resources.GetObject("m_udPostImageTimeout.AccessibleName")));
			this.m_udPostImageTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_udPostImageTimeout.Anchor")));
			this.m_udPostImageTimeout.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_udPostImageTimeout.Dock")));
			this.m_udPostImageTimeout.Enabled = ((bool)(resources.GetObject("m_udPostImageTimeout.Enabled")));
			this.m_udPostImageTimeout.Font = ((System.Drawing.Font)(resources.GetObject("m_udPostImageTimeout.Font")));
			this.m_udPostImageTimeout.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_udPostImageTimeout.ImeMode")));
			this.m_udPostImageTimeout.Location = ((System.Drawing.Point)(resources.GetObject("m_udPostImageTimeout.Location")));
			this.m_udPostImageTimeout.Maximum = new System.Decimal(new int[] {
																																				 MAX_TIMEOUT,
																																				 0,
																																				 0,
																																				 0});
			this.m_udPostImageTimeout.Name = "m_udPostImageTimeout";
			this.m_udPostImageTimeout.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_udPostImageTimeout.RightToLeft")));
			this.m_udPostImageTimeout.Size = ((System.Drawing.Size)(resources.GetObject("m_udPostImageTimeout.Size")));
			this.m_udPostImageTimeout.TabIndex = ((int)(resources.GetObject("m_udPostImageTimeout.TabIndex")));
			this.m_udPostImageTimeout.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_udPostImageTimeout.TextAlign")));
			this.m_udPostImageTimeout.ThousandsSeparator = ((bool)(resources.GetObject("m_udPostImageTimeout.ThousandsSeparator")));
			this.m_udPostImageTimeout.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("m_udPostImageTimeout.UpDownAlign")));
			this.m_udPostImageTimeout.Value = new System.Decimal(new int[] {
																																			 60,
																																			 0,
																																			 0,
																																			 0});
			this.m_udPostImageTimeout.Visible = ((bool)(resources.GetObject("m_udPostImageTimeout.Visible")));
			// 
			// WizPageCreateImageScripts
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																	this.m_tbCommandFilesFolder,
																																	this.m_labelNote,
																																	this.m_udPostSnapTimeout,
																																	this.m_labelPostSnap,
																																	this.m_cbPostSnap,
																																	this.m_udPreImageTimeout,
																																	this.m_labelPreImage,
																																	this.m_labelTimeout,
																																	this.m_cbPreImage,
																																	this.m_labelPostImage,
																																	this.m_cbPostImage,
																																	this.m_udPostImageTimeout});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.HeaderDescription = "To integrate with existing backup systems, V2i Protector can run command files during the backup process.";
			this.HeaderTitle = "Command Files";
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "WizPageCreateImageScripts";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Load += new System.EventHandler(this.OnLoad);
			((System.ComponentModel.ISupportInitialize)(this.m_udPreImageTimeout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_udPostSnapTimeout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_udPostImageTimeout)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void OnLoad(object sender, System.EventArgs e)
		{
			try
			{
				// Get this server's command file folder
				m_tbCommandFilesFolder.Text = m_Protector.CommandFilesFolder;
			}
			catch (Exception ex)
			{
				// Failure is only reported. The folder box keeps its resource text, which
				// AssignCommandFile later copies into every command file.
				MessageBox.Show(StringTable.Format(Str.ERR_COMMANDFILE_FOLDER, ex.Message), this.ParentForm.Text, 
					MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		public override void Activate()
		{
			try
			{
				// Get the available command files
				System.Array command_files = (System.Array)m_Protector.CommandFiles;

				// Add the list of available command files
				foreach (ComboBox cb in new ComboBox[] { m_cbPreImage, m_cbPostSnap, m_cbPostImage })
				{
					// Clearing first means a repeated Activate rebuilds the list instead of
					// appending duplicates.
					cb.Items.Clear();
					cb.Items.Add(COMMAND_FILE_NONE);
					// Selecting the none entry before the files are added makes it the default
					// when the job has no entry for a slot.
					cb.SelectedIndex = 0;					
					foreach (object cf in command_files) 
						cb.Items.Add(cf);
				}

				// Assign this schedule's command files
				PQV2IOBJLib.CommandFile commandFile = null;
				if (null != (commandFile = m_ImageJob.get_CommandFile(COMMAND_FILE_PREIMAGE)))
				{
					// The match is exact text against the listed names. If the job's filename is
					// absent, FindStringExact returns -1.
					m_cbPreImage.SelectedIndex = m_cbPreImage.FindStringExact(commandFile.Filename);
					// NumericUpDown throws if the stored timeout is outside 0..MAX_TIMEOUT. The
					// catch below reports that error.
					m_udPreImageTimeout.Value = commandFile.Timeout;
				}
				if (null != (commandFile = m_ImageJob.get_CommandFile(COMMAND_FILE_POSTSNAP)))
				{
					m_cbPostSnap.SelectedIndex = m_cbPostSnap.FindStringExact(commandFile.Filename);
					m_udPostSnapTimeout.Value = commandFile.Timeout;
				}
				if (null != (commandFile = m_ImageJob.get_CommandFile(COMMAND_FILE_POSTIMAGE)))
				{
					m_cbPostImage.SelectedIndex = m_cbPostImage.FindStringExact(commandFile.Filename);
					m_udPostImageTimeout.Value = commandFile.Timeout;
				}
				// SelectionChangeCommitted fires only on user edits, not on the SelectedIndex
				// assignments above, so this call syncs the enabled state by hand.
				OnSelectionChanged(null, null);
				m_cbPreImage.Focus();
			}
			catch (Exception ex)
			{
				MessageBox.Show(StringTable.Format(Str.ERR_COMMANDFILE_PROPERTIES, ex.Message), this.ParentForm.Text, 
					MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void OnSelectionChanged(object sender, System.EventArgs e)
		{
			// SelectedItem is null when nothing is selected. In that case Equals is false and the
			// timeout box stays enabled.
			m_udPreImageTimeout.Enabled = !COMMAND_FILE_NONE.Equals(m_cbPreImage.SelectedItem);
			m_udPostSnapTimeout.Enabled = !COMMAND_FILE_NONE.Equals(m_cbPostSnap.SelectedItem);
			m_udPostImageTimeout.Enabled = !COMMAND_FILE_NONE.Equals(m_cbPostImage.SelectedItem);
		}

		public override bool Next()
		{
			try
			{
				// Assign this schedule's command files
				AssignCommandFile(COMMAND_FILE_PREIMAGE, (string)m_cbPreImage.SelectedItem, (int)m_udPreImageTimeout.Value);
				AssignCommandFile(COMMAND_FILE_POSTSNAP, (string)m_cbPostSnap.SelectedItem, (int)m_udPostSnapTimeout.Value);
				AssignCommandFile(COMMAND_FILE_POSTIMAGE, (string)m_cbPostImage.SelectedItem, (int)m_udPostImageTimeout.Value);
			}
			catch (Exception ex)
			{
				MessageBox.Show(StringTable.Format(Str.ERR_UPDATING_SETTINGS, ex.Message), this.ParentForm.Text, 
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				// Slots assigned before the failing call stay changed. For example, if the
				// POSTSNAP call throws, PREIMAGE has already been written to the job.
				return false;
			}

			return true;
		}

		private void AssignCommandFile(string sName, string sCommandFile, int nTimeout)
		{
			// Choosing none clears the slot by passing null rather than storing an empty command
			// file.
			if (COMMAND_FILE_NONE.Equals(sCommandFile))
			{
				m_ImageJob.set_CommandFile(sName, null);
				return;
			}

			PQV2IOBJLib.CommandFile commandFile = new PQV2IOBJLib.CommandFile();
			// Each command file takes its folder from the read-only box that OnLoad filled.
			commandFile.Folder = m_tbCommandFilesFolder.Text;
			commandFile.Filename = sCommandFile;
			commandFile.Timeout = nTimeout;
			commandFile.Name = sName;
			m_ImageJob.set_CommandFile(sName, commandFile);
		}
	}
}
