/*
 * Shows the read-only properties of one image job in a group box: its name, type, compression,
 * quota, description, base and incremental schedules, and a list of its volumes. Setting either
 * the ImageJob or the Volumes property stores the value and redraws the whole page through
 * ShowProperties. That method first resets every field to a blank caption and then fills in
 * whatever the job provides. Volume IDs from the job are matched against the Volumes array to
 * build one list row per ID.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace V2iProtectorView
{
	/// <summary>
	/// ImageJob Property Page.
	/// </summary>
	public class ImageJobPropertyPage : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox m_groupProperties;
		private System.Windows.Forms.Panel m_panelProperties;
		private V2iProtectorView.AutoFitLabel m_labelName;
		private V2iProtectorView.AutoFitLabel m_labelCompression;
		private System.Windows.Forms.Label m_labelType;
		private System.Windows.Forms.ListView m_listDrives;
		private System.Windows.Forms.ColumnHeader m_colVolume;
		private System.Windows.Forms.ColumnHeader m_colLocation;
		private System.Windows.Forms.Label m_labelDescription;
		private System.Windows.Forms.TextBox m_tbDescription;
		private System.Windows.Forms.TextBox m_txtBaseSchedule;
		private System.Windows.Forms.TextBox m_txtIncrementalSchedule;
		private System.Windows.Forms.Label m_labelQuota;

		/// <summary>
		/// Job being shown; null leaves every field at its blank caption.
		/// </summary>
		private PQV2IOBJLib.ImageJob m_ImageJob = null;
		/// <summary>
		/// Volume objects searched by ID when building the drive rows; null means no ID can be
		/// matched.
		/// </summary>
		private object[] m_Volumes = null;
		private System.ComponentModel.Container components = null;

		public ImageJobPropertyPage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Initialize strings
			m_groupProperties.Text = StringTable.GetString(Str.GROUP_IMAGEJOBPROPERTY_PROPERTIES);
			// Formatting with an empty value shows the caption with no value until a job is
			// assigned.
			m_labelCompression.Text = StringTable.Format(Str.LABEL_IMAGEJOBPROPERTY_COMPRESSION, "");
			m_labelDescription.Text = StringTable.GetString(Str.LABEL_IMAGEJOBPROPERTY_DESCRIPTION);
			m_labelName.Text = StringTable.Format(Str.LABEL_IMAGEJOBPROPERTY_NAME, "");
			m_labelType.Text = StringTable.Format(Str.LABEL_IMAGEJOBPROPERTY_TYPE, "");
			m_labelQuota.Text = StringTable.Format(Str.LABEL_IMAGEJOBPROPERTY_QUOTA, "");

			m_colVolume.Text = StringTable.GetString(Str.COL_IMAGEJOBPROPERTY_VOLUME);
			m_colLocation.Text = StringTable.GetString(Str.COL_IMAGEJOBPROPERTY_LOCATION);
			// Initialize the Scheduler start info with blank/empty values
			m_txtBaseSchedule.Text = "";
			m_txtIncrementalSchedule.Text = "";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ImageJobPropertyPage));
			this.m_groupProperties = new System.Windows.Forms.GroupBox();
			this.m_panelProperties = new System.Windows.Forms.Panel();
			this.m_labelQuota = new System.Windows.Forms.Label();
			this.m_txtIncrementalSchedule = new System.Windows.Forms.TextBox();
			this.m_txtBaseSchedule = new System.Windows.Forms.TextBox();
			this.m_tbDescription = new System.Windows.Forms.TextBox();
			this.m_labelDescription = new System.Windows.Forms.Label();
			this.m_listDrives = new System.Windows.Forms.ListView();
			this.m_colVolume = new System.Windows.Forms.ColumnHeader();
			this.m_colLocation = new System.Windows.Forms.ColumnHeader();
			this.m_labelCompression = new V2iProtectorView.AutoFitLabel();
			this.m_labelType = new System.Windows.Forms.Label();
			this.m_labelName = new V2iProtectorView.AutoFitLabel();
			this.m_groupProperties.SuspendLayout();
			this.m_panelProperties.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_groupProperties
			// 
			this.m_groupProperties.AccessibleDescription = ((string)(resources.GetObject("m_groupProperties.AccessibleDescription")));
			this.m_groupProperties.AccessibleName = ((string)(resources.GetObject("m_groupProperties.AccessibleName")));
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
			this.m_panelProperties.AccessibleDescription = ((string)(resources.GetObject("m_panelProperties.AccessibleDescription")));
			this.m_panelProperties.AccessibleName = ((string)(resources.GetObject("m_panelProperties.AccessibleName")));
			this.m_panelProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_panelProperties.Anchor")));
			this.m_panelProperties.AutoScroll = ((bool)(resources.GetObject("m_panelProperties.AutoScroll")));
			this.m_panelProperties.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_panelProperties.AutoScrollMargin")));
			this.m_panelProperties.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_panelProperties.AutoScrollMinSize")));
			this.m_panelProperties.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_panelProperties.BackgroundImage")));
			this.m_panelProperties.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.m_labelQuota,
																							 this.m_txtIncrementalSchedule,
																							 this.m_txtBaseSchedule,
																							 this.m_tbDescription,
																							 this.m_labelDescription,
																							 this.m_listDrives,
																							 this.m_labelCompression,
																							 this.m_labelType,
																							 this.m_labelName});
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
			// m_labelQuota
			// 
			this.m_labelQuota.AccessibleDescription = ((string)(resources.GetObject("m_labelQuota.AccessibleDescription")));
			this.m_labelQuota.AccessibleName = ((string)(resources.GetObject("m_labelQuota.AccessibleName")));
			this.m_labelQuota.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelQuota.Anchor")));
			this.m_labelQuota.AutoSize = ((bool)(resources.GetObject("m_labelQuota.AutoSize")));
			this.m_labelQuota.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelQuota.Dock")));
			this.m_labelQuota.Enabled = ((bool)(resources.GetObject("m_labelQuota.Enabled")));
			this.m_labelQuota.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelQuota.Font = ((System.Drawing.Font)(resources.GetObject("m_labelQuota.Font")));
			this.m_labelQuota.Image = ((System.Drawing.Image)(resources.GetObject("m_labelQuota.Image")));
			this.m_labelQuota.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelQuota.ImageAlign")));
			this.m_labelQuota.ImageIndex = ((int)(resources.GetObject("m_labelQuota.ImageIndex")));
			this.m_labelQuota.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelQuota.ImeMode")));
			this.m_labelQuota.Location = ((System.Drawing.Point)(resources.GetObject("m_labelQuota.Location")));
			this.m_labelQuota.Name = "m_labelQuota";
			this.m_labelQuota.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelQuota.RightToLeft")));
			this.m_labelQuota.Size = ((System.Drawing.Size)(resources.GetObject("m_labelQuota.Size")));
			this.m_labelQuota.TabIndex = ((int)(resources.GetObject("m_labelQuota.TabIndex")));
			this.m_labelQuota.Text = resources.GetString("m_labelQuota.Text");
			this.m_labelQuota.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelQuota.TextAlign")));
			this.m_labelQuota.Visible = ((bool)(resources.GetObject("m_labelQuota.Visible")));
			// 
			// m_txtIncrementalSchedule
			// 
			this.m_txtIncrementalSchedule.AccessibleDescription = ((string)(resources.GetObject("m_txtIncrementalSchedule.AccessibleDescription")));
			this.m_txtIncrementalSchedule.AccessibleName = ((string)(resources.GetObject("m_txtIncrementalSchedule.AccessibleName")));
			this.m_txtIncrementalSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_txtIncrementalSchedule.Anchor")));
			this.m_txtIncrementalSchedule.AutoSize = ((bool)(resources.GetObject("m_txtIncrementalSchedule.AutoSize")));
			this.m_txtIncrementalSchedule.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_txtIncrementalSchedule.BackgroundImage")));
			this.m_txtIncrementalSchedule.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_txtIncrementalSchedule.Dock")));
			this.m_txtIncrementalSchedule.Enabled = ((bool)(resources.GetObject("m_txtIncrementalSchedule.Enabled")));
			this.m_txtIncrementalSchedule.Font = ((System.Drawing.Font)(resources.GetObject("m_txtIncrementalSchedule.Font")));
			this.m_txtIncrementalSchedule.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_txtIncrementalSchedule.ImeMode")));
			this.m_txtIncrementalSchedule.Location = ((System.Drawing.Point)(resources.GetObject("m_txtIncrementalSchedule.Location")));
			this.m_txtIncrementalSchedule.MaxLength = ((int)(resources.GetObject("m_txtIncrementalSchedule.MaxLength")));
			this.m_txtIncrementalSchedule.Multiline = ((bool)(resources.GetObject("m_txtIncrementalSchedule.Multiline")));
			this.m_txtIncrementalSchedule.Name = "m_txtIncrementalSchedule";
			this.m_txtIncrementalSchedule.PasswordChar = ((char)(resources.GetObject("m_txtIncrementalSchedule.PasswordChar")));
			this.m_txtIncrementalSchedule.ReadOnly = true;
			this.m_txtIncrementalSchedule.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_txtIncrementalSchedule.RightToLeft")));
			this.m_txtIncrementalSchedule.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_txtIncrementalSchedule.ScrollBars")));
			this.m_txtIncrementalSchedule.Size = ((System.Drawing.Size)(resources.GetObject("m_txtIncrementalSchedule.Size")));
			this.m_txtIncrementalSchedule.TabIndex = ((int)(resources.GetObject("m_txtIncrementalSchedule.TabIndex")));
			this.m_txtIncrementalSchedule.Text = resources.GetString("m_txtIncrementalSchedule.Text");
			this.m_txtIncrementalSchedule.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_txtIncrementalSchedule.TextAlign")));
			this.m_txtIncrementalSchedule.Visible = ((bool)(resources.GetObject("m_txtIncrementalSchedule.Visible")));
			this.m_txtIncrementalSchedule.WordWrap = ((bool)(resources.GetObject("m_txtIncrementalSchedule.WordWrap")));
			// 
			// m_txtBaseSchedule
			// 
			this.m_txtBaseSchedule.AccessibleDescription = ((string)(resources.GetObject("m_txtBaseSchedule.AccessibleDescription")));
			this.m_txtBaseSchedule.AccessibleName = ((string)(resources.GetObject("m_txtBaseSchedule.AccessibleName")));
			this.m_txtBaseSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_txtBaseSchedule.Anchor")));
			this.m_txtBaseSchedule.AutoSize = ((bool)(resources.GetObject("m_txtBaseSchedule.AutoSize")));
			this.m_txtBaseSchedule.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_txtBaseSchedule.BackgroundImage")));
			this.m_txtBaseSchedule.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_txtBaseSchedule.Dock")));
			this.m_txtBaseSchedule.Enabled = ((bool)(resources.GetObject("m_txtBaseSchedule.Enabled")));
			this.m_txtBaseSchedule.Font = ((System.Drawing.Font)(resources.GetObject("m_txtBaseSchedule.Font")));
			this.m_txtBaseSchedule.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_txtBaseSchedule.ImeMode")));
			this.m_txtBaseSchedule.Location = ((System.Drawing.Point)(resources.GetObject("m_txtBaseSchedule.Location")));
			this.m_txtBaseSchedule.MaxLength = ((int)(resources.GetObject("m_txtBaseSchedule.MaxLength")));
			this.m_txtBaseSchedule.Multiline = ((bool)(resources.GetObject("m_txtBaseSchedule.Multiline")));
			this.m_txtBaseSchedule.Name = "m_txtBaseSchedule";
			this.m_txtBaseSchedule.PasswordChar = ((char)(resources.GetObject("m_txtBaseSchedule.PasswordChar")));
			this.m_txtBaseSchedule.ReadOnly = true;
			this.m_txtBaseSchedule.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_txtBaseSchedule.RightToLeft")));
			this.m_txtBaseSchedule.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_txtBaseSchedule.ScrollBars")));
			this.m_txtBaseSchedule.Size = ((System.Drawing.Size)(resources.GetObject("m_txtBaseSchedule.Size")));
			this.m_txtBaseSchedule.TabIndex = ((int)(resources.GetObject("m_txtBaseSchedule.TabIndex")));
			this.m_txtBaseSchedule.Text = resources.GetString("m_txtBaseSchedule.Text");
			this.m_txtBaseSchedule.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_txtBaseSchedule.TextAlign")));
			this.m_txtBaseSchedule.Visible = ((bool)(resources.GetObject("m_txtBaseSchedule.Visible")));
			this.m_txtBaseSchedule.WordWrap = ((bool)(resources.GetObject("m_txtBaseSchedule.WordWrap")));
			// 
			// m_tbDescription
			// 
			this.m_tbDescription.AccessibleDescription = ((string)(resources.GetObject("m_tbDescription.AccessibleDescription")));
			this.m_tbDescription.AccessibleName = ((string)(resources.GetObject("m_tbDescription.AccessibleName")));
			this.m_tbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_tbDescription.Anchor")));
			this.m_tbDescription.AutoSize = ((bool)(resources.GetObject("m_tbDescription.AutoSize")));
			this.m_tbDescription.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_tbDescription.BackgroundImage")));
			this.m_tbDescription.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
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
			this.m_tbDescription.Text = resources.GetString("m_tbDescription.Text");
			this.m_tbDescription.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_tbDescription.TextAlign")));
			this.m_tbDescription.Visible = ((bool)(resources.GetObject("m_tbDescription.Visible")));
			this.m_tbDescription.WordWrap = ((bool)(resources.GetObject("m_tbDescription.WordWrap")));
			// 
			// m_labelDescription
			// 
			this.m_labelDescription.AccessibleDescription = ((string)(resources.GetObject("m_labelDescription.AccessibleDescription")));
			this.m_labelDescription.AccessibleName = ((string)(resources.GetObject("m_labelDescription.AccessibleName")));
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
			// m_listDrives
			// 
			this.m_listDrives.AccessibleDescription = ((string)(resources.GetObject("m_listDrives.AccessibleDescription")));
			this.m_listDrives.AccessibleName = ((string)(resources.GetObject("m_listDrives.AccessibleName")));
			this.m_listDrives.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("m_listDrives.Alignment")));
			this.m_listDrives.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_listDrives.Anchor")));
			this.m_listDrives.BackColor = System.Drawing.SystemColors.Control;
			this.m_listDrives.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_listDrives.BackgroundImage")));
			this.m_listDrives.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.m_colVolume,
																							this.m_colLocation});
			this.m_listDrives.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_listDrives.Dock")));
			this.m_listDrives.Enabled = ((bool)(resources.GetObject("m_listDrives.Enabled")));
			this.m_listDrives.Font = ((System.Drawing.Font)(resources.GetObject("m_listDrives.Font")));
			this.m_listDrives.FullRowSelect = true;
			this.m_listDrives.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_listDrives.ImeMode")));
			this.m_listDrives.LabelWrap = ((bool)(resources.GetObject("m_listDrives.LabelWrap")));
			this.m_listDrives.Location = ((System.Drawing.Point)(resources.GetObject("m_listDrives.Location")));
			this.m_listDrives.MultiSelect = false;
			this.m_listDrives.Name = "m_listDrives";
			this.m_listDrives.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_listDrives.RightToLeft")));
			this.m_listDrives.Size = ((System.Drawing.Size)(resources.GetObject("m_listDrives.Size")));
			this.m_listDrives.TabIndex = ((int)(resources.GetObject("m_listDrives.TabIndex")));
			this.m_listDrives.Text = resources.GetString("m_listDrives.Text");
			this.m_listDrives.View = System.Windows.Forms.View.Details;
			this.m_listDrives.Visible = ((bool)(resources.GetObject("m_listDrives.Visible")));
			this.m_listDrives.Enter += new System.EventHandler(this.OnEnterListItems);
			// 
			// m_colVolume
			// 
			this.m_colVolume.Text = resources.GetString("m_colVolume.Text");
			this.m_colVolume.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_colVolume.TextAlign")));
			this.m_colVolume.Width = ((int)(resources.GetObject("m_colVolume.Width")));
			// 
			// m_colLocation
			// 
			this.m_colLocation.Text = resources.GetString("m_colLocation.Text");
			this.m_colLocation.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_colLocation.TextAlign")));
			this.m_colLocation.Width = ((int)(resources.GetObject("m_colLocation.Width")));
			// 
			// m_labelCompression
			// 
			this.m_labelCompression.AccessibleDescription = ((string)(resources.GetObject("m_labelCompression.AccessibleDescription")));
			this.m_labelCompression.AccessibleName = ((string)(resources.GetObject("m_labelCompression.AccessibleName")));
			this.m_labelCompression.AlignStyle = V2iProtectorView.AutoFitLabel.AlignStyles.Left;
			this.m_labelCompression.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelCompression.Anchor")));
			this.m_labelCompression.AutoSize = ((bool)(resources.GetObject("m_labelCompression.AutoSize")));
			this.m_labelCompression.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelCompression.Dock")));
			this.m_labelCompression.EllipisStyle = V2iProtectorView.AutoFitLabel.EllipisStyles.Word;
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
			this.m_labelCompression.UseMnemonic = false;
			this.m_labelCompression.Visible = ((bool)(resources.GetObject("m_labelCompression.Visible")));
			// 
			// m_labelType
			// 
			this.m_labelType.AccessibleDescription = ((string)(resources.GetObject("m_labelType.AccessibleDescription")));
			this.m_labelType.AccessibleName = ((string)(resources.GetObject("m_labelType.AccessibleName")));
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
			// m_labelName
			// 
			this.m_labelName.AccessibleDescription = ((string)(resources.GetObject("m_labelName.AccessibleDescription")));
			this.m_labelName.AccessibleName = ((string)(resources.GetObject("m_labelName.AccessibleName")));
			this.m_labelName.AlignStyle = V2iProtectorView.AutoFitLabel.AlignStyles.Left;
			this.m_labelName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelName.Anchor")));
			this.m_labelName.AutoSize = ((bool)(resources.GetObject("m_labelName.AutoSize")));
			this.m_labelName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelName.Dock")));
			this.m_labelName.EllipisStyle = V2iProtectorView.AutoFitLabel.EllipisStyles.Word;
			this.m_labelName.Enabled = ((bool)(resources.GetObject("m_labelName.Enabled")));
			this.m_labelName.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelName.Font = ((System.Drawing.Font)(resources.GetObject("m_labelName.Font")));
			this.m_labelName.Image = ((System.Drawing.Image)(resources.GetObject("m_labelName.Image")));
			this.m_labelName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelName.ImageAlign")));
			this.m_labelName.ImageIndex = ((int)(resources.GetObject("m_labelName.ImageIndex")));
			this.m_labelName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelName.ImeMode")));
			this.m_labelName.Location = ((System.Drawing.Point)(resources.GetObject("m_labelName.Location")));
			this.m_labelName.Name = "m_labelName";
			this.m_labelName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelName.RightToLeft")));
			this.m_labelName.Size = ((System.Drawing.Size)(resources.GetObject("m_labelName.Size")));
			this.m_labelName.TabIndex = ((int)(resources.GetObject("m_labelName.TabIndex")));
			this.m_labelName.Text = resources.GetString("m_labelName.Text");
			this.m_labelName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelName.TextAlign")));
			this.m_labelName.UseMnemonic = false;
			this.m_labelName.Visible = ((bool)(resources.GetObject("m_labelName.Visible")));
			// 
			// ImageJobPropertyPage
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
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
			this.Name = "ImageJobPropertyPage";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.m_groupProperties.ResumeLayout(false);
			this.m_panelProperties.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The setter redraws at once, so a change made inside the job object afterwards does not
		/// show until a property is set again.
		/// </summary>
		public PQV2IOBJLib.ImageJob ImageJob
		{
			get
			{
				return m_ImageJob;
			}
			set
			{
				m_ImageJob = value;
				ShowProperties();
			}
		}
		/// <summary>
		/// Each setter triggers a full refresh, so the two can be set in either order. If ImageJob
		/// is set first, its rows are built with null volumes until Volumes arrives.
		/// </summary>
		public object[] Volumes
		{
			get
			{
				return m_Volumes;
			}
			set
			{
				m_Volumes = value;
				ShowProperties();
			}
		}

		/// <summary>
		/// Clears every field, then fills them from m_ImageJob, resolving each volume ID against
		/// m_Volumes.
		/// </summary>
		private void ShowProperties()
		{
			// Off the UI thread the call is reposted with BeginInvoke and returns at once; the
			// repost reads the fields as they are when it runs.
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(ShowProperties));
				return;
			}
			try
			{
				// Paired with ResumeLayout in the finally block, so layout resumes even when
				// filling fails.
				SuspendLayout();

				// Clear old info
				m_labelName.Text = StringTable.Format(Str.LABEL_IMAGEJOBPROPERTY_NAME, "");
				m_txtBaseSchedule.Text = "";
				m_txtIncrementalSchedule.Text = "";
				m_labelCompression.Text = StringTable.Format(Str.LABEL_IMAGEJOBPROPERTY_COMPRESSION, "");
				m_labelType.Text = StringTable.Format(Str.LABEL_IMAGEJOBPROPERTY_TYPE, "");
				m_labelQuota.Text = StringTable.Format(Str.LABEL_IMAGEJOBPROPERTY_QUOTA, "");
				// Hidden by default and shown again below only for a nonzero quota.
				m_labelQuota.Visible = false;
				m_tbDescription.Text = "";
				m_listDrives.Items.Clear();

				if (m_ImageJob != null)
				{
					// Set new info
					m_labelName.Text = StringTable.Format(Str.LABEL_IMAGEJOBPROPERTY_NAME, m_ImageJob.DisplayName);

					// Get the base image schedule and display it
					PQSCHEDULERLib.Task task = m_ImageJob.Task as PQSCHEDULERLib.Task;
					// A missing or non-Task schedule leaves its box empty.
					if (task != null)
					{
						m_txtBaseSchedule.Text = StringTable.Format(Str.SCHEDULE_DESCRIPTION_FORMAT,
							task.Description,
							task.DisplayName,
							ProtectorUtils.GetNextRunTimeString(task));
					}

					// Get the incremental image schedule and display it
					PQSCHEDULERLib.Task inc_task = m_ImageJob.IncrementalTask as PQSCHEDULERLib.Task;
					if (inc_task != null)
					{
						m_txtIncrementalSchedule.Text = StringTable.Format(Str.SCHEDULE_DESCRIPTION_FORMAT,
							inc_task.Description,
							inc_task.DisplayName,
							ProtectorUtils.GetNextRunTimeString(inc_task));
					}

					// Format leading Description String
					string desc = ProtectorUtils.FixLineFeeds(m_ImageJob.Description);
					m_tbDescription.Text = desc;

					if (m_ImageJob.IncrementalSupport)
						m_labelType.Text = StringTable.Format(Str.LABEL_IMAGEJOBPROPERTY_TYPE, StringTable.GetString(Str.IMAGEJOB_TYPE_INCREMENTAL));
					else
						m_labelType.Text = StringTable.Format(Str.LABEL_IMAGEJOBPROPERTY_TYPE, StringTable.GetString(Str.IMAGEJOB_TYPE_FULL));

					m_labelQuota.Text = StringTable.Format(Str.LABEL_IMAGEJOBPROPERTY_QUOTA, m_ImageJob.Quota);
					// For example, Quota 0 keeps the label hidden, while any other value shows it.
					m_labelQuota.Visible = m_ImageJob.Quota != 0;

					switch (m_ImageJob.Compression)
					{
						case PQV2IOBJLib.eIMAGE_COMPRESSION.eIMAGE_COMPRESSION_HIGH:
							m_labelCompression.Text = StringTable.Format(Str.LABEL_IMAGEJOBPROPERTY_COMPRESSION, StringTable.GetString(Str.IMAGE_COMPRESSION_HIGH));
							break;
						case PQV2IOBJLib.eIMAGE_COMPRESSION.eIMAGE_COMPRESSION_MED:
							m_labelCompression.Text = StringTable.Format(Str.LABEL_IMAGEJOBPROPERTY_COMPRESSION, StringTable.GetString(Str.IMAGE_COMPRESSION_MEDIUM));
							break;
						case PQV2IOBJLib.eIMAGE_COMPRESSION.eIMAGE_COMPRESSION_LOW:
							m_labelCompression.Text = StringTable.Format(Str.LABEL_IMAGEJOBPROPERTY_COMPRESSION, StringTable.GetString(Str.IMAGE_COMPRESSION_LOW));
							break;
						// Any compression value other than high, medium or low is shown with the
						// "none" text.
						default:
							m_labelCompression.Text = StringTable.Format(Str.LABEL_IMAGEJOBPROPERTY_COMPRESSION, StringTable.GetString(Str.IMAGE_COMPRESSION_NONE));
							break;
					}

					object[] ids = m_ImageJob.Volumes;
					// Each element is cast to string; an element of another type throws, and the
					// catch below handles it.
					foreach (string id in ids)
					{
						PQV2IOBJLib.Volume volume = null;
						if (m_Volumes != null)
						{
							// The scan does not stop at a match, so if IDs repeat the last match
							// wins. With no match, volume stays null and the row is still added.
							foreach (PQV2IOBJLib.Volume v in m_Volumes)
							{
								if (v.ID == id)
									volume = v;
							}
						}
						m_listDrives.Items.Add(new VolumeLocationItem(volume, m_ImageJob));
					}
				}
			}
			catch (Exception e)
			{
				// Fields set before the failure keep their values, and the rest stay at the
				// cleared captions.
				MessageBox.Show(StringTable.Format(Str.ERR_IMAGEJOB_PROPERTIES, e.Message),
					StringTable.GetString(Str.TITLE_ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// Passing false resumes layout without forcing an immediate layout pass.
				ResumeLayout(false);
			}
		}

		/// <summary>
		/// Lets the user TAB into the list of drives by selecting and focusing an item on entry.
		/// </summary>
		private void OnEnterListItems (object sender, System.EventArgs e)
		{
			// These lines will allow the user to TAB into the list of Drive selections
			if (m_listDrives.Items.Count > 0)
			{
				// If an item is already selected, it is scrolled into view and focused. Otherwise
				// the first item is selected. An empty list is left untouched.
				if (m_listDrives.SelectedItems.Count > 0)
				{
					m_listDrives.SelectedItems[0].EnsureVisible();
					m_listDrives.SelectedItems[0].Focused = true;
				}
				else
				{
					m_listDrives.Items[0].Selected = true;
					m_listDrives.Items[0].Focused = true;
				}
			}
		}
	}
}
