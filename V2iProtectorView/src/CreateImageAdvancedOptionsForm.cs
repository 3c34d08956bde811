/*
 * Dialog that edits the disk-image options of an ImageJob assigned through the ImageJob property
 * before the form is shown. OnLoad copies the job's sector settings and stored password into the
 * controls, and OnOk writes them back when OK is clicked. Any edit to either password box sets
 * m_bNewPassword, and only then does OnOk check that the two boxes match and store the new
 * password. If OnOk fails, it shows the error and resets DialogResult so the dialog stays open.
 */
namespace V2iProtectorView
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using PQV2IOBJLib;

    public class CreateImageAdvancedOptionsForm : Form
    {
        private Button m_btnCancel;
        private Button m_btnOk;
        private CheckBox m_cbBadSectors;
        private CheckBox m_cbSmart;
        private CheckBox m_cbUsePassword;
        private Label m_labelPasswordConfirm;
        private Label m_labelPassword;
        private TextBox m_tbPasswordConfirm;
        private TextBox m_tbPassword;
        /// <summary>
        /// Must be set before the form loads; if it is null, OnLoad catches the resulting exception
        /// and only shows a message.
        /// </summary>
        private PQV2IOBJLib.ImageJob m_ImageJob = null;
        /// <summary>
        /// True once either password box has been edited since load; OnOk stores a password only
        /// when this is set.
        /// </summary>
        private bool m_bNewPassword = false;

        private Container components = null;

        public CreateImageAdvancedOptionsForm()
        {
            this.InitializeComponent();

            this.Text = StringTable.GetString(Str.CB_ADVANCEDOPTIONS_TITLE);
            m_btnOk.Text = StringTable.GetString(Str.BUTTON_OK);
            m_btnCancel.Text = StringTable.GetString(Str.BUTTON_CANCEL);
            m_cbUsePassword.Text = StringTable.GetString(Str.CB_ADVANCEDOPTIONS_USEPASSWORD);
            m_labelPassword.Text = StringTable.GetString(Str.LABEL_ADVANCEDOPTIONS_PASSWORD);
            m_labelPasswordConfirm.Text = StringTable.GetString(Str.LABEL_ADVANCEDOPTIONS_CONFIRMPASSWORD);
            m_cbBadSectors.Text = StringTable.GetString(Str.CB_ADVANCEDOPTIONS_BADSECTORS);
            m_cbSmart.Text = StringTable.GetString(Str.CB_ADVANCEDOPTIONS_SMARTSECTOR);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CreateImageAdvancedOptionsForm));
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_btnOk = new System.Windows.Forms.Button();
            this.m_cbBadSectors = new System.Windows.Forms.CheckBox();
            this.m_cbSmart = new System.Windows.Forms.CheckBox();
            this.m_cbUsePassword = new System.Windows.Forms.CheckBox();
            this.m_labelPasswordConfirm = new System.Windows.Forms.Label();
            this.m_labelPassword = new System.Windows.Forms.Label();
            this.m_tbPasswordConfirm = new System.Windows.Forms.TextBox();
            this.m_tbPassword = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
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
            this.m_btnOk.Click += new System.EventHandler(this.OnOk);
            // 
            // m_cbBadSectors
            // 
            this.m_cbBadSectors.AccessibleDescription = ((string)(resources.GetObject("m_cbBadSectors.AccessibleDescription")));
            this.m_cbBadSectors.AccessibleName = ((string)(resources.GetObject("m_cbBadSectors.AccessibleName")));
            this.m_cbBadSectors.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbBadSectors.Anchor")));
            this.m_cbBadSectors.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_cbBadSectors.Appearance")));
            this.m_cbBadSectors.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbBadSectors.BackgroundImage")));
            this.m_cbBadSectors.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbBadSectors.CheckAlign")));
            this.m_cbBadSectors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbBadSectors.Dock")));
            this.m_cbBadSectors.Enabled = ((bool)(resources.GetObject("m_cbBadSectors.Enabled")));
            this.m_cbBadSectors.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_cbBadSectors.FlatStyle")));
            this.m_cbBadSectors.Font = ((System.Drawing.Font)(resources.GetObject("m_cbBadSectors.Font")));
            this.m_cbBadSectors.Image = ((System.Drawing.Image)(resources.GetObject("m_cbBadSectors.Image")));
            this.m_cbBadSectors.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbBadSectors.ImageAlign")));
            this.m_cbBadSectors.ImageIndex = ((int)(resources.GetObject("m_cbBadSectors.ImageIndex")));
            this.m_cbBadSectors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbBadSectors.ImeMode")));
            this.m_cbBadSectors.Location = ((System.Drawing.Point)(resources.GetObject("m_cbBadSectors.Location")));
            this.m_cbBadSectors.Name = "m_cbBadSectors";
            this.m_cbBadSectors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbBadSectors.RightToLeft")));
            this.m_cbBadSectors.Size = ((System.Drawing.Size)(resources.GetObject("m_cbBadSectors.Size")));
            this.m_cbBadSectors.TabIndex = ((int)(resources.GetObject("m_cbBadSectors.TabIndex")));
            this.m_cbBadSectors.Text = resources.GetString("m_cbBadSectors.Text");
            this.m_cbBadSectors.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbBadSectors.TextAlign")));
            this.m_cbBadSectors.Visible = ((bool)(resources.GetObject("m_cbBadSectors.Visible")));
            // 
            // m_cbSmart
            // 
            this.m_cbSmart.AccessibleDescription = ((string)(resources.GetObject("m_cbSmart.AccessibleDescription")));
            this.m_cbSmart.AccessibleName = ((string)(resources.GetObject("m_cbSmart.AccessibleName")));
            this.m_cbSmart.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbSmart.Anchor")));
            this.m_cbSmart.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_cbSmart.Appearance")));
            this.m_cbSmart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbSmart.BackgroundImage")));
            this.m_cbSmart.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbSmart.CheckAlign")));
            this.m_cbSmart.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbSmart.Dock")));
            this.m_cbSmart.Enabled = ((bool)(resources.GetObject("m_cbSmart.Enabled")));
            this.m_cbSmart.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_cbSmart.FlatStyle")));
            this.m_cbSmart.Font = ((System.Drawing.Font)(resources.GetObject("m_cbSmart.Font")));
            this.m_cbSmart.Image = ((System.Drawing.Image)(resources.GetObject("m_cbSmart.Image")));
            this.m_cbSmart.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbSmart.ImageAlign")));
            this.m_cbSmart.ImageIndex = ((int)(resources.GetObject("m_cbSmart.ImageIndex")));
            this.m_cbSmart.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbSmart.ImeMode")));
            this.m_cbSmart.Location = ((System.Drawing.Point)(resources.GetObject("m_cbSmart.Location")));
            this.m_cbSmart.Name = "m_cbSmart";
            this.m_cbSmart.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbSmart.RightToLeft")));
            this.m_cbSmart.Size = ((System.Drawing.Size)(resources.GetObject("m_cbSmart.Size")));
            this.m_cbSmart.TabIndex = ((int)(resources.GetObject("m_cbSmart.TabIndex")));
            this.m_cbSmart.Text = resources.GetString("m_cbSmart.Text");
            this.m_cbSmart.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbSmart.TextAlign")));
            this.m_cbSmart.Visible = ((bool)(resources.GetObject("m_cbSmart.Visible")));
            // 
            // m_cbUsePassword
            // 
            this.m_cbUsePassword.AccessibleDescription = ((string)(resources.GetObject("m_cbUsePassword.AccessibleDescription")));
            this.m_cbUsePassword.AccessibleName = ((string)(resources.GetObject("m_cbUsePassword.AccessibleName")));
            this.m_cbUsePassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbUsePassword.Anchor")));
            this.m_cbUsePassword.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_cbUsePassword.Appearance")));
            this.m_cbUsePassword.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbUsePassword.BackgroundImage")));
            this.m_cbUsePassword.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbUsePassword.CheckAlign")));
            this.m_cbUsePassword.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbUsePassword.Dock")));
            this.m_cbUsePassword.Enabled = ((bool)(resources.GetObject("m_cbUsePassword.Enabled")));
            this.m_cbUsePassword.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_cbUsePassword.FlatStyle")));
            this.m_cbUsePassword.Font = ((System.Drawing.Font)(resources.GetObject("m_cbUsePassword.Font")));
            this.m_cbUsePassword.Image = ((System.Drawing.Image)(resources.GetObject("m_cbUsePassword.Image")));
            this.m_cbUsePassword.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbUsePassword.ImageAlign")));
            this.m_cbUsePassword.ImageIndex = ((int)(resources.GetObject("m_cbUsePassword.ImageIndex")));
            this.m_cbUsePassword.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbUsePassword.ImeMode")));
            this.m_cbUsePassword.Location = ((System.Drawing.Point)(resources.GetObject("m_cbUsePassword.Location")));
            this.m_cbUsePassword.Name = "m_cbUsePassword";
            this.m_cbUsePassword.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbUsePassword.RightToLeft")));
            this.m_cbUsePassword.Size = ((System.Drawing.Size)(resources.GetObject("m_cbUsePassword.Size")));
            this.m_cbUsePassword.TabIndex = ((int)(resources.GetObject("m_cbUsePassword.TabIndex")));
            this.m_cbUsePassword.Text = resources.GetString("m_cbUsePassword.Text");
            this.m_cbUsePassword.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbUsePassword.TextAlign")));
            this.m_cbUsePassword.Visible = ((bool)(resources.GetObject("m_cbUsePassword.Visible")));
            this.m_cbUsePassword.CheckedChanged += new System.EventHandler(this.OnPasswordCheckChanged);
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
            this.m_tbPasswordConfirm.TextChanged += new System.EventHandler(this.OnPasswordTextChanged);
            this.m_tbPasswordConfirm.Enter += new System.EventHandler(this.OnPasswordTextBoxEnter);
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
            this.m_tbPassword.TextChanged += new System.EventHandler(this.OnPasswordTextChanged);
            this.m_tbPassword.Enter += new System.EventHandler(this.OnPasswordTextBoxEnter);
            // 
            // CreateImageAdvancedOptionsForm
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
                                                                          this.m_cbUsePassword,
                                                                          this.m_labelPasswordConfirm,
                                                                          this.m_labelPassword,
                                                                          this.m_tbPasswordConfirm,
                                                                          this.m_tbPassword,
                                                                          this.m_cbBadSectors,
                                                                          this.m_cbSmart,
                                                                          this.m_btnCancel,
                                                                          this.m_btnOk});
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
            this.Name = "CreateImageAdvancedOptionsForm";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Visible = ((bool)(resources.GetObject("$this.Visible")));
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);

        }

        private void OnPasswordCheckChanged(object sender, EventArgs e)
        {
            // One checkbox enables or disables both password labels and both text boxes together.
            m_labelPassword.Enabled = m_labelPasswordConfirm.Enabled = m_tbPassword.Enabled = m_tbPasswordConfirm.Enabled = m_cbUsePassword.Checked;
            if (m_cbUsePassword.Checked)
            {
                m_tbPassword.Focus();
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
			try {
				// The checkbox shows the inverse of SmartSector, and OnOk inverts it back.
				m_cbSmart.Checked = !m_ImageJob.SmartSector;
				m_cbBadSectors.Checked = m_ImageJob.SkipBadSectors;

				m_cbUsePassword.Checked = (m_ImageJob.EncryptedPassword != null && m_ImageJob.EncryptedPassword.Length != 0);
				// Filling the boxes raises TextChanged, which sets m_bNewPassword, so it is
				// cleared again below.
				m_tbPassword.Text = m_tbPasswordConfirm.Text = m_ImageJob.EncryptedPassword;

				// Setting Checked raises CheckedChanged only when the value changes, so this call
				// syncs the enabled state in every case.
				OnPasswordCheckChanged(null, null);

				m_bNewPassword = false;
			} catch( Exception ex ) {
				MessageBox.Show(StringTable.Format(Str.ERR_IMAGEJOB_PROPERTIES, ex.Message),
					this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
        }

        private void OnOk(object sender, EventArgs e)
        {
			try {
				// These settings are written to the job even if password validation below throws.
				m_ImageJob.SmartSector = !m_cbSmart.Checked;
				m_ImageJob.SkipBadSectors = m_cbBadSectors.Checked;

				if (m_cbUsePassword.Checked)
				{
					if (m_tbPassword.Text.Length == 0)
					{
						throw new Exception(StringTable.GetString(Str.ERR_PASSWORD_REQUIRED));
					}
					// An unedited password is kept as it is, without a match check.
					if (m_bNewPassword)
					{
						if (m_tbPassword.Text != m_tbPasswordConfirm.Text)
						{
							throw new Exception(StringTable.GetString(Str.ERR_PASSWORD_MISMATCH));
						}
						// password changed
						m_ImageJob.Password = m_tbPassword.Text;
						// Only a newly stored password sets ForceNextBase.
						m_ImageJob.ForceNextBase = true;
					}
				}
				else
				{
					// Unchecking the box clears any password on the job.
					m_ImageJob.Password = null;
				}
			} catch (Exception ex) {
                MessageBox.Show(StringTable.Format(Str.ERR_UPDATING_SETTINGS, ex.Message), 
					this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				// The OK button has already set DialogResult to OK, so resetting it to None keeps
				// the dialog open.
				this.DialogResult = DialogResult.None;
			}
        }

        private void OnPasswordTextChanged(object sender, EventArgs e)
        {
            m_bNewPassword = true;
        }

        private void OnPasswordTextBoxEnter(object sender, EventArgs e)
        {
            // The handler is attached to both password boxes, so the box that gets focus is taken
            // from sender.
            TextBox tb = sender as TextBox;
            if (tb != null)
            {
                tb.SelectAll();
            }
        }

        public PQV2IOBJLib.ImageJob ImageJob
        {
            get { return m_ImageJob; }
            set { m_ImageJob = value; }
        }
    }
}
