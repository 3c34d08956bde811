/*
 * Shows a fixed-size about dialog for the product behind a ProtectorAuto automation object, which
 * the caller passes to the constructor. The constructor tries to replace the resource picture with
 * a localized bitmap. When the form loads, OnLoad fills the labels from localized strings and from
 * the object's About and License data, and may show an expiry notice first. The OK button is both
 * the accept and the cancel button, so Enter and Esc both close the dialog with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using PQV2IAUTOLib;
using PQV2IOBJLib;


namespace V2iProtectorView
{
	public class AboutForm : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Button m_btnOk;
        private System.Windows.Forms.Label m_labelProduct;
        private System.Windows.Forms.Label m_labelCopyright;
        private System.Windows.Forms.Label m_labelVersion;
        private System.Windows.Forms.TextBox m_tbSerialNumber;
        private System.Windows.Forms.Label m_labelSerialNumber;
        private System.Windows.Forms.PictureBox m_pictureBox;
        private System.Windows.Forms.Button m_btnTechSupport;
        private System.Windows.Forms.Label m_labelWarning;
        private System.Windows.Forms.Label m_labelSplitter;
        private System.Windows.Forms.TabControl m_tabAbout;
        private System.Windows.Forms.TabPage m_tabpgGeneral;
        private System.Windows.Forms.Label m_labelSplitter1;
        private System.Windows.Forms.Label m_labelSplitter2;


        /// <summary>
        /// Read only in OnLoad; if it is null, the first property access throws and the catch there
        /// reports the error.
        /// </summary>
        private ProtectorAuto m_Protector = null;

        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public AboutForm( ProtectorAuto protector)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            m_Protector = protector;
            // A missing or unreadable bitmap file is ignored, and the picture loaded from
            // resources in InitializeComponent stays in place.
            try
            {

                m_pictureBox.Image = new Bitmap( ProtectorUtils.GetLocaleFolder(Environment.CurrentDirectory) + @"\" + StringTable.GetString( Str.FILE_ABOUT_GRAPHIC ) );
            }
            catch
            {
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AboutForm));
            this.m_btnOk = new System.Windows.Forms.Button();
            this.m_labelProduct = new System.Windows.Forms.Label();
            this.m_labelCopyright = new System.Windows.Forms.Label();
            this.m_labelVersion = new System.Windows.Forms.Label();
            this.m_labelSerialNumber = new System.Windows.Forms.Label();
            this.m_tbSerialNumber = new System.Windows.Forms.TextBox();
            this.m_pictureBox = new System.Windows.Forms.PictureBox();
            this.m_btnTechSupport = new System.Windows.Forms.Button();
            this.m_labelWarning = new System.Windows.Forms.Label();
            this.m_labelSplitter = new System.Windows.Forms.Label();
            this.m_tabAbout = new System.Windows.Forms.TabControl();
            this.m_tabpgGeneral = new System.Windows.Forms.TabPage();
            this.m_labelSplitter2 = new System.Windows.Forms.Label();
            this.m_labelSplitter1 = new System.Windows.Forms.Label();
            this.m_tabAbout.SuspendLayout();
            this.m_tabpgGeneral.SuspendLayout();
            this.SuspendLayout();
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
            // m_labelProduct
            // 
            this.m_labelProduct.AccessibleDescription = ((string)(resources.GetObject("m_labelProduct.AccessibleDescription")));
            this.m_labelProduct.AccessibleName = ((string)(resources.GetObject("m_labelProduct.AccessibleName")));
            this.m_labelProduct.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelProduct.Anchor")));
            this.m_labelProduct.AutoSize = ((bool)(resources.GetObject("m_labelProduct.AutoSize")));
            this.m_labelProduct.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelProduct.Dock")));
            this.m_labelProduct.Enabled = ((bool)(resources.GetObject("m_labelProduct.Enabled")));
            this.m_labelProduct.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_labelProduct.Font = ((System.Drawing.Font)(resources.GetObject("m_labelProduct.Font")));
            this.m_labelProduct.Image = ((System.Drawing.Image)(resources.GetObject("m_labelProduct.Image")));
            this.m_labelProduct.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelProduct.ImageAlign")));
            this.m_labelProduct.ImageIndex = ((int)(resources.GetObject("m_labelProduct.ImageIndex")));
            this.m_labelProduct.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelProduct.ImeMode")));
            this.m_labelProduct.Location = ((System.Drawing.Point)(resources.GetObject("m_labelProduct.Location")));
            this.m_labelProduct.Name = "m_labelProduct";
            this.m_labelProduct.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelProduct.RightToLeft")));
            this.m_labelProduct.Size = ((System.Drawing.Size)(resources.GetObject("m_labelProduct.Size")));
            this.m_labelProduct.TabIndex = ((int)(resources.GetObject("m_labelProduct.TabIndex")));
            this.m_labelProduct.Text = resources.GetString("m_labelProduct.Text");
            this.m_labelProduct.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelProduct.TextAlign")));
            this.m_labelProduct.Visible = ((bool)(resources.GetObject("m_labelProduct.Visible")));
            // 
            // m_labelCopyright
            // 
            this.m_labelCopyright.AccessibleDescription = ((string)(resources.GetObject("m_labelCopyright.AccessibleDescription")));
            this.m_labelCopyright.AccessibleName = ((string)(resources.GetObject("m_labelCopyright.AccessibleName")));
            this.m_labelCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelCopyright.Anchor")));
            this.m_labelCopyright.AutoSize = ((bool)(resources.GetObject("m_labelCopyright.AutoSize")));
            this.m_labelCopyright.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelCopyright.Dock")));
            this.m_labelCopyright.Enabled = ((bool)(resources.GetObject("m_labelCopyright.Enabled")));
            this.m_labelCopyright.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_labelCopyright.Font = ((System.Drawing.Font)(resources.GetObject("m_labelCopyright.Font")));
            this.m_labelCopyright.Image = ((System.Drawing.Image)(resources.GetObject("m_labelCopyright.Image")));
            this.m_labelCopyright.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelCopyright.ImageAlign")));
            this.m_labelCopyright.ImageIndex = ((int)(resources.GetObject("m_labelCopyright.ImageIndex")));
            this.m_labelCopyright.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelCopyright.ImeMode")));
            this.m_labelCopyright.Location = ((System.Drawing.Point)(resources.GetObject("m_labelCopyright.Location")));
            this.m_labelCopyright.Name = "m_labelCopyright";
            this.m_labelCopyright.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelCopyright.RightToLeft")));
            this.m_labelCopyright.Size = ((System.Drawing.Size)(resources.GetObject("m_labelCopyright.Size")));
            this.m_labelCopyright.TabIndex = ((int)(resources.GetObject("m_labelCopyright.TabIndex")));
            this.m_labelCopyright.Text = resources.GetString("m_labelCopyright.Text");
            this.m_labelCopyright.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelCopyright.TextAlign")));
            this.m_labelCopyright.Visible = ((bool)(resources.GetObject("m_labelCopyright.Visible")));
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
            // m_tbSerialNumber
            // 
            this.m_tbSerialNumber.AccessibleDescription = ((string)(resources.GetObject("m_tbSerialNumber.AccessibleDescription")));
            this.m_tbSerialNumber.AccessibleName = ((string)(resources.GetObject("m_tbSerialNumber.AccessibleName")));
            this.m_tbSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_tbSerialNumber.Anchor")));
            this.m_tbSerialNumber.AutoSize = ((bool)(resources.GetObject("m_tbSerialNumber.AutoSize")));
            this.m_tbSerialNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_tbSerialNumber.BackgroundImage")));
            this.m_tbSerialNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_tbSerialNumber.Dock")));
            this.m_tbSerialNumber.Enabled = ((bool)(resources.GetObject("m_tbSerialNumber.Enabled")));
            this.m_tbSerialNumber.Font = ((System.Drawing.Font)(resources.GetObject("m_tbSerialNumber.Font")));
            this.m_tbSerialNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_tbSerialNumber.ImeMode")));
            this.m_tbSerialNumber.Location = ((System.Drawing.Point)(resources.GetObject("m_tbSerialNumber.Location")));
            this.m_tbSerialNumber.MaxLength = ((int)(resources.GetObject("m_tbSerialNumber.MaxLength")));
            this.m_tbSerialNumber.Multiline = ((bool)(resources.GetObject("m_tbSerialNumber.Multiline")));
            this.m_tbSerialNumber.Name = "m_tbSerialNumber";
            this.m_tbSerialNumber.PasswordChar = ((char)(resources.GetObject("m_tbSerialNumber.PasswordChar")));
            this.m_tbSerialNumber.ReadOnly = true;
            this.m_tbSerialNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_tbSerialNumber.RightToLeft")));
            this.m_tbSerialNumber.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_tbSerialNumber.ScrollBars")));
            this.m_tbSerialNumber.Size = ((System.Drawing.Size)(resources.GetObject("m_tbSerialNumber.Size")));
            this.m_tbSerialNumber.TabIndex = ((int)(resources.GetObject("m_tbSerialNumber.TabIndex")));
            this.m_tbSerialNumber.Text = resources.GetString("m_tbSerialNumber.Text");
            this.m_tbSerialNumber.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_tbSerialNumber.TextAlign")));
            this.m_tbSerialNumber.Visible = ((bool)(resources.GetObject("m_tbSerialNumber.Visible")));
            this.m_tbSerialNumber.WordWrap = ((bool)(resources.GetObject("m_tbSerialNumber.WordWrap")));
            // 
            // m_pictureBox
            // 
            this.m_pictureBox.AccessibleDescription = ((string)(resources.GetObject("m_pictureBox.AccessibleDescription")));
            this.m_pictureBox.AccessibleName = ((string)(resources.GetObject("m_pictureBox.AccessibleName")));
            this.m_pictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pictureBox.Anchor")));
            this.m_pictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pictureBox.BackgroundImage")));
            this.m_pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_pictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pictureBox.Dock")));
            this.m_pictureBox.Enabled = ((bool)(resources.GetObject("m_pictureBox.Enabled")));
            this.m_pictureBox.Font = ((System.Drawing.Font)(resources.GetObject("m_pictureBox.Font")));
            this.m_pictureBox.Image = ((System.Drawing.Bitmap)(resources.GetObject("m_pictureBox.Image")));
            this.m_pictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pictureBox.ImeMode")));
            this.m_pictureBox.Location = ((System.Drawing.Point)(resources.GetObject("m_pictureBox.Location")));
            this.m_pictureBox.Name = "m_pictureBox";
            this.m_pictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pictureBox.RightToLeft")));
            this.m_pictureBox.Size = ((System.Drawing.Size)(resources.GetObject("m_pictureBox.Size")));
            this.m_pictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("m_pictureBox.SizeMode")));
            this.m_pictureBox.TabIndex = ((int)(resources.GetObject("m_pictureBox.TabIndex")));
            this.m_pictureBox.TabStop = false;
            this.m_pictureBox.Text = resources.GetString("m_pictureBox.Text");
            this.m_pictureBox.Visible = ((bool)(resources.GetObject("m_pictureBox.Visible")));
            // 
            // m_btnTechSupport
            // 
            this.m_btnTechSupport.AccessibleDescription = ((string)(resources.GetObject("m_btnTechSupport.AccessibleDescription")));
            this.m_btnTechSupport.AccessibleName = ((string)(resources.GetObject("m_btnTechSupport.AccessibleName")));
            this.m_btnTechSupport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnTechSupport.Anchor")));
            this.m_btnTechSupport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnTechSupport.BackgroundImage")));
            this.m_btnTechSupport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnTechSupport.Dock")));
            this.m_btnTechSupport.Enabled = ((bool)(resources.GetObject("m_btnTechSupport.Enabled")));
            this.m_btnTechSupport.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_btnTechSupport.FlatStyle")));
            this.m_btnTechSupport.Font = ((System.Drawing.Font)(resources.GetObject("m_btnTechSupport.Font")));
            this.m_btnTechSupport.Image = ((System.Drawing.Image)(resources.GetObject("m_btnTechSupport.Image")));
            this.m_btnTechSupport.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnTechSupport.ImageAlign")));
            this.m_btnTechSupport.ImageIndex = ((int)(resources.GetObject("m_btnTechSupport.ImageIndex")));
            this.m_btnTechSupport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnTechSupport.ImeMode")));
            this.m_btnTechSupport.Location = ((System.Drawing.Point)(resources.GetObject("m_btnTechSupport.Location")));
            this.m_btnTechSupport.Name = "m_btnTechSupport";
            this.m_btnTechSupport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnTechSupport.RightToLeft")));
            this.m_btnTechSupport.Size = ((System.Drawing.Size)(resources.GetObject("m_btnTechSupport.Size")));
            this.m_btnTechSupport.TabIndex = ((int)(resources.GetObject("m_btnTechSupport.TabIndex")));
            this.m_btnTechSupport.Text = resources.GetString("m_btnTechSupport.Text");
            this.m_btnTechSupport.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnTechSupport.TextAlign")));
            this.m_btnTechSupport.Visible = ((bool)(resources.GetObject("m_btnTechSupport.Visible")));
            this.m_btnTechSupport.Click += new System.EventHandler(this.m_btnTechSupport_Click);
            // 
            // m_labelWarning
            // 
            this.m_labelWarning.AccessibleDescription = ((string)(resources.GetObject("m_labelWarning.AccessibleDescription")));
            this.m_labelWarning.AccessibleName = ((string)(resources.GetObject("m_labelWarning.AccessibleName")));
            this.m_labelWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelWarning.Anchor")));
            this.m_labelWarning.AutoSize = ((bool)(resources.GetObject("m_labelWarning.AutoSize")));
            this.m_labelWarning.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelWarning.Dock")));
            this.m_labelWarning.Enabled = ((bool)(resources.GetObject("m_labelWarning.Enabled")));
            this.m_labelWarning.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_labelWarning.Font = ((System.Drawing.Font)(resources.GetObject("m_labelWarning.Font")));
            this.m_labelWarning.Image = ((System.Drawing.Image)(resources.GetObject("m_labelWarning.Image")));
            this.m_labelWarning.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelWarning.ImageAlign")));
            this.m_labelWarning.ImageIndex = ((int)(resources.GetObject("m_labelWarning.ImageIndex")));
            this.m_labelWarning.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelWarning.ImeMode")));
            this.m_labelWarning.Location = ((System.Drawing.Point)(resources.GetObject("m_labelWarning.Location")));
            this.m_labelWarning.Name = "m_labelWarning";
            this.m_labelWarning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelWarning.RightToLeft")));
            this.m_labelWarning.Size = ((System.Drawing.Size)(resources.GetObject("m_labelWarning.Size")));
            this.m_labelWarning.TabIndex = ((int)(resources.GetObject("m_labelWarning.TabIndex")));
            this.m_labelWarning.Text = resources.GetString("m_labelWarning.Text");
            this.m_labelWarning.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelWarning.TextAlign")));
            this.m_labelWarning.Visible = ((bool)(resources.GetObject("m_labelWarning.Visible")));
            // 
            // m_labelSplitter
            // 
            this.m_labelSplitter.AccessibleDescription = ((string)(resources.GetObject("m_labelSplitter.AccessibleDescription")));
            this.m_labelSplitter.AccessibleName = ((string)(resources.GetObject("m_labelSplitter.AccessibleName")));
            this.m_labelSplitter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelSplitter.Anchor")));
            this.m_labelSplitter.AutoSize = ((bool)(resources.GetObject("m_labelSplitter.AutoSize")));
            this.m_labelSplitter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_labelSplitter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelSplitter.Dock")));
            this.m_labelSplitter.Enabled = ((bool)(resources.GetObject("m_labelSplitter.Enabled")));
            this.m_labelSplitter.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_labelSplitter.Font = ((System.Drawing.Font)(resources.GetObject("m_labelSplitter.Font")));
            this.m_labelSplitter.Image = ((System.Drawing.Image)(resources.GetObject("m_labelSplitter.Image")));
            this.m_labelSplitter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelSplitter.ImageAlign")));
            this.m_labelSplitter.ImageIndex = ((int)(resources.GetObject("m_labelSplitter.ImageIndex")));
            this.m_labelSplitter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelSplitter.ImeMode")));
            this.m_labelSplitter.Location = ((System.Drawing.Point)(resources.GetObject("m_labelSplitter.Location")));
            this.m_labelSplitter.Name = "m_labelSplitter";
            this.m_labelSplitter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelSplitter.RightToLeft")));
            this.m_labelSplitter.Size = ((System.Drawing.Size)(resources.GetObject("m_labelSplitter.Size")));
            this.m_labelSplitter.TabIndex = ((int)(resources.GetObject("m_labelSplitter.TabIndex")));
            this.m_labelSplitter.Text = resources.GetString("m_labelSplitter.Text");
            this.m_labelSplitter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelSplitter.TextAlign")));
            this.m_labelSplitter.Visible = ((bool)(resources.GetObject("m_labelSplitter.Visible")));
            // 
            // m_tabAbout
            // 
            this.m_tabAbout.AccessibleDescription = ((string)(resources.GetObject("m_tabAbout.AccessibleDescription")));
            this.m_tabAbout.AccessibleName = ((string)(resources.GetObject("m_tabAbout.AccessibleName")));
            this.m_tabAbout.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("m_tabAbout.Alignment")));
            this.m_tabAbout.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_tabAbout.Anchor")));
            this.m_tabAbout.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("m_tabAbout.Appearance")));
            this.m_tabAbout.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_tabAbout.BackgroundImage")));
            this.m_tabAbout.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.m_tabpgGeneral});
            this.m_tabAbout.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_tabAbout.Dock")));
            this.m_tabAbout.Enabled = ((bool)(resources.GetObject("m_tabAbout.Enabled")));
            this.m_tabAbout.Font = ((System.Drawing.Font)(resources.GetObject("m_tabAbout.Font")));
            this.m_tabAbout.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_tabAbout.ImeMode")));
            this.m_tabAbout.ItemSize = ((System.Drawing.Size)(resources.GetObject("m_tabAbout.ItemSize")));
            this.m_tabAbout.Location = ((System.Drawing.Point)(resources.GetObject("m_tabAbout.Location")));
            this.m_tabAbout.Name = "m_tabAbout";
            this.m_tabAbout.Padding = ((System.Drawing.Point)(resources.GetObject("m_tabAbout.Padding")));
            this.m_tabAbout.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_tabAbout.RightToLeft")));
            this.m_tabAbout.SelectedIndex = 0;
            this.m_tabAbout.ShowToolTips = ((bool)(resources.GetObject("m_tabAbout.ShowToolTips")));
            this.m_tabAbout.Size = ((System.Drawing.Size)(resources.GetObject("m_tabAbout.Size")));
            this.m_tabAbout.TabIndex = ((int)(resources.GetObject("m_tabAbout.TabIndex")));
            this.m_tabAbout.Text = resources.GetString("m_tabAbout.Text");
            this.m_tabAbout.Visible = ((bool)(resources.GetObject("m_tabAbout.Visible")));
            // 
            // m_tabpgGeneral
            // 
            this.m_tabpgGeneral.AccessibleDescription = ((string)(resources.GetObject("m_tabpgGeneral.AccessibleDescription")));
            this.m_tabpgGeneral.AccessibleName = ((string)(resources.GetObject("m_tabpgGeneral.AccessibleName")));
            this.m_tabpgGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_tabpgGeneral.Anchor")));
            this.m_tabpgGeneral.AutoScroll = ((bool)(resources.GetObject("m_tabpgGeneral.AutoScroll")));
            this.m_tabpgGeneral.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_tabpgGeneral.AutoScrollMargin")));
            this.m_tabpgGeneral.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_tabpgGeneral.AutoScrollMinSize")));
            this.m_tabpgGeneral.BackColor = System.Drawing.SystemColors.Window;
            this.m_tabpgGeneral.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_tabpgGeneral.BackgroundImage")));
            this.m_tabpgGeneral.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.m_labelSplitter2,
            this.m_labelSplitter1,
            this.m_labelProduct,
            this.m_labelCopyright,
            this.m_pictureBox,
            this.m_labelSerialNumber,
            this.m_tbSerialNumber,
            this.m_btnTechSupport,
            this.m_labelVersion,
            this.m_labelSplitter,
            this.m_labelWarning});
            this.m_tabpgGeneral.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_tabpgGeneral.Dock")));
            this.m_tabpgGeneral.Enabled = ((bool)(resources.GetObject("m_tabpgGeneral.Enabled")));
            this.m_tabpgGeneral.Font = ((System.Drawing.Font)(resources.GetObject("m_tabpgGeneral.Font")));
            this.m_tabpgGeneral.ImageIndex = ((int)(resources.GetObject("m_tabpgGeneral.ImageIndex")));
            this.m_tabpgGeneral.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_tabpgGeneral.ImeMode")));
            this.m_tabpgGeneral.Location = ((System.Drawing.Point)(resources.GetObject("m_tabpgGeneral.Location")));
            this.m_tabpgGeneral.Name = "m_tabpgGeneral";
            this.m_tabpgGeneral.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_tabpgGeneral.RightToLeft")));
            this.m_tabpgGeneral.Size = ((System.Drawing.Size)(resources.GetObject("m_tabpgGeneral.Size")));
            this.m_tabpgGeneral.TabIndex = ((int)(resources.GetObject("m_tabpgGeneral.TabIndex")));
            this.m_tabpgGeneral.Text = resources.GetString("m_tabpgGeneral.Text");
            this.m_tabpgGeneral.ToolTipText = resources.GetString("m_tabpgGeneral.ToolTipText");
            this.m_tabpgGeneral.Visible = ((bool)(resources.GetObject("m_tabpgGeneral.Visible")));
            // 
            // m_labelSplitter2
            // 
            this.m_labelSplitter2.AccessibleDescription = ((string)(resources.GetObject("m_labelSplitter2.AccessibleDescription")));
            this.m_labelSplitter2.AccessibleName = ((string)(resources.GetObject("m_labelSplitter2.AccessibleName")));
            this.m_labelSplitter2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelSplitter2.Anchor")));
            this.m_labelSplitter2.AutoSize = ((bool)(resources.GetObject("m_labelSplitter2.AutoSize")));
            this.m_labelSplitter2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_labelSplitter2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelSplitter2.Dock")));
            this.m_labelSplitter2.Enabled = ((bool)(resources.GetObject("m_labelSplitter2.Enabled")));
            this.m_labelSplitter2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_labelSplitter2.Font = ((System.Drawing.Font)(resources.GetObject("m_labelSplitter2.Font")));
            this.m_labelSplitter2.Image = ((System.Drawing.Image)(resources.GetObject("m_labelSplitter2.Image")));
            this.m_labelSplitter2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelSplitter2.ImageAlign")));
            this.m_labelSplitter2.ImageIndex = ((int)(resources.GetObject("m_labelSplitter2.ImageIndex")));
            this.m_labelSplitter2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelSplitter2.ImeMode")));
            this.m_labelSplitter2.Location = ((System.Drawing.Point)(resources.GetObject("m_labelSplitter2.Location")));
            this.m_labelSplitter2.Name = "m_labelSplitter2";
            this.m_labelSplitter2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelSplitter2.RightToLeft")));
            this.m_labelSplitter2.Size = ((System.Drawing.Size)(resources.GetObject("m_labelSplitter2.Size")));
            this.m_labelSplitter2.TabIndex = ((int)(resources.GetObject("m_labelSplitter2.TabIndex")));
            this.m_labelSplitter2.Text = resources.GetString("m_labelSplitter2.Text");
            this.m_labelSplitter2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelSplitter2.TextAlign")));
            this.m_labelSplitter2.Visible = ((bool)(resources.GetObject("m_labelSplitter2.Visible")));
            // 
            // m_labelSplitter1
            // 
            this.m_labelSplitter1.AccessibleDescription = ((string)(resources.GetObject("m_labelSplitter1.AccessibleDescription")));
            this.m_labelSplitter1.AccessibleName = ((string)(resources.GetObject("m_labelSplitter1.AccessibleName")));
            this.m_labelSplitter1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelSplitter1.Anchor")));
            this.m_labelSplitter1.AutoSize = ((bool)(resources.GetObject("m_labelSplitter1.AutoSize")));
            this.m_labelSplitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_labelSplitter1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelSplitter1.Dock")));
            this.m_labelSplitter1.Enabled = ((bool)(resources.GetObject("m_labelSplitter1.Enabled")));
            this.m_labelSplitter1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_labelSplitter1.Font = ((System.Drawing.Font)(resources.GetObject("m_labelSplitter1.Font")));
            this.m_labelSplitter1.Image = ((System.Drawing.Image)(resources.GetObject("m_labelSplitter1.Image")));
            this.m_labelSplitter1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelSplitter1.ImageAlign")));
            this.m_labelSplitter1.ImageIndex = ((int)(resources.GetObject("m_labelSplitter1.ImageIndex")));
            this.m_labelSplitter1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelSplitter1.ImeMode")));
            this.m_labelSplitter1.Location = ((System.Drawing.Point)(resources.GetObject("m_labelSplitter1.Location")));
            this.m_labelSplitter1.Name = "m_labelSplitter1";
            this.m_labelSplitter1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelSplitter1.RightToLeft")));
            this.m_labelSplitter1.Size = ((System.Drawing.Size)(resources.GetObject("m_labelSplitter1.Size")));
            this.m_labelSplitter1.TabIndex = ((int)(resources.GetObject("m_labelSplitter1.TabIndex")));
            this.m_labelSplitter1.Text = resources.GetString("m_labelSplitter1.Text");
            this.m_labelSplitter1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelSplitter1.TextAlign")));
            this.m_labelSplitter1.Visible = ((bool)(resources.GetObject("m_labelSplitter1.Visible")));
            // 
            // AboutForm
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
            this.CancelButton = this.m_btnOk;
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.m_tabAbout,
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
            this.Name = "AboutForm";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Visible = ((bool)(resources.GetObject("$this.Visible")));
            this.Load += new System.EventHandler(this.OnLoad);
            this.m_tabAbout.ResumeLayout(false);
            this.m_tabpgGeneral.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Runs from the Load event, before the dialog is first shown, so any message box here
		/// appears before the dialog itself.
		/// </summary>
		private void OnLoad(object sender, System.EventArgs e)
		{
            try
            {
                m_tabpgGeneral.Text = StringTable.GetString( Str.LABEL_GENERAL );
                m_btnOk.Text = StringTable.GetString( Str.BUTTON_OK );
                m_btnTechSupport.Text = StringTable.GetString( Str.BTN_ABOUT_TECHSUPPORT );

                String strTemp;

                // strTemp collects the multi-line version label: the product name, a newline, the
                // formatted version and optionally the expiration line, and is assigned once all
                // parts are added.
                AgentInfo aInfo = (AgentInfo)m_Protector.About;

                m_labelProduct.Text = aInfo.ProductName;
                strTemp = aInfo.ProductName;

                Text = StringTable.Format( Str.LABEL_ABOUT_TITLE, aInfo.ProductName  );

                strTemp += "\n";
                strTemp += StringTable.Format( Str.LABEL_ABOUT_VERSION, aInfo.ProductVersion );

                m_labelCopyright.Text = aInfo.Copyright;

                m_labelWarning.Text = StringTable.GetString( Str.LABEL_ABOUT_WARNINGMSG );

                AgentLicense license = (AgentLicense)m_Protector.get_License(null);

                // The serial row is hidden only when both tests hold; for example, an empty
                // activation code in the restricted-usage state still shows the serial number.
                if( license.ActivationCode.Length == 0 && license.ActivationState != eACTIVATION_STATE.ACTIVATION_STATE_KEY_VALIDATED_USAGE_RESTRICTIONS )
                {
                    m_labelSerialNumber.Visible = false;
                    m_tbSerialNumber.Visible = false;
                }
                else
                {
                    m_labelSerialNumber.Text = StringTable.GetString( Str.LABEL_ABOUT_SERIALNUMBER );
                    m_tbSerialNumber.Text = license.SerialNumber;
                }

                // The expiration date is appended only when all four conditions hold: restricted
                // usage, an activation level other than none, no activation code, and an
                // expiration still in the future. The date is converted to local time before
                // formatting.
                if( license.ActivationState == eACTIVATION_STATE.ACTIVATION_STATE_KEY_VALIDATED_USAGE_RESTRICTIONS &&
                    license.RequiredActivationLevel != eACTIVATION_LEVEL.ACTIVATION_LEVEL_NONE && 
                    license.ActivationCode.Length == 0 &&
                    license.ExpirationDate > DateTime.Now )
                {
                    strTemp += "\n\n";
                    strTemp += StringTable.Format( Str.LABEL_ABOUT_CAPEXPIRATIONDATE, license.ExpirationDate.ToLocalTime().ToShortDateString() );
                }


                m_labelVersion.Text = strTemp;

                // Checked after every label is filled, so the notice never stops the dialog from
                // opening.
                if ( license.Expired )
                {
                    MessageBox.Show ( aInfo.ExpiredMessage,
                        StringTable.Format( Str.MSG_TITLE, aInfo.ProductName ),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }

            }
            catch( Exception ex )
            {
                // Labels not reached before the failure keep the text loaded from resources, and
                // the dialog still opens.
                MessageBox.Show( ex.Message, StringTable.GetString(Str.TITLE_ERROR ),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error );
            }
        }

        private void m_btnTechSupport_Click(object sender, System.EventArgs e)
        {
            ProtectorUtils.DisplayHelp("AppA_trouble2.htm");
        }
    }
}
