using System;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	public class SchedulePageSaveForLater : SchedulePage
	{
		private System.Windows.Forms.Label m_labelInstructions;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SchedulePageSaveForLater(eIMAGE_TYPE type) {
			InitializeComponent();
			Type = type;
			m_labelInstructions.Text = StringTable.GetString(Str.LABEL_SCHEDULEPAGENONE_INSTRUCT);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SchedulePageSaveForLater));
			this.m_labelInstructions = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_labelInstructions
			// 
			this.m_labelInstructions.AccessibleDescription = ((string)(resources.GetObject("m_labelInstructions.AccessibleDescription")));
			this.m_labelInstructions.AccessibleName = ((string)(resources.GetObject("m_labelInstructions.AccessibleName")));
			this.m_labelInstructions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelInstructions.Anchor")));
			this.m_labelInstructions.AutoSize = ((bool)(resources.GetObject("m_labelInstructions.AutoSize")));
			this.m_labelInstructions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelInstructions.Dock")));
			this.m_labelInstructions.Enabled = ((bool)(resources.GetObject("m_labelInstructions.Enabled")));
			this.m_labelInstructions.Font = ((System.Drawing.Font)(resources.GetObject("m_labelInstructions.Font")));
			this.m_labelInstructions.Image = ((System.Drawing.Image)(resources.GetObject("m_labelInstructions.Image")));
			this.m_labelInstructions.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelInstructions.ImageAlign")));
			this.m_labelInstructions.ImageIndex = ((int)(resources.GetObject("m_labelInstructions.ImageIndex")));
			this.m_labelInstructions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelInstructions.ImeMode")));
			this.m_labelInstructions.Location = ((System.Drawing.Point)(resources.GetObject("m_labelInstructions.Location")));
			this.m_labelInstructions.Name = "m_labelInstructions";
			this.m_labelInstructions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelInstructions.RightToLeft")));
			this.m_labelInstructions.Size = ((System.Drawing.Size)(resources.GetObject("m_labelInstructions.Size")));
			this.m_labelInstructions.TabIndex = ((int)(resources.GetObject("m_labelInstructions.TabIndex")));
			this.m_labelInstructions.Text = resources.GetString("m_labelInstructions.Text");
			this.m_labelInstructions.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelInstructions.TextAlign")));
			this.m_labelInstructions.Visible = ((bool)(resources.GetObject("m_labelInstructions.Visible")));
			// 
			// SchedulePageSaveForLater
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_labelInstructions});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "SchedulePageSaveForLater";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.ResumeLayout(false);

		}
		#endregion

		public override bool RetrieveData(out PQSCHEDULERLib.Task BaseOrFull, out PQSCHEDULERLib.Task Incremental) {
			BaseOrFull = null;
			Incremental = null;
			return true;
		}

	}
}
