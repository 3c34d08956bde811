/*
 * A user control that shows one image object's date, location, description, compression and a
 * combined reason and type line. The constructor gives each field its localized caption with a
 * blank value. Assigning the Image property stores the object and calls ShowProperties.
 * ShowProperties moves itself onto the control's thread, fills the fields while layout is
 * suspended, and reports any failure in a message box instead of throwing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace V2iProtectorView
{
	public class ImagePropertyPage : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox m_groupProperties;
		private System.Windows.Forms.Panel m_panelProperties;
		private System.Windows.Forms.TextBox m_tbDescription;
		private System.Windows.Forms.Label m_labelCompression;
		private System.Windows.Forms.Label m_labelDate;
		private System.Windows.Forms.Label m_labelDescription;
		private System.Windows.Forms.Label m_labelType;
		private AutoFitLabel m_labelLocation;
		/// <summary>
		/// The image whose properties are shown; it stays null until the Image property is set.
		/// </summary>
		private PQV2IOBJLib.Image m_Image=null;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ImagePropertyPage()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_groupProperties.Text = StringTable.GetString(Str.GROUP_IMAGEPROPERTY_PROPERTIES);
			// Formatting with an empty string shows the caption with a blank value until an image
			// is assigned.
			m_labelCompression.Text = StringTable.Format(Str.LABEL_IMAGEPROPERTY_COMPRESSION, "");
			m_labelDate.Text = StringTable.Format(Str.LABEL_IMAGEPROPERTY_DATE, "");
			m_labelLocation.Text = StringTable.Format(Str.LABEL_IMAGEPROPERTY_LOCATION, "");
			m_labelType.Text = StringTable.Format(Str.LABEL_IMAGEPROPERTY_TYPE, "");
			m_labelDescription.Text = StringTable.GetString(Str.LABEL_IMAGEPROPERTY_DESCRIPTION);
			// These two settings must come after InitializeComponent, because the designer code
			// sets TabStop to false and AutoScroll from resources, and running it later would
			// overwrite them.
			m_tbDescription.TabStop = true;
			m_panelProperties.AutoScroll = false;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
				if (components != null)
				{
					components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ImagePropertyPage));
			this.m_groupProperties = new System.Windows.Forms.GroupBox();
			this.m_panelProperties = new System.Windows.Forms.Panel();
			this.m_labelLocation = new V2iProtectorView.AutoFitLabel();
			this.m_labelType = new System.Windows.Forms.Label();
			this.m_labelDescription = new System.Windows.Forms.Label();
			this.m_tbDescription = new System.Windows.Forms.TextBox();
			this.m_labelCompression = new System.Windows.Forms.Label();
			this.m_labelDate = new System.Windows.Forms.Label();
			this.m_groupProperties.SuspendLayout();
			this.m_panelProperties.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_groupProperties
			// 
			this.m_groupProperties.AccessibleDescription = resources.GetString("m_groupProperties.AccessibleDescription");
			this.m_groupProperties.AccessibleName = resources.GetString("m_groupProperties.AccessibleName");
			this.m_groupProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_groupProperties.Anchor")));
			this.m_groupProperties.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_groupProperties.BackgroundImage")));
			this.m_groupProperties.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.m_panelProperties});
			this.m_groupProperties.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_groupProperties.Dock")));
			this.m_groupProperties.Enabled = ((bool)(resources.GetObject("m_groupProperties.Enabled")));
			this.m_groupProperties.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_groupProperties.Font = ((System.Drawing.Font)(resources.GetObject("m_groupProperties.Font")));
			this.m_groupProperties.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_groupProperties.ImeMode")));
			this.m_groupProperties.Location = ((System.Drawing.Point)(resources.GetObject("m_groupProperties.Location")));
			this.m_groupProperties.Name = "m_groupProperties";
			this.m_groupProperties.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_groupProperties.RightToLeft")));
			this.m_groupProperties.Size = ((System.Drawing.Size)(resources.GetObject("m_groupProperties.Size")));
			this.m_groupProperties.TabIndex = ((int)(resources.GetObject("m_groupProperties.TabIndex")));
			this.m_groupProperties.TabStop = false;
			this.m_groupProperties.Text = resources.GetString("m_groupProperties.Text");
			this.m_groupProperties.Visible = ((bool)(resources.GetObject("m_groupProperties.Visible")));
			// 
			// m_panelProperties
			// 
			this.m_panelProperties.AccessibleDescription = resources.GetString("m_panelProperties.AccessibleDescription");
			this.m_panelProperties.AccessibleName = resources.GetString("m_panelProperties.AccessibleName");
			this.m_panelProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_panelProperties.Anchor")));
			this.m_panelProperties.AutoScroll = ((bool)(resources.GetObject("m_panelProperties.AutoScroll")));
			this.m_panelProperties.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_panelProperties.AutoScrollMargin")));
			this.m_panelProperties.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_panelProperties.AutoScrollMinSize")));
			this.m_panelProperties.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_panelProperties.BackgroundImage")));
			this.m_panelProperties.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.m_labelLocation,
																							 this.m_labelType,
																							 this.m_labelDescription,
																							 this.m_tbDescription,
																							 this.m_labelCompression,
																							 this.m_labelDate});
			this.m_panelProperties.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_panelProperties.Dock")));
			this.m_panelProperties.Enabled = ((bool)(resources.GetObject("m_panelProperties.Enabled")));
			this.m_panelProperties.Font = ((System.Drawing.Font)(resources.GetObject("m_panelProperties.Font")));
			this.m_panelProperties.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_panelProperties.ImeMode")));
			this.m_panelProperties.Location = ((System.Drawing.Point)(resources.GetObject("m_panelProperties.Location")));
			this.m_panelProperties.Name = "m_panelProperties";
			this.m_panelProperties.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_panelProperties.RightToLeft")));
			this.m_panelProperties.Size = ((System.Drawing.Size)(resources.GetObject("m_panelProperties.Size")));
			this.m_panelProperties.TabIndex = ((int)(resources.GetObject("m_panelProperties.TabIndex")));
			this.m_panelProperties.Text = resources.GetString("m_panelProperties.Text");
			this.m_panelProperties.Visible = ((bool)(resources.GetObject("m_panelProperties.Visible")));
			// 
			// m_labelLocation
			// 
			this.m_labelLocation.AccessibleDescription = resources.GetString("m_labelLocation.AccessibleDescription");
			this.m_labelLocation.AccessibleName = resources.GetString("m_labelLocation.AccessibleName");
			this.m_labelLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelLocation.Anchor")));
			this.m_labelLocation.AutoSize = ((bool)(resources.GetObject("m_labelLocation.AutoSize")));
			this.m_labelLocation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelLocation.Dock")));
			this.m_labelLocation.Enabled = ((bool)(resources.GetObject("m_labelLocation.Enabled")));
			this.m_labelLocation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelLocation.Font = ((System.Drawing.Font)(resources.GetObject("m_labelLocation.Font")));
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
			// m_labelType
			// 
			this.m_labelType.AccessibleDescription = resources.GetString("m_labelType.AccessibleDescription");
			this.m_labelType.AccessibleName = resources.GetString("m_labelType.AccessibleName");
			this.m_labelType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelType.Anchor")));
			this.m_labelType.AutoSize = ((bool)(resources.GetObject("m_labelType.AutoSize")));
			this.m_labelType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelType.Dock")));
			this.m_labelType.Enabled = ((bool)(resources.GetObject("m_labelType.Enabled")));
			this.m_labelType.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelType.Font = ((System.Drawing.Font)(resources.GetObject("m_labelType.Font")));
			this.m_labelType.Image = ((System.Drawing.Image)(resources.GetObject("m_labelType.Image")));
			this.m_labelType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelType.ImageAlign")));
			this.m_labelType.ImageIndex = ((int)(resources.GetObject("m_labelType.ImageIndex")));
			this.m_labelType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelType.ImeMode")));
			this.m_labelType.Location = ((System.Drawing.Point)(resources.GetObject("m_labelType.Location")));
			this.m_labelType.Name = "m_labelType";
			this.m_labelType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelType.RightToLeft")));
			this.m_labelType.Size = ((System.Drawing.Size)(resources.GetObject("m_labelType.Size")));
			this.m_labelType.TabIndex = ((int)(resources.GetObject("m_labelType.TabIndex")));
			this.m_labelType.Text = resources.GetString("m_labelType.Text");
			this.m_labelType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelType.TextAlign")));
			this.m_labelType.Visible = ((bool)(resources.GetObject("m_labelType.Visible")));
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
			// m_tbDescription
			// 
			this.m_tbDescription.AccessibleDescription = resources.GetString("m_tbDescription.AccessibleDescription");
			this.m_tbDescription.AccessibleName = resources.GetString("m_tbDescription.AccessibleName");
			this.m_tbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_tbDescription.Anchor")));
			this.m_tbDescription.AutoSize = ((bool)(resources.GetObject("m_tbDescription.AutoSize")));
			this.m_tbDescription.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_tbDescription.BackgroundImage")));
			this.m_tbDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_tbDescription.Dock")));
			this.m_tbDescription.Enabled = ((bool)(resources.GetObject("m_tbDescription.Enabled")));
			this.m_tbDescription.Font = ((System.Drawing.Font)(resources.GetObject("m_tbDescription.Font")));
			this.m_tbDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_tbDescription.ImeMode")));
			this.m_tbDescription.Location = ((System.Drawing.Point)(resources.GetObject("m_tbDescription.Location")));
			this.m_tbDescription.MaxLength = ((int)(resources.GetObject("m_tbDescription.MaxLength")));
			this.m_tbDescription.Multiline = ((bool)(resources.GetObject("m_tbDescription.Multiline")));
			this.m_tbDescription.Name = "m_tbDescription";
			this.m_tbDescription.PasswordChar = ((char)(resources.GetObject("m_tbDescription.PasswordChar")));
			this.m_tbDescription.ReadOnly = true;
			this.m_tbDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_tbDescription.RightToLeft")));
			this.m_tbDescription.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_tbDescription.ScrollBars")));
			this.m_tbDescription.Size = ((System.Drawing.Size)(resources.GetObject("m_tbDescription.Size")));
			this.m_tbDescription.TabIndex = ((int)(resources.GetObject("m_tbDescription.TabIndex")));
			this.m_tbDescription.TabStop = false;
			this.m_tbDescription.Text = resources.GetString("m_tbDescription.Text");
			this.m_tbDescription.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_tbDescription.TextAlign")));
			this.m_tbDescription.Visible = ((bool)(resources.GetObject("m_tbDescription.Visible")));
			this.m_tbDescription.WordWrap = ((bool)(resources.GetObject("m_tbDescription.WordWrap")));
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
			// m_labelDate
			// 
			this.m_labelDate.AccessibleDescription = resources.GetString("m_labelDate.AccessibleDescription");
			this.m_labelDate.AccessibleName = resources.GetString("m_labelDate.AccessibleName");
			this.m_labelDate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelDate.Anchor")));
			this.m_labelDate.AutoSize = ((bool)(resources.GetObject("m_labelDate.AutoSize")));
			this.m_labelDate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelDate.Dock")));
			this.m_labelDate.Enabled = ((bool)(resources.GetObject("m_labelDate.Enabled")));
			this.m_labelDate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelDate.Font = ((System.Drawing.Font)(resources.GetObject("m_labelDate.Font")));
			this.m_labelDate.Image = ((System.Drawing.Image)(resources.GetObject("m_labelDate.Image")));
			this.m_labelDate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelDate.ImageAlign")));
			this.m_labelDate.ImageIndex = ((int)(resources.GetObject("m_labelDate.ImageIndex")));
			this.m_labelDate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelDate.ImeMode")));
			this.m_labelDate.Location = ((System.Drawing.Point)(resources.GetObject("m_labelDate.Location")));
			this.m_labelDate.Name = "m_labelDate";
			this.m_labelDate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelDate.RightToLeft")));
			this.m_labelDate.Size = ((System.Drawing.Size)(resources.GetObject("m_labelDate.Size")));
			this.m_labelDate.TabIndex = ((int)(resources.GetObject("m_labelDate.TabIndex")));
			this.m_labelDate.Text = resources.GetString("m_labelDate.Text");
			this.m_labelDate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelDate.TextAlign")));
			this.m_labelDate.Visible = ((bool)(resources.GetObject("m_labelDate.Visible")));
			// 
			// ImagePropertyPage
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_groupProperties});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.DockPadding.Top = 5;
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "ImagePropertyPage";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.m_groupProperties.ResumeLayout(false);
			this.m_panelProperties.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public PQV2IOBJLib.Image Image
		{
			get
			{
				return m_Image;
			}
			set
			{
				// The field is stored before ShowProperties runs, so a call queued with
				// BeginInvoke reads whatever value is current when it executes, not when it was
				// queued.
				m_Image=value;
				ShowProperties();
			}
		}



		private void ShowProperties()
		{
			// When the setter runs on another thread, BeginInvoke queues the refresh and returns
			// at once, so the setter can finish before the labels change.
			if(InvokeRequired)
			{
				this.BeginInvoke(new MethodInvoker(ShowProperties));
				return;
			}

			try
			{
				this.SuspendLayout();
				// A null image updates nothing, so the previous image's text stays visible.
				if(m_Image != null)
				{
					m_labelDate.Text =StringTable.Format(Str.LABEL_IMAGEPROPERTY_DATE, m_Image.Timestamp.ToLocalTime().ToString());
					m_tbDescription.Text = ProtectorUtils.FixLineFeeds(m_Image.Description);
					m_labelLocation.Text =StringTable.Format(Str.LABEL_IMAGEPROPERTY_LOCATION, m_Image.Location.DisplayFilename);
					switch(m_Image.Compression)
					{
						case PQV2IOBJLib.eIMAGE_COMPRESSION.eIMAGE_COMPRESSION_CCITTG3FAX:
							m_labelCompression.Text = StringTable.Format(Str.LABEL_IMAGEPROPERTY_COMPRESSION, StringTable.GetString(Str.IMAGE_COMPRESSION_HIGH));
							break;
						case PQV2IOBJLib.eIMAGE_COMPRESSION.eIMAGE_COMPRESSION_NORMAL:
							m_labelCompression.Text = StringTable.Format(Str.LABEL_IMAGEPROPERTY_COMPRESSION, StringTable.GetString(Str.IMAGE_COMPRESSION_MEDIUM));
							break;
						case PQV2IOBJLib.eIMAGE_COMPRESSION.eIMAGE_COMPRESSION_LOSSYFAST:
							m_labelCompression.Text = StringTable.Format(Str.LABEL_IMAGEPROPERTY_COMPRESSION, StringTable.GetString(Str.IMAGE_COMPRESSION_LOW));
							break;
						// Any compression value other than the three named cases is shown with the
						// IMAGE_COMPRESSION_NONE text.
						default:
							m_labelCompression.Text = StringTable.Format(Str.LABEL_IMAGEPROPERTY_COMPRESSION, StringTable.GetString(Str.IMAGE_COMPRESSION_NONE));
							break;
					}
					// A type or reason that matches no case stays an empty string and is passed to
					// the display format as an empty part.
					string type_string="";
					switch(m_Image.Type)
					{
						case PQV2IOBJLib.eIMAGE_TYPE.eIMAGE_FULL:
							type_string = StringTable.GetString(Str.IMAGE_TYPE_FULL);
							break;
						case PQV2IOBJLib.eIMAGE_TYPE.eIMAGE_BASE:
							type_string = StringTable.GetString(Str.IMAGE_TYPE_BASE);
							break;
						case PQV2IOBJLib.eIMAGE_TYPE.eIMAGE_INCREMENTAL:
							type_string = StringTable.GetString(Str.IMAGE_TYPE_INCREMENTAL);
							break;
					}
					string reason_string="";
					switch(m_Image.Reason)
					{
						case PQV2IOBJLib.eIMAGE_REASON.eIMAGE_REASON_MANUAL:
							reason_string = StringTable.GetString(Str.IMAGE_REASON_MANUAL);
							break;
						case PQV2IOBJLib.eIMAGE_REASON.eIMAGE_REASON_AUTOMATIC:
							reason_string = StringTable.GetString(Str.IMAGE_REASON_AUTOMATIC);
							break;
						case PQV2IOBJLib.eIMAGE_REASON.eIMAGE_REASON_TRIGGERED:
							reason_string = StringTable.GetString(Str.IMAGE_REASON_TRIGGERED);
							break;
					}
					m_labelType.Text = StringTable.Format(Str.LABEL_IMAGEPROPERTY_TYPE, StringTable.Format(Str.IMAGE_TYPE_DISPLAY_FORMAT, reason_string, type_string));
				}
			}
			catch(System.Exception ex)
			{
				// Fields assigned before the failing call keep their new text, and the rest keep
				// their old text.
				MessageBox.Show(StringTable.Format(Str.ERR_IMAGE_PROPERTIES, ex.Message), StringTable.GetString(Str.TITLE_ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// Runs even after an exception, so it always pairs with the SuspendLayout above;
				// passing false skips an immediate layout pass.
				this.ResumeLayout(false);
			}
		}
	}
}
