/*
 * Wizard page that edits the options of one image job: compression, verification, splitting into
 * span files, a count quota and a description. The constructor localizes the labels and fills the
 * compression list. Activate copies the job's values into the controls, and Next parses the
 * controls and writes them back to the same job, returning false on bad input. Which quota and
 * span controls appear depends on the location of the job's first volume. OnOptionsChanged keeps
 * the size and quota fields enabled only while their check boxes are ticked, and the advanced
 * button hands the same job to a modal form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PQV2IOBJLib;

namespace V2iProtectorView
{
    public class WizPageCreateImageOptions : V2iConsoleControls.WizardPage
    {
        private System.Windows.Forms.CheckBox m_cbVerify;
        private System.Windows.Forms.CheckBox m_cbSpanImage;
        /// <summary>
        /// Editable list of preset span sizes from the resources. Next parses whatever text it
        /// holds as a base-10 number, so a typed value that is not in the list is also accepted.
        /// </summary>
        private System.Windows.Forms.ComboBox m_cbSpanImageSize;
        private System.Windows.Forms.Label m_labelMegaBytes;
        private System.Windows.Forms.Label m_labelQuotaNote;
        private System.Windows.Forms.CheckBox m_cbQuota;
        /// <summary>
        /// Limited to 1 through 999 and starting at 2 from InitializeComponent, until Activate
        /// loads the job's quota.
        /// </summary>
        private System.Windows.Forms.NumericUpDown m_udQuota;
        private System.Windows.Forms.Label m_labelCompression;
        /// <summary>
        /// Drop-down-only list of CompressionOption items. Next casts its SelectedItem back to read
        /// the enum value.
        /// </summary>
        private System.Windows.Forms.ComboBox m_cbCompression;
        private System.Windows.Forms.Label m_labelMaximumQuota;
        private System.Windows.Forms.Label m_labelSpanImageSize;
        private System.Windows.Forms.Label m_labelDescription;
        private System.Windows.Forms.TextBox m_textBoxDescription;
        private System.Windows.Forms.Button m_btnAdvancedOptions;
        /// <summary>
        /// The job this page edits: Activate reads from it, Next writes to it, and the advanced
        /// options form receives the same reference.
        /// </summary>
        private ImageJob	m_ImageJob = null;


        private System.ComponentModel.IContainer components = null;

        public WizPageCreateImageOptions( ImageJob ij, bool bCompressionAllowed )
        {
            InitializeComponent();

            m_ImageJob = ij;

            // Replaces the English header text set in InitializeComponent with localized strings.
            this.HeaderTitle = StringTable.GetString(Str.LABEL_CREATEIMAGE_OPTIONS_TITLE);
            this.HeaderDescription = StringTable.GetString(Str.LABEL_CREATEIMAGE_OPTIONS_SUBTITLE);

            // Overrides each control's text loaded from the resources, so StringTable decides what
            // the user sees.
            m_labelCompression.Text = StringTable.GetString(Str.LABEL_CREATEIMAGE_OPTIONS_COMPRESSION);
            m_cbVerify.Text = StringTable.GetString(Str.CB_CREATEIMAGE_OPTIONS_VERIFYIMAGE);
            m_cbSpanImage.Text = StringTable.GetString(Str.CB_CREATEIMAGE_OPTIONS_SPANIMAGE);
            m_labelSpanImageSize.Text = StringTable.GetString(Str.LABEL_CREATEIMAGE_OPTIONS_SPANIMAGESIZE);
            m_labelMegaBytes.Text = StringTable.GetString(Str.LABEL_CREATEIMAGE_OPTIONS_MEGABYTES);
            m_cbQuota.Text = StringTable.GetString(Str.CB_CREATEIMAGE_OPTIONS_QUOTA);
            m_labelMaximumQuota.Text = StringTable.GetString(Str.LABEL_CREATEIMAGE_OPTIONS_MAXQUOTA);
            m_labelQuotaNote.Text = StringTable.GetString(Str.LABEL_CREATEIMAGE_OPTIONS_QUOTANOTE);
            m_labelDescription.Text = StringTable.GetString(Str.LABEL_CREATEIMAGE_OPTIONS_DESCRIPTION);
            m_btnAdvancedOptions.Text = StringTable.GetString(Str.LINK_CREATEIMAGE_OPTIONS_ADVANCEDOPTIONS);

            // When compression is not allowed, Activate skips loading the job's setting, so the
            // combo stays on "None".
            m_labelCompression.Enabled = m_cbCompression.Enabled = bCompressionAllowed;
            // Each item pairs display text with an enum value, which Activate matches against the
            // job and Next reads back.
            m_cbCompression.Items.AddRange(new CompressionOption[]{
                new CompressionOption(StringTable.GetString(Str.IMAGE_COMPRESSION_NONE), eIMAGE_COMPRESSION.IMAGE_COMPRESSION_NONE),
                new CompressionOption(StringTable.GetString(Str.IMAGE_COMPRESSION_LOW) + " " + StringTable.GetString(Str.STR_RECOMMENDED), eIMAGE_COMPRESSION.IMAGE_COMPRESSION_LOW),
                new CompressionOption(StringTable.GetString(Str.IMAGE_COMPRESSION_MEDIUM), eIMAGE_COMPRESSION.IMAGE_COMPRESSION_MEDIUM),
                new CompressionOption(StringTable.GetString(Str.IMAGE_COMPRESSION_HIGH), eIMAGE_COMPRESSION.IMAGE_COMPRESSION_HIGH)
            });
            // Index 1 is the "Low" entry marked as recommended and index 0 is "None", so this
            // depends on the order of the items added above.
            m_cbCompression.SelectedIndex = bCompressionAllowed ? 1 : 0;
            // Set after InitializeComponent so it replaces the MaxLength loaded from the
            // resources.
            m_textBoxDescription.MaxLength = 215;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The components container is released only on an explicit dispose; the base call runs
            // in both cases.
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
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizPageCreateImageOptions));
            this.m_cbVerify = new System.Windows.Forms.CheckBox();
            this.m_cbSpanImage = new System.Windows.Forms.CheckBox();
            this.m_cbSpanImageSize = new System.Windows.Forms.ComboBox();
            this.m_labelMegaBytes = new System.Windows.Forms.Label();
            this.m_labelQuotaNote = new System.Windows.Forms.Label();
            this.m_cbQuota = new System.Windows.Forms.CheckBox();
            this.m_udQuota = new System.Windows.Forms.NumericUpDown();
            this.m_cbCompression = new System.Windows.Forms.ComboBox();
            this.m_labelCompression = new System.Windows.Forms.Label();
            this.m_labelMaximumQuota = new System.Windows.Forms.Label();
            this.m_labelSpanImageSize = new System.Windows.Forms.Label();
            this.m_labelDescription = new System.Windows.Forms.Label();
            this.m_textBoxDescription = new System.Windows.Forms.TextBox();
            this.m_btnAdvancedOptions = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_udQuota)).BeginInit();
            this.SuspendLayout();
            // 
            // m_cbVerify
            // 
            this.m_cbVerify.AccessibleDescription = resources.GetString("m_cbVerify.AccessibleDescription");
            this.m_cbVerify.AccessibleName = resources.GetString("m_cbVerify.AccessibleName");
            this.m_cbVerify.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbVerify.Anchor")));
            this.m_cbVerify.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_cbVerify.Appearance")));
            this.m_cbVerify.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbVerify.BackgroundImage")));
            this.m_cbVerify.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbVerify.CheckAlign")));
            this.m_cbVerify.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbVerify.Dock")));
            this.m_cbVerify.Enabled = ((bool)(resources.GetObject("m_cbVerify.Enabled")));
            this.m_cbVerify.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_cbVerify.FlatStyle")));
            this.m_cbVerify.Font = ((System.Drawing.Font)(resources.GetObject("m_cbVerify.Font")));
            this.m_cbVerify.Image = ((System.Drawing.Image)(resources.GetObject("m_cbVerify.Image")));
            this.m_cbVerify.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbVerify.ImageAlign")));
            this.m_cbVerify.ImageIndex = ((int)(resources.GetObject("m_cbVerify.ImageIndex")));
            this.m_cbVerify.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbVerify.ImeMode")));
            this.m_cbVerify.Location = ((System.Drawing.Point)(resources.GetObject("m_cbVerify.Location")));
            this.m_cbVerify.Name = "m_cbVerify";
            this.m_cbVerify.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbVerify.RightToLeft")));
            this.m_cbVerify.Size = ((System.Drawing.Size)(resources.GetObject("m_cbVerify.Size")));
            this.m_cbVerify.TabIndex = ((int)(resources.GetObject("m_cbVerify.TabIndex")));
            this.m_cbVerify.Text = resources.GetString("m_cbVerify.Text");
            this.m_cbVerify.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbVerify.TextAlign")));
            this.m_cbVerify.Visible = ((bool)(resources.GetObject("m_cbVerify.Visible")));
            // 
            // m_cbSpanImage
            // 
            this.m_cbSpanImage.AccessibleDescription = resources.GetString("m_cbSpanImage.AccessibleDescription");
            this.m_cbSpanImage.AccessibleName = resources.GetString("m_cbSpanImage.AccessibleName");
            this.m_cbSpanImage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbSpanImage.Anchor")));
            this.m_cbSpanImage.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_cbSpanImage.Appearance")));
            this.m_cbSpanImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbSpanImage.BackgroundImage")));
            this.m_cbSpanImage.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbSpanImage.CheckAlign")));
            this.m_cbSpanImage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbSpanImage.Dock")));
            this.m_cbSpanImage.Enabled = ((bool)(resources.GetObject("m_cbSpanImage.Enabled")));
            this.m_cbSpanImage.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_cbSpanImage.FlatStyle")));
            this.m_cbSpanImage.Font = ((System.Drawing.Font)(resources.GetObject("m_cbSpanImage.Font")));
            this.m_cbSpanImage.Image = ((System.Drawing.Image)(resources.GetObject("m_cbSpanImage.Image")));
            this.m_cbSpanImage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbSpanImage.ImageAlign")));
            this.m_cbSpanImage.ImageIndex = ((int)(resources.GetObject("m_cbSpanImage.ImageIndex")));
            this.m_cbSpanImage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbSpanImage.ImeMode")));
            this.m_cbSpanImage.Location = ((System.Drawing.Point)(resources.GetObject("m_cbSpanImage.Location")));
            this.m_cbSpanImage.Name = "m_cbSpanImage";
            this.m_cbSpanImage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbSpanImage.RightToLeft")));
            this.m_cbSpanImage.Size = ((System.Drawing.Size)(resources.GetObject("m_cbSpanImage.Size")));
            this.m_cbSpanImage.TabIndex = ((int)(resources.GetObject("m_cbSpanImage.TabIndex")));
            this.m_cbSpanImage.Text = resources.GetString("m_cbSpanImage.Text");
            this.m_cbSpanImage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbSpanImage.TextAlign")));
            this.m_cbSpanImage.Visible = ((bool)(resources.GetObject("m_cbSpanImage.Visible")));
            this.m_cbSpanImage.CheckedChanged += new System.EventHandler(this.OnOptionsChanged);
            // 
            // m_cbSpanImageSize
            // 
            this.m_cbSpanImageSize.AccessibleDescription = resources.GetString("m_cbSpanImageSize.AccessibleDescription");
            this.m_cbSpanImageSize.AccessibleName = resources.GetString("m_cbSpanImageSize.AccessibleName");
            this.m_cbSpanImageSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbSpanImageSize.Anchor")));
            this.m_cbSpanImageSize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbSpanImageSize.BackgroundImage")));
            this.m_cbSpanImageSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbSpanImageSize.Dock")));
            this.m_cbSpanImageSize.Enabled = ((bool)(resources.GetObject("m_cbSpanImageSize.Enabled")));
            this.m_cbSpanImageSize.Font = ((System.Drawing.Font)(resources.GetObject("m_cbSpanImageSize.Font")));
            this.m_cbSpanImageSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbSpanImageSize.ImeMode")));
            this.m_cbSpanImageSize.IntegralHeight = ((bool)(resources.GetObject("m_cbSpanImageSize.IntegralHeight")));
            this.m_cbSpanImageSize.ItemHeight = ((int)(resources.GetObject("m_cbSpanImageSize.ItemHeight")));
            this.m_cbSpanImageSize.Items.AddRange(new object[] {
                                                                   resources.GetString("resource.Items"),
                                                                   resources.GetString("resource.Items1"),
                                                                   resources.GetString("resource.Items2"),
                                                                   resources.GetString("resource.Items3"),
                                                                   resources.GetString("resource.Items4"),
                                                                   resources.GetString("resource.Items5"),
                                                                   resources.GetString("resource.Items6"),
                                                                   resources.GetString("resource.Items7"),
                                                                   resources.GetString("resource.Items8"),
                                                                   resources.GetString("resource.Items9"),
                                                                   resources.GetString("resource.Items10")});
            this.m_cbSpanImageSize.Location = ((System.Drawing.Point)(resources.GetObject("m_cbSpanImageSize.Location")));
            this.m_cbSpanImageSize.MaxDropDownItems = ((int)(resources.GetObject("m_cbSpanImageSize.MaxDropDownItems")));
            this.m_cbSpanImageSize.MaxLength = ((int)(resources.GetObject("m_cbSpanImageSize.MaxLength")));
            this.m_cbSpanImageSize.Name = "m_cbSpanImageSize";
            this.m_cbSpanImageSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbSpanImageSize.RightToLeft")));
            this.m_cbSpanImageSize.Size = ((System.Drawing.Size)(resources.GetObject("m_cbSpanImageSize.Size")));
            this.m_cbSpanImageSize.TabIndex = ((int)(resources.GetObject("m_cbSpanImageSize.TabIndex")));
            this.m_cbSpanImageSize.Text = resources.GetString("m_cbSpanImageSize.Text");
            this.m_cbSpanImageSize.Visible = ((bool)(resources.GetObject("m_cbSpanImageSize.Visible")));
            // 
            // m_labelMegaBytes
            // 
            this.m_labelMegaBytes.AccessibleDescription = resources.GetString("m_labelMegaBytes.AccessibleDescription");
            this.m_labelMegaBytes.AccessibleName = resources.GetString("m_labelMegaBytes.AccessibleName");
            this.m_labelMegaBytes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelMegaBytes.Anchor")));
            this.m_labelMegaBytes.AutoSize = ((bool)(resources.GetObject("m_labelMegaBytes.AutoSize")));
            this.m_labelMegaBytes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelMegaBytes.Dock")));
            this.m_labelMegaBytes.Enabled = ((bool)(resources.GetObject("m_labelMegaBytes.Enabled")));
            this.m_labelMegaBytes.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_labelMegaBytes.Font = ((System.Drawing.Font)(resources.GetObject("m_labelMegaBytes.Font")));
            this.m_labelMegaBytes.Image = ((System.Drawing.Image)(resources.GetObject("m_labelMegaBytes.Image")));
            this.m_labelMegaBytes.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelMegaBytes.ImageAlign")));
            this.m_labelMegaBytes.ImageIndex = ((int)(resources.GetObject("m_labelMegaBytes.ImageIndex")));
            this.m_labelMegaBytes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelMegaBytes.ImeMode")));
            this.m_labelMegaBytes.Location = ((System.Drawing.Point)(resources.GetObject("m_labelMegaBytes.Location")));
            this.m_labelMegaBytes.Name = "m_labelMegaBytes";
            this.m_labelMegaBytes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelMegaBytes.RightToLeft")));
            this.m_labelMegaBytes.Size = ((System.Drawing.Size)(resources.GetObject("m_labelMegaBytes.Size")));
            this.m_labelMegaBytes.TabIndex = ((int)(resources.GetObject("m_labelMegaBytes.TabIndex")));
            this.m_labelMegaBytes.Text = resources.GetString("m_labelMegaBytes.Text");
            this.m_labelMegaBytes.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelMegaBytes.TextAlign")));
            this.m_labelMegaBytes.Visible = ((bool)(resources.GetObject("m_labelMegaBytes.Visible")));
            // 
            // m_labelQuotaNote
            // 
            this.m_labelQuotaNote.AccessibleDescription = resources.GetString("m_labelQuotaNote.AccessibleDescription");
            this.m_labelQuotaNote.AccessibleName = resources.GetString("m_labelQuotaNote.AccessibleName");
            this.m_labelQuotaNote.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelQuotaNote.Anchor")));
            this.m_labelQuotaNote.AutoSize = ((bool)(resources.GetObject("m_labelQuotaNote.AutoSize")));
            this.m_labelQuotaNote.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelQuotaNote.Dock")));
            this.m_labelQuotaNote.Enabled = ((bool)(resources.GetObject("m_labelQuotaNote.Enabled")));
            this.m_labelQuotaNote.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_labelQuotaNote.Font = ((System.Drawing.Font)(resources.GetObject("m_labelQuotaNote.Font")));
            this.m_labelQuotaNote.Image = ((System.Drawing.Image)(resources.GetObject("m_labelQuotaNote.Image")));
            this.m_labelQuotaNote.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelQuotaNote.ImageAlign")));
            this.m_labelQuotaNote.ImageIndex = ((int)(resources.GetObject("m_labelQuotaNote.ImageIndex")));
            this.m_labelQuotaNote.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelQuotaNote.ImeMode")));
            this.m_labelQuotaNote.Location = ((System.Drawing.Point)(resources.GetObject("m_labelQuotaNote.Location")));
            this.m_labelQuotaNote.Name = "m_labelQuotaNote";
            this.m_labelQuotaNote.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelQuotaNote.RightToLeft")));
            this.m_labelQuotaNote.Size = ((System.Drawing.Size)(resources.GetObject("m_labelQuotaNote.Size")));
            this.m_labelQuotaNote.TabIndex = ((int)(resources.GetObject("m_labelQuotaNote.TabIndex")));
            this.m_labelQuotaNote.Text = resources.GetString("m_labelQuotaNote.Text");
            this.m_labelQuotaNote.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelQuotaNote.TextAlign")));
            this.m_labelQuotaNote.Visible = ((bool)(resources.GetObject("m_labelQuotaNote.Visible")));
            // 
            // m_cbQuota
            // 
            this.m_cbQuota.AccessibleDescription = resources.GetString("m_cbQuota.AccessibleDescription");
            this.m_cbQuota.AccessibleName = resources.GetString("m_cbQuota.AccessibleName");
            this.m_cbQuota.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbQuota.Anchor")));
            this.m_cbQuota.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_cbQuota.Appearance")));
            this.m_cbQuota.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbQuota.BackgroundImage")));
            this.m_cbQuota.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbQuota.CheckAlign")));
            this.m_cbQuota.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbQuota.Dock")));
            this.m_cbQuota.Enabled = ((bool)(resources.GetObject("m_cbQuota.Enabled")));
            this.m_cbQuota.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_cbQuota.FlatStyle")));
            this.m_cbQuota.Font = ((System.Drawing.Font)(resources.GetObject("m_cbQuota.Font")));
            this.m_cbQuota.Image = ((System.Drawing.Image)(resources.GetObject("m_cbQuota.Image")));
            this.m_cbQuota.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbQuota.ImageAlign")));
            this.m_cbQuota.ImageIndex = ((int)(resources.GetObject("m_cbQuota.ImageIndex")));
            this.m_cbQuota.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbQuota.ImeMode")));
            this.m_cbQuota.Location = ((System.Drawing.Point)(resources.GetObject("m_cbQuota.Location")));
            this.m_cbQuota.Name = "m_cbQuota";
            this.m_cbQuota.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbQuota.RightToLeft")));
            this.m_cbQuota.Size = ((System.Drawing.Size)(resources.GetObject("m_cbQuota.Size")));
            this.m_cbQuota.TabIndex = ((int)(resources.GetObject("m_cbQuota.TabIndex")));
            this.m_cbQuota.Text = resources.GetString("m_cbQuota.Text");
            this.m_cbQuota.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbQuota.TextAlign")));
            this.m_cbQuota.Visible = ((bool)(resources.GetObject("m_cbQuota.Visible")));
            this.m_cbQuota.CheckedChanged += new System.EventHandler(this.OnOptionsChanged);
            // 
            // m_udQuota
            // 
            this.m_udQuota.AccessibleDescription = resources.GetString("m_udQuota.AccessibleDescription");
            this.m_udQuota.AccessibleName = resources.GetString("m_udQuota.AccessibleName");
            this.m_udQuota.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_udQuota.Anchor")));
            this.m_udQuota.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_udQuota.Dock")));
            this.m_udQuota.Enabled = ((bool)(resources.GetObject("m_udQuota.Enabled")));
            this.m_udQuota.Font = ((System.Drawing.Font)(resources.GetObject("m_udQuota.Font")));
            this.m_udQuota.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_udQuota.ImeMode")));
            this.m_udQuota.Location = ((System.Drawing.Point)(resources.GetObject("m_udQuota.Location")));
            this.m_udQuota.Maximum = new System.Decimal(new int[] {
                                                                      999,
                                                                      0,
                                                                      0,
                                                                      0});
            this.m_udQuota.Minimum = new System.Decimal(new int[] {
                                                                      1,
                                                                      0,
                                                                      0,
                                                                      0});
            this.m_udQuota.Name = "m_udQuota";
            this.m_udQuota.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_udQuota.RightToLeft")));
            this.m_udQuota.Size = ((System.Drawing.Size)(resources.GetObject("m_udQuota.Size")));
            this.m_udQuota.TabIndex = ((int)(resources.GetObject("m_udQuota.TabIndex")));
            this.m_udQuota.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_udQuota.TextAlign")));
            this.m_udQuota.ThousandsSeparator = ((bool)(resources.GetObject("m_udQuota.ThousandsSeparator")));
            this.m_udQuota.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("m_udQuota.UpDownAlign")));
            this.m_udQuota.Value = new System.Decimal(new int[] {
                                                                    2,
                                                                    0,
                                                                    0,
                                                                    0});
            this.m_udQuota.Visible = ((bool)(resources.GetObject("m_udQuota.Visible")));
            // 
            // m_cbCompression
            // 
            this.m_cbCompression.AccessibleDescription = resources.GetString("m_cbCompression.AccessibleDescription");
            this.m_cbCompression.AccessibleName = resources.GetString("m_cbCompression.AccessibleName");
            this.m_cbCompression.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbCompression.Anchor")));
            this.m_cbCompression.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbCompression.BackgroundImage")));
            this.m_cbCompression.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbCompression.Dock")));
            this.m_cbCompression.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbCompression.Enabled = ((bool)(resources.GetObject("m_cbCompression.Enabled")));
            this.m_cbCompression.Font = ((System.Drawing.Font)(resources.GetObject("m_cbCompression.Font")));
            this.m_cbCompression.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbCompression.ImeMode")));
            this.m_cbCompression.IntegralHeight = ((bool)(resources.GetObject("m_cbCompression.IntegralHeight")));
            this.m_cbCompression.ItemHeight = ((int)(resources.GetObject("m_cbCompression.ItemHeight")));
            this.m_cbCompression.Location = ((System.Drawing.Point)(resources.GetObject("m_cbCompression.Location")));
            this.m_cbCompression.MaxDropDownItems = ((int)(resources.GetObject("m_cbCompression.MaxDropDownItems")));
            this.m_cbCompression.MaxLength = ((int)(resources.GetObject("m_cbCompression.MaxLength")));
            this.m_cbCompression.Name = "m_cbCompression";
            this.m_cbCompression.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbCompression.RightToLeft")));
            this.m_cbCompression.Size = ((System.Drawing.Size)(resources.GetObject("m_cbCompression.Size")));
            this.m_cbCompression.TabIndex = ((int)(resources.GetObject("m_cbCompression.TabIndex")));
            this.m_cbCompression.Text = resources.GetString("m_cbCompression.Text");
            this.m_cbCompression.Visible = ((bool)(resources.GetObject("m_cbCompression.Visible")));
            // 
            // m_labelCompression
            // 
            this.m_labelCompression.AccessibleDescription = resources.GetString("m_labelCompression.AccessibleDescription");
            this.m_labelCompression.AccessibleName = resources.GetString("m_labelCompression.AccessibleName");
            this.m_labelCompression.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelCompression.Anchor")));
            this.m_labelCompression.AutoSize = ((bool)(resources.GetObject("m_labelCompression.AutoSize")));
            this.m_labelCompression.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelCompression.Dock")));
            this.m_labelCompression.Enabled = ((bool)(resources.GetObject("m_labelCompression.Enabled")));
            this.m_labelCompression.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_labelCompression.Font = ((System.Drawing.Font)(resources.GetObject("m_labelCompression.Font")));
            this.m_labelCompression.Image = ((System.Drawing.Image)(resources.GetObject("m_labelCompression.Image")));
            this.m_labelCompression.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelCompression.ImageAlign")));
            this.m_labelCompression.ImageIndex = ((int)(resources.GetObject("m_labelCompression.ImageIndex")));
            this.m_labelCompression.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelCompression.ImeMode")));
            this.m_labelCompression.Location = ((System.Drawing.Point)(resources.GetObject("m_labelCompression.Location")));
            this.m_labelCompression.Name = "m_labelCompression";
            this.m_labelCompression.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelCompression.RightToLeft")));
            this.m_labelCompression.Size = ((System.Drawing.Size)(resources.GetObject("m_labelCompression.Size")));
            this.m_labelCompression.TabIndex = ((int)(resources.GetObject("m_labelCompression.TabIndex")));
            this.m_labelCompression.Text = resources.GetString("m_labelCompression.Text");
            this.m_labelCompression.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelCompression.TextAlign")));
            this.m_labelCompression.Visible = ((bool)(resources.GetObject("m_labelCompression.Visible")));
            // 
            // m_labelMaximumQuota
            // 
            this.m_labelMaximumQuota.AccessibleDescription = resources.GetString("m_labelMaximumQuota.AccessibleDescription");
            this.m_labelMaximumQuota.AccessibleName = resources.GetString("m_labelMaximumQuota.AccessibleName");
            this.m_labelMaximumQuota.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelMaximumQuota.Anchor")));
            this.m_labelMaximumQuota.AutoSize = ((bool)(resources.GetObject("m_labelMaximumQuota.AutoSize")));
            this.m_labelMaximumQuota.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelMaximumQuota.Dock")));
            this.m_labelMaximumQuota.Enabled = ((bool)(resources.GetObject("m_labelMaximumQuota.Enabled")));
            this.m_labelMaximumQuota.Font = ((System.Drawing.Font)(resources.GetObject("m_labelMaximumQuota.Font")));
            this.m_labelMaximumQuota.Image = ((System.Drawing.Image)(resources.GetObject("m_labelMaximumQuota.Image")));
            this.m_labelMaximumQuota.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelMaximumQuota.ImageAlign")));
            this.m_labelMaximumQuota.ImageIndex = ((int)(resources.GetObject("m_labelMaximumQuota.ImageIndex")));
            this.m_labelMaximumQuota.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelMaximumQuota.ImeMode")));
            this.m_labelMaximumQuota.Location = ((System.Drawing.Point)(resources.GetObject("m_labelMaximumQuota.Location")));
            this.m_labelMaximumQuota.Name = "m_labelMaximumQuota";
            this.m_labelMaximumQuota.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelMaximumQuota.RightToLeft")));
            this.m_labelMaximumQuota.Size = ((System.Drawing.Size)(resources.GetObject("m_labelMaximumQuota.Size")));
            this.m_labelMaximumQuota.TabIndex = ((int)(resources.GetObject("m_labelMaximumQuota.TabIndex")));
            this.m_labelMaximumQuota.Text = resources.GetString("m_labelMaximumQuota.Text");
            this.m_labelMaximumQuota.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelMaximumQuota.TextAlign")));
            this.m_labelMaximumQuota.Visible = ((bool)(resources.GetObject("m_labelMaximumQuota.Visible")));
            // 
            // m_labelSpanImageSize
            // 
            this.m_labelSpanImageSize.AccessibleDescription = resources.GetString("m_labelSpanImageSize.AccessibleDescription");
            this.m_labelSpanImageSize.AccessibleName = resources.GetString("m_labelSpanImageSize.AccessibleName");
            this.m_labelSpanImageSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelSpanImageSize.Anchor")));
            this.m_labelSpanImageSize.AutoSize = ((bool)(resources.GetObject("m_labelSpanImageSize.AutoSize")));
            this.m_labelSpanImageSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelSpanImageSize.Dock")));
            this.m_labelSpanImageSize.Enabled = ((bool)(resources.GetObject("m_labelSpanImageSize.Enabled")));
            this.m_labelSpanImageSize.Font = ((System.Drawing.Font)(resources.GetObject("m_labelSpanImageSize.Font")));
            this.m_labelSpanImageSize.Image = ((System.Drawing.Image)(resources.GetObject("m_labelSpanImageSize.Image")));
            this.m_labelSpanImageSize.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelSpanImageSize.ImageAlign")));
            this.m_labelSpanImageSize.ImageIndex = ((int)(resources.GetObject("m_labelSpanImageSize.ImageIndex")));
            this.m_labelSpanImageSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelSpanImageSize.ImeMode")));
            this.m_labelSpanImageSize.Location = ((System.Drawing.Point)(resources.GetObject("m_labelSpanImageSize.Location")));
            this.m_labelSpanImageSize.Name = "m_labelSpanImageSize";
            this.m_labelSpanImageSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelSpanImageSize.RightToLeft")));
            this.m_labelSpanImageSize.Size = ((System.Drawing.Size)(resources.GetObject("m_labelSpanImageSize.Size")));
            this.m_labelSpanImageSize.TabIndex = ((int)(resources.GetObject("m_labelSpanImageSize.TabIndex")));
            this.m_labelSpanImageSize.Text = resources.GetString("m_labelSpanImageSize.Text");
            this.m_labelSpanImageSize.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelSpanImageSize.TextAlign")));
            this.m_labelSpanImageSize.Visible = ((bool)(resources.GetObject("m_labelSpanImageSize.Visible")));
            // 
            // m_labelDescription
            // 
            this.m_labelDescription.AccessibleDescription = resources.GetString("m_labelDescription.AccessibleDescription");
            this.m_labelDescription.AccessibleName = resources.GetString("m_labelDescription.AccessibleName");
            this.m_labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelDescription.Anchor")));
            this.m_labelDescription.AutoSize = ((bool)(resources.GetObject("m_labelDescription.AutoSize")));
            this.m_labelDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelDescription.Dock")));
            this.m_labelDescription.Enabled = ((bool)(resources.GetObject("m_labelDescription.Enabled")));
            this.m_labelDescription.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_labelDescription.Font = ((System.Drawing.Font)(resources.GetObject("m_labelDescription.Font")));
            this.m_labelDescription.Image = ((System.Drawing.Image)(resources.GetObject("m_labelDescription.Image")));
            this.m_labelDescription.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelDescription.ImageAlign")));
            this.m_labelDescription.ImageIndex = ((int)(resources.GetObject("m_labelDescription.ImageIndex")));
            this.m_labelDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelDescription.ImeMode")));
            this.m_labelDescription.Location = ((System.Drawing.Point)(resources.GetObject("m_labelDescription.Location")));
            this.m_labelDescription.Name = "m_labelDescription";
            this.m_labelDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelDescription.RightToLeft")));
            this.m_labelDescription.Size = ((System.Drawing.Size)(resources.GetObject("m_labelDescription.Size")));
            this.m_labelDescription.TabIndex = ((int)(resources.GetObject("m_labelDescription.TabIndex")));
            this.m_labelDescription.Text = resources.GetString("m_labelDescription.Text");
            this.m_labelDescription.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelDescription.TextAlign")));
            this.m_labelDescription.Visible = ((bool)(resources.GetObject("m_labelDescription.Visible")));
            // 
            // m_textBoxDescription
            // 
            this.m_textBoxDescription.AcceptsReturn = true;
            this.m_textBoxDescription.AccessibleDescription = resources.GetString("m_textBoxDescription.AccessibleDescription");
            this.m_textBoxDescription.AccessibleName = resources.GetString("m_textBoxDescription.AccessibleName");
            this.m_textBoxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_textBoxDescription.Anchor")));
            this.m_textBoxDescription.AutoSize = ((bool)(resources.GetObject("m_textBoxDescription.AutoSize")));
            this.m_textBoxDescription.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_textBoxDescription.BackgroundImage")));
            this.m_textBoxDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_textBoxDescription.Dock")));
            this.m_textBoxDescription.Enabled = ((bool)(resources.GetObject("m_textBoxDescription.Enabled")));
            this.m_textBoxDescription.Font = ((System.Drawing.Font)(resources.GetObject("m_textBoxDescription.Font")));
            this.m_textBoxDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_textBoxDescription.ImeMode")));
            this.m_textBoxDescription.Location = ((System.Drawing.Point)(resources.GetObject("m_textBoxDescription.Location")));
            this.m_textBoxDescription.MaxLength = ((int)(resources.GetObject("m_textBoxDescription.MaxLength")));
            this.m_textBoxDescription.Multiline = ((bool)(resources.GetObject("m_textBoxDescription.Multiline")));
            this.m_textBoxDescription.Name = "m_textBoxDescription";
            this.m_textBoxDescription.PasswordChar = ((char)(resources.GetObject("m_textBoxDescription.PasswordChar")));
            this.m_textBoxDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_textBoxDescription.RightToLeft")));
            this.m_textBoxDescription.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_textBoxDescription.ScrollBars")));
            this.m_textBoxDescription.Size = ((System.Drawing.Size)(resources.GetObject("m_textBoxDescription.Size")));
            this.m_textBoxDescription.TabIndex = ((int)(resources.GetObject("m_textBoxDescription.TabIndex")));
            this.m_textBoxDescription.Text = resources.GetString("m_textBoxDescription.Text");
            this.m_textBoxDescription.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_textBoxDescription.TextAlign")));
            this.m_textBoxDescription.Visible = ((bool)(resources.GetObject("m_textBoxDescription.Visible")));
            this.m_textBoxDescription.WordWrap = ((bool)(resources.GetObject("m_textBoxDescription.WordWrap")));
            // 
            // m_btnAdvancedOptions
            // 
            this.m_btnAdvancedOptions.AccessibleDescription = resources.GetString("m_btnAdvancedOptions.AccessibleDescription");
            this.m_btnAdvancedOptions.AccessibleName = resources.GetString("m_btnAdvancedOptions.AccessibleName");
            this.m_btnAdvancedOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnAdvancedOptions.Anchor")));
            this.m_btnAdvancedOptions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnAdvancedOptions.BackgroundImage")));
            this.m_btnAdvancedOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnAdvancedOptions.Dock")));
            this.m_btnAdvancedOptions.Enabled = ((bool)(resources.GetObject("m_btnAdvancedOptions.Enabled")));
            this.m_btnAdvancedOptions.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_btnAdvancedOptions.FlatStyle")));
            this.m_btnAdvancedOptions.Font = ((System.Drawing.Font)(resources.GetObject("m_btnAdvancedOptions.Font")));
            this.m_btnAdvancedOptions.Image = ((System.Drawing.Image)(resources.GetObject("m_btnAdvancedOptions.Image")));
            this.m_btnAdvancedOptions.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnAdvancedOptions.ImageAlign")));
            this.m_btnAdvancedOptions.ImageIndex = ((int)(resources.GetObject("m_btnAdvancedOptions.ImageIndex")));
            this.m_btnAdvancedOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnAdvancedOptions.ImeMode")));
            this.m_btnAdvancedOptions.Location = ((System.Drawing.Point)(resources.GetObject("m_btnAdvancedOptions.Location")));
            this.m_btnAdvancedOptions.Name = "m_btnAdvancedOptions";
            this.m_btnAdvancedOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnAdvancedOptions.RightToLeft")));
            this.m_btnAdvancedOptions.Size = ((System.Drawing.Size)(resources.GetObject("m_btnAdvancedOptions.Size")));
            this.m_btnAdvancedOptions.TabIndex = ((int)(resources.GetObject("m_btnAdvancedOptions.TabIndex")));
            this.m_btnAdvancedOptions.Text = resources.GetString("m_btnAdvancedOptions.Text");
            this.m_btnAdvancedOptions.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnAdvancedOptions.TextAlign")));
            this.m_btnAdvancedOptions.Visible = ((bool)(resources.GetObject("m_btnAdvancedOptions.Visible")));
            this.m_btnAdvancedOptions.Click += new System.EventHandler(this.OnAdvancedOptionsClick);
            // 
            // WizPageCreateImageOptions
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.m_btnAdvancedOptions,
                                                                          this.m_labelDescription,
                                                                          this.m_textBoxDescription,
                                                                          this.m_labelSpanImageSize,
                                                                          this.m_labelMaximumQuota,
                                                                          this.m_labelCompression,
                                                                          this.m_cbCompression,
                                                                          this.m_udQuota,
                                                                          this.m_labelQuotaNote,
                                                                          this.m_cbQuota,
                                                                          this.m_labelMegaBytes,
                                                                          this.m_cbSpanImageSize,
                                                                          this.m_cbSpanImage,
                                                                          this.m_cbVerify});
            this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.HeaderDescription = "You can specify any backup options below.";
            this.HeaderTitle = "Options";
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "WizPageCreateImageOptions";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
            this.Visible = ((bool)(resources.GetObject("$this.Visible")));
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.m_udQuota)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        private void OnLoad(object sender, System.EventArgs e)
        {

        }

        private void OnOptionsChanged(object sender, System.EventArgs e)
        {
            // Each dependent group follows its check box. For example, unticking span disables the
            // size list and both of its labels, and Next then stores 0 whatever they hold. Only
            // Enabled changes here, so controls that Activate hid stay hidden.
            m_cbSpanImageSize.Enabled = m_labelSpanImageSize.Enabled = m_labelMegaBytes.Enabled = m_cbSpanImage.Checked;
            m_udQuota.Enabled = m_labelMaximumQuota.Enabled = m_labelQuotaNote.Enabled = m_cbQuota.Checked;
        }

        private void OnAdvancedOptions(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CreateImageAdvancedOptionsForm form = new CreateImageAdvancedOptionsForm();
            form.ImageJob = m_ImageJob;
            form.ShowDialog();
        }

        public override void Activate()
        {
            try
            {
                // Only the first volume's location decides the quota and span options. An empty
                // array throws here, and the catch below reports it.
                object[] locArray = (object[])m_ImageJob.Volumes;
                // The location is looked up by that volume's string key.
                IImageLocation dest = m_ImageJob.get_Location((string)locArray[0]);
                // A count quota is offered only for repeating jobs whose location supports it.
                bool bImageInQuota = dest.SupportsCountQuota &&	!m_ImageJob.RunOnce;
                // Visible and Enabled move together, so a location without quota support hides the
                // whole group.
                m_cbQuota.Enabled = m_cbQuota.Visible = bImageInQuota;
                // The note is shown only when the job also supports incremental images.
                m_labelQuotaNote.Enabled = m_labelQuotaNote.Visible = bImageInQuota && m_ImageJob.IncrementalSupport;
                m_udQuota.Enabled = m_udQuota.Visible = bImageInQuota;
                m_labelMaximumQuota.Enabled = m_labelMaximumQuota.Visible = bImageInQuota;

                // Optical locations never allow splitting the image.
                bool bSpanAllowed = !(dest is OpticalLocation);
                // These Enabled values are provisional: OnOptionsChanged at the end of Activate
                // re-derives the size list and labels from the check box, while m_cbSpanImage
                // keeps this value.
                m_cbSpanImage.Enabled = m_cbSpanImageSize.Enabled = m_labelSpanImageSize.Enabled = m_labelMegaBytes.Enabled = bSpanAllowed;
                if(bSpanAllowed)
                {
                    // A span size of 0 means the image is not split. In that case the first list
                    // entry is preselected so that ticking the box already gives a size.
                    m_cbSpanImage.Checked = (m_ImageJob.SpanSizeMB != 0);
                    // The stored size is shown as decimal text, so 650 becomes "650", which need
                    // not match a preset entry.
                    if(m_ImageJob.SpanSizeMB != 0)
                        m_cbSpanImageSize.Text = "" + m_ImageJob.SpanSizeMB;
                    else
                        m_cbSpanImageSize.SelectedIndex = 0;
                }
                else
                    m_cbSpanImage.Checked = false;

                // A quota of 0 means no limit is set.
                m_cbQuota.Checked = (m_ImageJob.Quota != 0);
                // Written as decimal text, so a quota of 5 becomes "5".
                m_udQuota.Text = "" + m_ImageJob.Quota;

                m_cbVerify.Checked = m_ImageJob.VerifyImage;
                m_textBoxDescription.Text = m_ImageJob.Description;

                // Enabled still holds the constructor's bCompressionAllowed flag. If no item
                // matches the job's value, the previous selection is kept.
                if(m_cbCompression.Enabled)
                {
                    // Search for the appropriate combobox item
                    foreach(CompressionOption co in m_cbCompression.Items)
                    {
                        if(m_ImageJob.Compression == co.Compression)
                        {
                            m_cbCompression.SelectedItem = co;
                            break;
                        }
                    }
                }

                // Setting Checked raises CheckedChanged only when the value changes, so the
                // dependent controls are synced explicitly.
                OnOptionsChanged(null, null);

                // Focus goes to the compression list; if that list is disabled, the call has no
                // effect.
                m_cbCompression.Focus();
            }
            catch(Exception ex)
            {
                // Any failure leaves the page with whatever was loaded before it.
                MessageBox.Show(StringTable.Format(Str.ERR_IMAGEJOB_PROPERTIES,
                    ex.Message), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Returns false to keep the wizard on this page. Fields written before a failing one stay
        /// changed on the job.
        /// </summary>
        public override bool Next()
        {
            bool bRes;

            try
            {
                // Example: with span ticked and the text "abc", the parse throws, focus moves to
                // the size list and the outer catch shows the message, while SpanSizeMB keeps its
                // old value.
                try
                {
                    // Convert.ToInt32 with base 10 throws on empty, non-numeric or out-of-range
                    // text. The catch turns that into one localized message.
                    m_ImageJob.SpanSizeMB = m_cbSpanImage.Checked ? System.Convert.ToInt32(m_cbSpanImageSize.Text, 10) : 0;
                }
                catch
                {
                    m_cbSpanImageSize.Focus();
                    // Rethrown so that the outer handler shows the message and returns false.
                    throw new Exception(StringTable.GetString(Str.ERR_INVALID_NUMBER));
                }

                // An unticked quota stores 0 without parsing, so leftover text in the up-down
                // cannot make this step fail.
                try
                {
                    // Reads Text rather than Value, so typed text is parsed even if the up-down
                    // has not validated it yet.
                    m_ImageJob.Quota = m_cbQuota.Checked ? System.Convert.ToInt32(m_udQuota.Text, 10) : 0;
                }
                catch
                {
                    m_udQuota.Focus();
                    throw new Exception(StringTable.GetString(Str.ERR_INVALID_NUMBER));
                }

                // The remaining fields need no conversion, so once control reaches this point
                // every field is written.
                m_ImageJob.VerifyImage = m_cbVerify.Checked;
                // SelectedItem is never null here, because the list is drop-down only and gets an
                // index in the constructor.
                m_ImageJob.Compression = ((CompressionOption)m_cbCompression.SelectedItem).Compression;
                m_ImageJob.Description = m_textBoxDescription.Text;
                bRes = true;
            }
            catch(Exception ex)
            {
                // Error updating image job
                System.Windows.Forms.MessageBox.Show(StringTable.Format(Str.ERR_UPDATING_SETTINGS,
                    ex.Message), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            return bRes;
        }

        /// <summary>
        /// Opens the advanced options modally on the same job this page edits.
        /// </summary>
        private void OnAdvancedOptionsClick(object sender, System.EventArgs e)
        {
            // ShowDialog blocks until the form closes. This page's controls are not reloaded
            // afterwards, so they show the job as it was at the last Activate.
            CreateImageAdvancedOptionsForm occiaof = new CreateImageAdvancedOptionsForm();
            occiaof.ImageJob = m_ImageJob;
            occiaof.ShowDialog();
        }
    }
}
