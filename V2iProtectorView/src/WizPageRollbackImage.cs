/*
 * Lets the user pick which image of a volume a rollback job should restore. The caller passes in
 * the shared ProtectorAuto and RollbackJob. Activate rebuilds the list each time the page is
 * shown, keeping only normal and full images and preselecting the image whose ID is already in the
 * job. Next will not succeed until a row is selected, and then copies that row's image ID into the
 * job.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using V2iConsoleControls;
using PQV2IAUTOLib;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Summary description for WizPageRollbackImage.
	/// </summary>
	public class WizPageRollbackImage : WizardPage
	{
		private System.Windows.Forms.ColumnHeader m_colDate;
		private System.Windows.Forms.ColumnHeader m_colLocation;
		private System.Windows.Forms.ColumnHeader m_colVolume;
		private System.Windows.Forms.ColumnHeader m_colType;
		private System.Windows.Forms.ListView m_listItems;
		private System.Windows.Forms.Label m_labelImages;
		private System.Windows.Forms.PictureBox m_picExclamation;
		private System.Windows.Forms.Label m_labelNote;

		private ProtectorAuto m_Protector = null;
		/// <summary>
		/// The job is shared with the rest of the wizard. This page reads VolumeID and ImageID and
		/// writes only ImageID.
		/// </summary>
		private RollbackJob m_RollbackJob = null;
 
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public WizPageRollbackImage(ProtectorAuto protector, RollbackJob job)
		{
			// Required designer support
			InitializeComponent();

			m_Protector = protector;
			m_RollbackJob = job;

			// These StringTable texts replace the texts that InitializeComponent loaded from
			// resources, including the header title and description.
			m_labelImages.Text = StringTable.GetString(Str.LABEL_ROLLBACK_IMAGE_IMAGES);
			m_colVolume.Text = StringTable.GetString(Str.COL_ROLLBACK_IMAGE_VOLUME);
			m_colType.Text = StringTable.GetString(Str.COL_ROLLBACK_IMAGE_TYPE);
			m_colDate.Text = StringTable.GetString(Str.COL_ROLLBACK_IMAGE_DATECREATED);
			m_colLocation.Text = StringTable.GetString(Str.COL_ROLLBACK_IMAGE_LOCATION);
			this.HeaderTitle = StringTable.GetString(Str.LABEL_ROLLBACK_IMAGE_TITLE);
			this.HeaderDescription = StringTable.GetString(Str.LABEL_ROLLBACK_IMAGE_SUBTITLE);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizPageRollbackImage));
			this.m_labelImages = new System.Windows.Forms.Label();
			this.m_listItems = new System.Windows.Forms.ListView();
			this.m_colVolume = new System.Windows.Forms.ColumnHeader();
			this.m_colType = new System.Windows.Forms.ColumnHeader();
			this.m_colDate = new System.Windows.Forms.ColumnHeader();
			this.m_colLocation = new System.Windows.Forms.ColumnHeader();
			this.m_picExclamation = new System.Windows.Forms.PictureBox();
			this.m_labelNote = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_labelImages
			// 
			this.m_labelImages.AccessibleDescription = ((string)(resources.GetObject("m_labelImages.AccessibleDescription")));
			this.m_labelImages.AccessibleName = ((string)(resources.GetObject("m_labelImages.AccessibleName")));
			this.m_labelImages.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelImages.Anchor")));
			this.m_labelImages.AutoSize = ((bool)(resources.GetObject("m_labelImages.AutoSize")));
			this.m_labelImages.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelImages.Dock")));
			this.m_labelImages.Enabled = ((bool)(resources.GetObject("m_labelImages.Enabled")));
			this.m_labelImages.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelImages.Font = ((System.Drawing.Font)(resources.GetObject("m_labelImages.Font")));
			this.m_labelImages.Image = ((System.Drawing.Image)(resources.GetObject("m_labelImages.Image")));
			this.m_labelImages.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelImages.ImageAlign")));
			this.m_labelImages.ImageIndex = ((int)(resources.GetObject("m_labelImages.ImageIndex")));
			this.m_labelImages.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelImages.ImeMode")));
			this.m_labelImages.Location = ((System.Drawing.Point)(resources.GetObject("m_labelImages.Location")));
			this.m_labelImages.Name = "m_labelImages";
			this.m_labelImages.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelImages.RightToLeft")));
			this.m_labelImages.Size = ((System.Drawing.Size)(resources.GetObject("m_labelImages.Size")));
			this.m_labelImages.TabIndex = ((int)(resources.GetObject("m_labelImages.TabIndex")));
			this.m_labelImages.Text = resources.GetString("m_labelImages.Text");
			this.m_labelImages.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelImages.TextAlign")));
			this.m_labelImages.Visible = ((bool)(resources.GetObject("m_labelImages.Visible")));
			// 
			// m_listItems
			// 
			this.m_listItems.AccessibleDescription = ((string)(resources.GetObject("m_listItems.AccessibleDescription")));
			this.m_listItems.AccessibleName = ((string)(resources.GetObject("m_listItems.AccessibleName")));
			this.m_listItems.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("m_listItems.Alignment")));
			this.m_listItems.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_listItems.Anchor")));
			this.m_listItems.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_listItems.BackgroundImage")));
			this.m_listItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						   this.m_colVolume,
																						   this.m_colDate,
																						   this.m_colType,
																						   this.m_colLocation});
			this.m_listItems.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_listItems.Dock")));
			this.m_listItems.Enabled = ((bool)(resources.GetObject("m_listItems.Enabled")));
			this.m_listItems.Font = ((System.Drawing.Font)(resources.GetObject("m_listItems.Font")));
			this.m_listItems.FullRowSelect = true;
			this.m_listItems.HideSelection = false;
			this.m_listItems.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_listItems.ImeMode")));
			this.m_listItems.LabelWrap = ((bool)(resources.GetObject("m_listItems.LabelWrap")));
			this.m_listItems.Location = ((System.Drawing.Point)(resources.GetObject("m_listItems.Location")));
			this.m_listItems.MultiSelect = false;
			this.m_listItems.Name = "m_listItems";
			this.m_listItems.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_listItems.RightToLeft")));
			this.m_listItems.Size = ((System.Drawing.Size)(resources.GetObject("m_listItems.Size")));
			this.m_listItems.TabIndex = ((int)(resources.GetObject("m_listItems.TabIndex")));
			this.m_listItems.Text = resources.GetString("m_listItems.Text");
			this.m_listItems.View = System.Windows.Forms.View.Details;
			this.m_listItems.Visible = ((bool)(resources.GetObject("m_listItems.Visible")));
			// 
			// m_colVolume
			// 
			this.m_colVolume.Text = resources.GetString("m_colVolume.Text");
			this.m_colVolume.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_colVolume.TextAlign")));
			this.m_colVolume.Width = ((int)(resources.GetObject("m_colVolume.Width")));
			// 
			// m_colType
			// 
			this.m_colType.Text = resources.GetString("m_colType.Text");
			this.m_colType.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_colType.TextAlign")));
			this.m_colType.Width = ((int)(resources.GetObject("m_colType.Width")));
			// 
			// m_colDate
			// 
			this.m_colDate.Text = resources.GetString("m_colDate.Text");
			this.m_colDate.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_colDate.TextAlign")));
			this.m_colDate.Width = ((int)(resources.GetObject("m_colDate.Width")));
			// 
			// m_colLocation
			// 
			this.m_colLocation.Text = resources.GetString("m_colLocation.Text");
			this.m_colLocation.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_colLocation.TextAlign")));
			this.m_colLocation.Width = ((int)(resources.GetObject("m_colLocation.Width")));
			// 
			// m_picExclamation
			// 
			this.m_picExclamation.AccessibleDescription = ((string)(resources.GetObject("m_picExclamation.AccessibleDescription")));
			this.m_picExclamation.AccessibleName = ((string)(resources.GetObject("m_picExclamation.AccessibleName")));
			this.m_picExclamation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_picExclamation.Anchor")));
			this.m_picExclamation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_picExclamation.BackgroundImage")));
			this.m_picExclamation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_picExclamation.Dock")));
			this.m_picExclamation.Enabled = ((bool)(resources.GetObject("m_picExclamation.Enabled")));
			this.m_picExclamation.Font = ((System.Drawing.Font)(resources.GetObject("m_picExclamation.Font")));
			this.m_picExclamation.Image = ((System.Drawing.Image)(resources.GetObject("m_picExclamation.Image")));
			this.m_picExclamation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_picExclamation.ImeMode")));
			this.m_picExclamation.Location = ((System.Drawing.Point)(resources.GetObject("m_picExclamation.Location")));
			this.m_picExclamation.Name = "m_picExclamation";
			this.m_picExclamation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_picExclamation.RightToLeft")));
			this.m_picExclamation.Size = ((System.Drawing.Size)(resources.GetObject("m_picExclamation.Size")));
			this.m_picExclamation.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("m_picExclamation.SizeMode")));
			this.m_picExclamation.TabIndex = ((int)(resources.GetObject("m_picExclamation.TabIndex")));
			this.m_picExclamation.TabStop = false;
			this.m_picExclamation.Text = resources.GetString("m_picExclamation.Text");
			this.m_picExclamation.Visible = ((bool)(resources.GetObject("m_picExclamation.Visible")));
			// 
			// m_labelNote
			// 
			this.m_labelNote.AccessibleDescription = ((string)(resources.GetObject("m_labelNote.AccessibleDescription")));
			this.m_labelNote.AccessibleName = ((string)(resources.GetObject("m_labelNote.AccessibleName")));
			this.m_labelNote.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelNote.Anchor")));
			this.m_labelNote.AutoSize = ((bool)(resources.GetObject("m_labelNote.AutoSize")));
			this.m_labelNote.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelNote.Dock")));
			this.m_labelNote.Enabled = ((bool)(resources.GetObject("m_labelNote.Enabled")));
			this.m_labelNote.FlatStyle = System.Windows.Forms.FlatStyle.System;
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
			// WizPageRollbackImage
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_picExclamation,
																		  this.m_labelNote,
																		  this.m_listItems,
																		  this.m_labelImages});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.HeaderDescription = "You can select the point in time for the rollback. This drive can only be rolled" +
				" back to the points in time in this list.";
			this.HeaderTitle = "Point In Time";
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "WizPageRollbackImage";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);
		}
		#endregion

		private void OnLoad(object sender, EventArgs e)
		{
			// Rebuilds the columns in the same order as the designer's AddRange: Volume, Date,
			// Type, Location.
			m_listItems.Columns.Clear();

			// Kludge to resolve Whidbey resource loader issue with column headers
			m_listItems.Columns.Insert(0, this.m_colVolume);
			m_listItems.Columns.Insert(1, this.m_colDate);
			m_listItems.Columns.Insert(2, this.m_colType);
			m_listItems.Columns.Insert(3, this.m_colLocation);
		}

		public override bool Next()
		{
			try 
			{
				// With no selection, the user is told and the list gets focus. Returning false
				// reports to the caller that the page cannot be left yet.
				if (m_listItems.SelectedItems.Count == 0)
				{
					MessageBox.Show(StringTable.GetString(Str.ERR_IMAGE_REQUIRED), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
					m_listItems.Focus();
					return false;
				}
				else	
					m_RollbackJob.ImageID = ((ImageItem)(m_listItems.SelectedItems[0])).Image.ID;
			} 
			catch (Exception ex)
			{
				// Any failure while reading the selected row or setting ImageID is shown to the
				// user, and Next returns false.
				MessageBox.Show(StringTable.Format(Str.ERR_UPDATING_SETTINGS, ex.Message), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}

			return true;
		}

		public override void Activate()
		{
			try 
			{
				m_picExclamation.Image = SystemIcons.Warning.ToBitmap();
				// The list is cleared first so that showing the page again does not add duplicate
				// rows.
				m_listItems.Items.Clear();
				Volume m_Volume = (Volume)m_Protector.get_Volume(m_RollbackJob.VolumeID);
				object[] m_Images = m_Volume.ActiveImageSet;
				ImageItem item;
				foreach (PQV2IOBJLib.Image image in m_Images)
				{
					// Other image types are skipped, so the job can only be pointed at a normal or
					// full image.
					if (image.Type == eIMAGE_TYPE.IMAGE_TYPE_NORMAL || image.Type == eIMAGE_TYPE.IMAGE_TYPE_FULL)
					{
						item = new ImageItem(m_Volume, image);
						// Reselects the image already chosen in the job, so a user who comes back
						// to this page sees their earlier pick.
						if (item.Image.ID == m_RollbackJob.ImageID)
						{
							item.Selected = true;
						}
						m_listItems.Items.Add(item);
					}
				}
			}
			catch (Exception ex)
			{
				// Any rows added before the error stay in the list.
				MessageBox.Show(StringTable.Format(Str.ERR_VOLUME_HISTORY, ex.Message), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
	}
}
