/*
 * A Windows Forms user control that shows a volume's capacity and its free and used space as a pie
 * chart with a stacked shadow, coloured legend swatches and text labels. Byte counts and colours
 * live in fields, and each property setter refreshes the matching labels or swatch and invalidates
 * the pie panel, whose paint handler redraws from those fields. Every value gets an exact grouped
 * byte count and a rounded short form from FormatBytes. Set VolumeSize before VolumeFreeSpace,
 * because the used-space labels are computed only in the free-space setter, from whatever size is
 * stored at that moment.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Globalization;
using V2iProtectorView;
namespace V2iProtectorView
{
	public class VolumeAllocationChart : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel m_panelPie;
		private System.Windows.Forms.Label m_labelCapacity;
		private System.Windows.Forms.Label m_labelUsed;
		private System.Windows.Forms.Label m_labelFree;
		private AutoFitLabel m_labelFreeShort;
		private AutoFitLabel m_labelUsedShort;
		private AutoFitLabel m_labelCapacityShort;
		private System.Windows.Forms.Panel m_panelLegendUsed;
		private System.Windows.Forms.Panel m_panelLegendFree;
		private System.Windows.Forms.Label m_labelBarBottom;
		private System.Windows.Forms.Label m_labelBarTop;
		private AutoFitLabel m_labelUsedLong;
		private AutoFitLabel m_labelFreeLong;
		private AutoFitLabel m_labelCapacityLong;

		/// <summary>
		/// Byte counts read by the paint handler; with both at 0 the pie is drawn as one full
		/// circle in the used-space colour.
		/// </summary>
		private ulong m_ulVolumeSize = 0;
		private ulong m_ulVolumeFreeSpace = 0;
		private System.Drawing.Color m_clrUsedSpace = Color.Blue;
		private System.Drawing.Color m_clrFreeSpace = Color.Fuchsia;
		private System.Drawing.Color m_clrUsedSpaceShadow = Color.DarkBlue;
		private System.Drawing.Color m_clrFreeSpaceShadow = Color.Purple;
		private AutoFitLabel m_labelMountPoint;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public VolumeAllocationChart()
		{
			InitializeComponent();

            // Initalize any localized text items.
            m_labelCapacity.Text   = StringTable.GetString( Str.LABEL_VAC_CAPACITY );
            m_labelFree.Text       = StringTable.GetString( Str.LABEL_VAC_FREESPACE );
            m_labelUsed.Text       = StringTable.GetString( Str.LABEL_VAC_USEDSPACE );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VolumeAllocationChart));
            this.m_panelPie = new System.Windows.Forms.Panel();
            this.m_labelBarBottom = new System.Windows.Forms.Label();
            this.m_labelBarTop = new System.Windows.Forms.Label();
            this.m_labelCapacity = new System.Windows.Forms.Label();
            this.m_labelUsed = new System.Windows.Forms.Label();
            this.m_labelFree = new System.Windows.Forms.Label();
            this.m_labelFreeShort = new AutoFitLabel();
            this.m_labelUsedShort = new AutoFitLabel();
            this.m_labelCapacityShort = new AutoFitLabel();
            this.m_panelLegendUsed = new System.Windows.Forms.Panel();
            this.m_panelLegendFree = new System.Windows.Forms.Panel();
            this.m_labelUsedLong = new AutoFitLabel();
            this.m_labelFreeLong = new AutoFitLabel();
            this.m_labelCapacityLong = new AutoFitLabel();
            this.m_labelMountPoint = new AutoFitLabel();
            this.SuspendLayout();
            // 
            // m_panelPie
            // 
            this.m_panelPie.AccessibleDescription = ((string)(resources.GetObject("m_panelPie.AccessibleDescription")));
            this.m_panelPie.AccessibleName = ((string)(resources.GetObject("m_panelPie.AccessibleName")));
            this.m_panelPie.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_panelPie.Anchor")));
            this.m_panelPie.AutoScroll = ((bool)(resources.GetObject("m_panelPie.AutoScroll")));
            this.m_panelPie.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_panelPie.AutoScrollMargin")));
            this.m_panelPie.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_panelPie.AutoScrollMinSize")));
            this.m_panelPie.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_panelPie.BackgroundImage")));
            this.m_panelPie.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_panelPie.Dock")));
            this.m_panelPie.Enabled = ((bool)(resources.GetObject("m_panelPie.Enabled")));
            this.m_panelPie.Font = ((System.Drawing.Font)(resources.GetObject("m_panelPie.Font")));
            this.m_panelPie.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_panelPie.ImeMode")));
            this.m_panelPie.Location = ((System.Drawing.Point)(resources.GetObject("m_panelPie.Location")));
            this.m_panelPie.Name = "m_panelPie";
            this.m_panelPie.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_panelPie.RightToLeft")));
            this.m_panelPie.Size = ((System.Drawing.Size)(resources.GetObject("m_panelPie.Size")));
            this.m_panelPie.TabIndex = ((int)(resources.GetObject("m_panelPie.TabIndex")));
            this.m_panelPie.Text = resources.GetString("m_panelPie.Text");
            this.m_panelPie.Visible = ((bool)(resources.GetObject("m_panelPie.Visible")));
            this.m_panelPie.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPiePaint);
            // 
            // m_labelBarBottom
            // 
            this.m_labelBarBottom.AccessibleDescription = ((string)(resources.GetObject("m_labelBarBottom.AccessibleDescription")));
            this.m_labelBarBottom.AccessibleName = ((string)(resources.GetObject("m_labelBarBottom.AccessibleName")));
            this.m_labelBarBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelBarBottom.Anchor")));
            this.m_labelBarBottom.AutoSize = ((bool)(resources.GetObject("m_labelBarBottom.AutoSize")));
            this.m_labelBarBottom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_labelBarBottom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelBarBottom.Dock")));
            this.m_labelBarBottom.Enabled = ((bool)(resources.GetObject("m_labelBarBottom.Enabled")));
            this.m_labelBarBottom.Font = ((System.Drawing.Font)(resources.GetObject("m_labelBarBottom.Font")));
            this.m_labelBarBottom.Image = ((System.Drawing.Image)(resources.GetObject("m_labelBarBottom.Image")));
            this.m_labelBarBottom.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelBarBottom.ImageAlign")));
            this.m_labelBarBottom.ImageIndex = ((int)(resources.GetObject("m_labelBarBottom.ImageIndex")));
            this.m_labelBarBottom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelBarBottom.ImeMode")));
            this.m_labelBarBottom.Location = ((System.Drawing.Point)(resources.GetObject("m_labelBarBottom.Location")));
            this.m_labelBarBottom.Name = "m_labelBarBottom";
            this.m_labelBarBottom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelBarBottom.RightToLeft")));
            this.m_labelBarBottom.Size = ((System.Drawing.Size)(resources.GetObject("m_labelBarBottom.Size")));
            this.m_labelBarBottom.TabIndex = ((int)(resources.GetObject("m_labelBarBottom.TabIndex")));
            this.m_labelBarBottom.Text = resources.GetString("m_labelBarBottom.Text");
            this.m_labelBarBottom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelBarBottom.TextAlign")));
            this.m_labelBarBottom.Visible = ((bool)(resources.GetObject("m_labelBarBottom.Visible")));
            // 
            // m_labelBarTop
            // 
            this.m_labelBarTop.AccessibleDescription = ((string)(resources.GetObject("m_labelBarTop.AccessibleDescription")));
            this.m_labelBarTop.AccessibleName = ((string)(resources.GetObject("m_labelBarTop.AccessibleName")));
            this.m_labelBarTop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelBarTop.Anchor")));
            this.m_labelBarTop.AutoSize = ((bool)(resources.GetObject("m_labelBarTop.AutoSize")));
            this.m_labelBarTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_labelBarTop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelBarTop.Dock")));
            this.m_labelBarTop.Enabled = ((bool)(resources.GetObject("m_labelBarTop.Enabled")));
            this.m_labelBarTop.Font = ((System.Drawing.Font)(resources.GetObject("m_labelBarTop.Font")));
            this.m_labelBarTop.Image = ((System.Drawing.Image)(resources.GetObject("m_labelBarTop.Image")));
            this.m_labelBarTop.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelBarTop.ImageAlign")));
            this.m_labelBarTop.ImageIndex = ((int)(resources.GetObject("m_labelBarTop.ImageIndex")));
            this.m_labelBarTop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelBarTop.ImeMode")));
            this.m_labelBarTop.Location = ((System.Drawing.Point)(resources.GetObject("m_labelBarTop.Location")));
            this.m_labelBarTop.Name = "m_labelBarTop";
            this.m_labelBarTop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelBarTop.RightToLeft")));
            this.m_labelBarTop.Size = ((System.Drawing.Size)(resources.GetObject("m_labelBarTop.Size")));
            this.m_labelBarTop.TabIndex = ((int)(resources.GetObject("m_labelBarTop.TabIndex")));
            this.m_labelBarTop.Text = resources.GetString("m_labelBarTop.Text");
            this.m_labelBarTop.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelBarTop.TextAlign")));
            this.m_labelBarTop.Visible = ((bool)(resources.GetObject("m_labelBarTop.Visible")));
            // 
            // m_labelCapacity
            // 
            this.m_labelCapacity.AccessibleDescription = ((string)(resources.GetObject("m_labelCapacity.AccessibleDescription")));
            this.m_labelCapacity.AccessibleName = ((string)(resources.GetObject("m_labelCapacity.AccessibleName")));
            this.m_labelCapacity.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelCapacity.Anchor")));
            this.m_labelCapacity.AutoSize = ((bool)(resources.GetObject("m_labelCapacity.AutoSize")));
            this.m_labelCapacity.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelCapacity.Dock")));
            this.m_labelCapacity.Enabled = ((bool)(resources.GetObject("m_labelCapacity.Enabled")));
            this.m_labelCapacity.Font = ((System.Drawing.Font)(resources.GetObject("m_labelCapacity.Font")));
            this.m_labelCapacity.Image = ((System.Drawing.Image)(resources.GetObject("m_labelCapacity.Image")));
            this.m_labelCapacity.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelCapacity.ImageAlign")));
            this.m_labelCapacity.ImageIndex = ((int)(resources.GetObject("m_labelCapacity.ImageIndex")));
            this.m_labelCapacity.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelCapacity.ImeMode")));
            this.m_labelCapacity.Location = ((System.Drawing.Point)(resources.GetObject("m_labelCapacity.Location")));
            this.m_labelCapacity.Name = "m_labelCapacity";
            this.m_labelCapacity.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelCapacity.RightToLeft")));
            this.m_labelCapacity.Size = ((System.Drawing.Size)(resources.GetObject("m_labelCapacity.Size")));
            this.m_labelCapacity.TabIndex = ((int)(resources.GetObject("m_labelCapacity.TabIndex")));
            this.m_labelCapacity.Text = resources.GetString("m_labelCapacity.Text");
            this.m_labelCapacity.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelCapacity.TextAlign")));
            this.m_labelCapacity.Visible = ((bool)(resources.GetObject("m_labelCapacity.Visible")));
            // 
            // m_labelUsed
            // 
            this.m_labelUsed.AccessibleDescription = ((string)(resources.GetObject("m_labelUsed.AccessibleDescription")));
            this.m_labelUsed.AccessibleName = ((string)(resources.GetObject("m_labelUsed.AccessibleName")));
            this.m_labelUsed.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelUsed.Anchor")));
            this.m_labelUsed.AutoSize = ((bool)(resources.GetObject("m_labelUsed.AutoSize")));
            this.m_labelUsed.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelUsed.Dock")));
            this.m_labelUsed.Enabled = ((bool)(resources.GetObject("m_labelUsed.Enabled")));
            this.m_labelUsed.Font = ((System.Drawing.Font)(resources.GetObject("m_labelUsed.Font")));
            this.m_labelUsed.Image = ((System.Drawing.Image)(resources.GetObject("m_labelUsed.Image")));
            this.m_labelUsed.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelUsed.ImageAlign")));
            this.m_labelUsed.ImageIndex = ((int)(resources.GetObject("m_labelUsed.ImageIndex")));
            this.m_labelUsed.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelUsed.ImeMode")));
            this.m_labelUsed.Location = ((System.Drawing.Point)(resources.GetObject("m_labelUsed.Location")));
            this.m_labelUsed.Name = "m_labelUsed";
            this.m_labelUsed.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelUsed.RightToLeft")));
            this.m_labelUsed.Size = ((System.Drawing.Size)(resources.GetObject("m_labelUsed.Size")));
            this.m_labelUsed.TabIndex = ((int)(resources.GetObject("m_labelUsed.TabIndex")));
            this.m_labelUsed.Text = resources.GetString("m_labelUsed.Text");
            this.m_labelUsed.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelUsed.TextAlign")));
            this.m_labelUsed.Visible = ((bool)(resources.GetObject("m_labelUsed.Visible")));
            // 
            // m_labelFree
            // 
            this.m_labelFree.AccessibleDescription = ((string)(resources.GetObject("m_labelFree.AccessibleDescription")));
            this.m_labelFree.AccessibleName = ((string)(resources.GetObject("m_labelFree.AccessibleName")));
            this.m_labelFree.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelFree.Anchor")));
            this.m_labelFree.AutoSize = ((bool)(resources.GetObject("m_labelFree.AutoSize")));
            this.m_labelFree.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelFree.Dock")));
            this.m_labelFree.Enabled = ((bool)(resources.GetObject("m_labelFree.Enabled")));
            this.m_labelFree.Font = ((System.Drawing.Font)(resources.GetObject("m_labelFree.Font")));
            this.m_labelFree.Image = ((System.Drawing.Image)(resources.GetObject("m_labelFree.Image")));
            this.m_labelFree.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelFree.ImageAlign")));
            this.m_labelFree.ImageIndex = ((int)(resources.GetObject("m_labelFree.ImageIndex")));
            this.m_labelFree.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelFree.ImeMode")));
            this.m_labelFree.Location = ((System.Drawing.Point)(resources.GetObject("m_labelFree.Location")));
            this.m_labelFree.Name = "m_labelFree";
            this.m_labelFree.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelFree.RightToLeft")));
            this.m_labelFree.Size = ((System.Drawing.Size)(resources.GetObject("m_labelFree.Size")));
            this.m_labelFree.TabIndex = ((int)(resources.GetObject("m_labelFree.TabIndex")));
            this.m_labelFree.Text = resources.GetString("m_labelFree.Text");
            this.m_labelFree.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelFree.TextAlign")));
            this.m_labelFree.Visible = ((bool)(resources.GetObject("m_labelFree.Visible")));
            // 
            // m_labelFreeShort
            // 
            this.m_labelFreeShort.AccessibleDescription = ((string)(resources.GetObject("m_labelFreeShort.AccessibleDescription")));
            this.m_labelFreeShort.AccessibleName = ((string)(resources.GetObject("m_labelFreeShort.AccessibleName")));
            this.m_labelFreeShort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelFreeShort.Anchor")));
            this.m_labelFreeShort.AutoSize = ((bool)(resources.GetObject("m_labelFreeShort.AutoSize")));
            this.m_labelFreeShort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelFreeShort.Dock")));
            this.m_labelFreeShort.Enabled = ((bool)(resources.GetObject("m_labelFreeShort.Enabled")));
            this.m_labelFreeShort.Font = ((System.Drawing.Font)(resources.GetObject("m_labelFreeShort.Font")));
            this.m_labelFreeShort.Image = ((System.Drawing.Image)(resources.GetObject("m_labelFreeShort.Image")));
            this.m_labelFreeShort.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelFreeShort.ImageAlign")));
            this.m_labelFreeShort.ImageIndex = ((int)(resources.GetObject("m_labelFreeShort.ImageIndex")));
            this.m_labelFreeShort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelFreeShort.ImeMode")));
            this.m_labelFreeShort.Location = ((System.Drawing.Point)(resources.GetObject("m_labelFreeShort.Location")));
            this.m_labelFreeShort.Name = "m_labelFreeShort";
            this.m_labelFreeShort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelFreeShort.RightToLeft")));
            this.m_labelFreeShort.Size = ((System.Drawing.Size)(resources.GetObject("m_labelFreeShort.Size")));
            this.m_labelFreeShort.TabIndex = ((int)(resources.GetObject("m_labelFreeShort.TabIndex")));
            this.m_labelFreeShort.Text = resources.GetString("m_labelFreeShort.Text");
            this.m_labelFreeShort.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelFreeShort.TextAlign")));
            this.m_labelFreeShort.Visible = ((bool)(resources.GetObject("m_labelFreeShort.Visible")));
            // 
            // m_labelUsedShort
            // 
            this.m_labelUsedShort.AccessibleDescription = ((string)(resources.GetObject("m_labelUsedShort.AccessibleDescription")));
            this.m_labelUsedShort.AccessibleName = ((string)(resources.GetObject("m_labelUsedShort.AccessibleName")));
            this.m_labelUsedShort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelUsedShort.Anchor")));
            this.m_labelUsedShort.AutoSize = ((bool)(resources.GetObject("m_labelUsedShort.AutoSize")));
            this.m_labelUsedShort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelUsedShort.Dock")));
            this.m_labelUsedShort.Enabled = ((bool)(resources.GetObject("m_labelUsedShort.Enabled")));
            this.m_labelUsedShort.Font = ((System.Drawing.Font)(resources.GetObject("m_labelUsedShort.Font")));
            this.m_labelUsedShort.Image = ((System.Drawing.Image)(resources.GetObject("m_labelUsedShort.Image")));
            this.m_labelUsedShort.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelUsedShort.ImageAlign")));
            this.m_labelUsedShort.ImageIndex = ((int)(resources.GetObject("m_labelUsedShort.ImageIndex")));
            this.m_labelUsedShort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelUsedShort.ImeMode")));
            this.m_labelUsedShort.Location = ((System.Drawing.Point)(resources.GetObject("m_labelUsedShort.Location")));
            this.m_labelUsedShort.Name = "m_labelUsedShort";
            this.m_labelUsedShort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelUsedShort.RightToLeft")));
            this.m_labelUsedShort.Size = ((System.Drawing.Size)(resources.GetObject("m_labelUsedShort.Size")));
            this.m_labelUsedShort.TabIndex = ((int)(resources.GetObject("m_labelUsedShort.TabIndex")));
            this.m_labelUsedShort.Text = resources.GetString("m_labelUsedShort.Text");
            this.m_labelUsedShort.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelUsedShort.TextAlign")));
            this.m_labelUsedShort.Visible = ((bool)(resources.GetObject("m_labelUsedShort.Visible")));
            // 
            // m_labelCapacityShort
            // 
            this.m_labelCapacityShort.AccessibleDescription = ((string)(resources.GetObject("m_labelCapacityShort.AccessibleDescription")));
            this.m_labelCapacityShort.AccessibleName = ((string)(resources.GetObject("m_labelCapacityShort.AccessibleName")));
            this.m_labelCapacityShort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelCapacityShort.Anchor")));
            this.m_labelCapacityShort.AutoSize = ((bool)(resources.GetObject("m_labelCapacityShort.AutoSize")));
            this.m_labelCapacityShort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelCapacityShort.Dock")));
            this.m_labelCapacityShort.Enabled = ((bool)(resources.GetObject("m_labelCapacityShort.Enabled")));
            this.m_labelCapacityShort.Font = ((System.Drawing.Font)(resources.GetObject("m_labelCapacityShort.Font")));
            this.m_labelCapacityShort.Image = ((System.Drawing.Image)(resources.GetObject("m_labelCapacityShort.Image")));
            this.m_labelCapacityShort.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelCapacityShort.ImageAlign")));
            this.m_labelCapacityShort.ImageIndex = ((int)(resources.GetObject("m_labelCapacityShort.ImageIndex")));
            this.m_labelCapacityShort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelCapacityShort.ImeMode")));
            this.m_labelCapacityShort.Location = ((System.Drawing.Point)(resources.GetObject("m_labelCapacityShort.Location")));
            this.m_labelCapacityShort.Name = "m_labelCapacityShort";
            this.m_labelCapacityShort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelCapacityShort.RightToLeft")));
            this.m_labelCapacityShort.Size = ((System.Drawing.Size)(resources.GetObject("m_labelCapacityShort.Size")));
            this.m_labelCapacityShort.TabIndex = ((int)(resources.GetObject("m_labelCapacityShort.TabIndex")));
            this.m_labelCapacityShort.Text = resources.GetString("m_labelCapacityShort.Text");
            this.m_labelCapacityShort.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelCapacityShort.TextAlign")));
            this.m_labelCapacityShort.Visible = ((bool)(resources.GetObject("m_labelCapacityShort.Visible")));
            // 
            // m_panelLegendUsed
            // 
            this.m_panelLegendUsed.AccessibleDescription = ((string)(resources.GetObject("m_panelLegendUsed.AccessibleDescription")));
            this.m_panelLegendUsed.AccessibleName = ((string)(resources.GetObject("m_panelLegendUsed.AccessibleName")));
            this.m_panelLegendUsed.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_panelLegendUsed.Anchor")));
            this.m_panelLegendUsed.AutoScroll = ((bool)(resources.GetObject("m_panelLegendUsed.AutoScroll")));
            this.m_panelLegendUsed.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_panelLegendUsed.AutoScrollMargin")));
            this.m_panelLegendUsed.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_panelLegendUsed.AutoScrollMinSize")));
            this.m_panelLegendUsed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_panelLegendUsed.BackgroundImage")));
            this.m_panelLegendUsed.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_panelLegendUsed.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_panelLegendUsed.Dock")));
            this.m_panelLegendUsed.Enabled = ((bool)(resources.GetObject("m_panelLegendUsed.Enabled")));
            this.m_panelLegendUsed.Font = ((System.Drawing.Font)(resources.GetObject("m_panelLegendUsed.Font")));
            this.m_panelLegendUsed.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_panelLegendUsed.ImeMode")));
            this.m_panelLegendUsed.Location = ((System.Drawing.Point)(resources.GetObject("m_panelLegendUsed.Location")));
            this.m_panelLegendUsed.Name = "m_panelLegendUsed";
            this.m_panelLegendUsed.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_panelLegendUsed.RightToLeft")));
            this.m_panelLegendUsed.Size = ((System.Drawing.Size)(resources.GetObject("m_panelLegendUsed.Size")));
            this.m_panelLegendUsed.TabIndex = ((int)(resources.GetObject("m_panelLegendUsed.TabIndex")));
            this.m_panelLegendUsed.Text = resources.GetString("m_panelLegendUsed.Text");
            this.m_panelLegendUsed.Visible = ((bool)(resources.GetObject("m_panelLegendUsed.Visible")));
            // 
            // m_panelLegendFree
            // 
            this.m_panelLegendFree.AccessibleDescription = ((string)(resources.GetObject("m_panelLegendFree.AccessibleDescription")));
            this.m_panelLegendFree.AccessibleName = ((string)(resources.GetObject("m_panelLegendFree.AccessibleName")));
            this.m_panelLegendFree.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_panelLegendFree.Anchor")));
            this.m_panelLegendFree.AutoScroll = ((bool)(resources.GetObject("m_panelLegendFree.AutoScroll")));
            this.m_panelLegendFree.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_panelLegendFree.AutoScrollMargin")));
            this.m_panelLegendFree.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_panelLegendFree.AutoScrollMinSize")));
            this.m_panelLegendFree.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_panelLegendFree.BackgroundImage")));
            this.m_panelLegendFree.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_panelLegendFree.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_panelLegendFree.Dock")));
            this.m_panelLegendFree.Enabled = ((bool)(resources.GetObject("m_panelLegendFree.Enabled")));
            this.m_panelLegendFree.Font = ((System.Drawing.Font)(resources.GetObject("m_panelLegendFree.Font")));
            this.m_panelLegendFree.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_panelLegendFree.ImeMode")));
            this.m_panelLegendFree.Location = ((System.Drawing.Point)(resources.GetObject("m_panelLegendFree.Location")));
            this.m_panelLegendFree.Name = "m_panelLegendFree";
            this.m_panelLegendFree.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_panelLegendFree.RightToLeft")));
            this.m_panelLegendFree.Size = ((System.Drawing.Size)(resources.GetObject("m_panelLegendFree.Size")));
            this.m_panelLegendFree.TabIndex = ((int)(resources.GetObject("m_panelLegendFree.TabIndex")));
            this.m_panelLegendFree.Text = resources.GetString("m_panelLegendFree.Text");
            this.m_panelLegendFree.Visible = ((bool)(resources.GetObject("m_panelLegendFree.Visible")));
            // 
            // m_labelUsedLong
            // 
            this.m_labelUsedLong.AccessibleDescription = ((string)(resources.GetObject("m_labelUsedLong.AccessibleDescription")));
            this.m_labelUsedLong.AccessibleName = ((string)(resources.GetObject("m_labelUsedLong.AccessibleName")));
            this.m_labelUsedLong.AlignStyle = AutoFitLabel.AlignStyles.Right;
            this.m_labelUsedLong.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelUsedLong.Anchor")));
            this.m_labelUsedLong.AutoSize = ((bool)(resources.GetObject("m_labelUsedLong.AutoSize")));
            this.m_labelUsedLong.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelUsedLong.Dock")));
            this.m_labelUsedLong.EllipisStyle = AutoFitLabel.EllipisStyles.End;
            this.m_labelUsedLong.Enabled = ((bool)(resources.GetObject("m_labelUsedLong.Enabled")));
            this.m_labelUsedLong.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelUsedLong.Font = ((System.Drawing.Font)(resources.GetObject("m_labelUsedLong.Font")));
            this.m_labelUsedLong.Image = ((System.Drawing.Image)(resources.GetObject("m_labelUsedLong.Image")));
            this.m_labelUsedLong.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelUsedLong.ImageAlign")));
            this.m_labelUsedLong.ImageIndex = ((int)(resources.GetObject("m_labelUsedLong.ImageIndex")));
            this.m_labelUsedLong.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelUsedLong.ImeMode")));
            this.m_labelUsedLong.Location = ((System.Drawing.Point)(resources.GetObject("m_labelUsedLong.Location")));
            this.m_labelUsedLong.Name = "m_labelUsedLong";
            this.m_labelUsedLong.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelUsedLong.RightToLeft")));
            this.m_labelUsedLong.Size = ((System.Drawing.Size)(resources.GetObject("m_labelUsedLong.Size")));
            this.m_labelUsedLong.TabIndex = ((int)(resources.GetObject("m_labelUsedLong.TabIndex")));
            this.m_labelUsedLong.Text = resources.GetString("m_labelUsedLong.Text");
            this.m_labelUsedLong.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelUsedLong.TextAlign")));
            this.m_labelUsedLong.UseMnemonic = false;
            this.m_labelUsedLong.Visible = ((bool)(resources.GetObject("m_labelUsedLong.Visible")));
            // 
            // m_labelFreeLong
            // 
            this.m_labelFreeLong.AccessibleDescription = ((string)(resources.GetObject("m_labelFreeLong.AccessibleDescription")));
            this.m_labelFreeLong.AccessibleName = ((string)(resources.GetObject("m_labelFreeLong.AccessibleName")));
            this.m_labelFreeLong.AlignStyle = AutoFitLabel.AlignStyles.Right;
            this.m_labelFreeLong.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelFreeLong.Anchor")));
            this.m_labelFreeLong.AutoSize = ((bool)(resources.GetObject("m_labelFreeLong.AutoSize")));
            this.m_labelFreeLong.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelFreeLong.Dock")));
            this.m_labelFreeLong.EllipisStyle = AutoFitLabel.EllipisStyles.End;
            this.m_labelFreeLong.Enabled = ((bool)(resources.GetObject("m_labelFreeLong.Enabled")));
            this.m_labelFreeLong.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelFreeLong.Font = ((System.Drawing.Font)(resources.GetObject("m_labelFreeLong.Font")));
            this.m_labelFreeLong.Image = ((System.Drawing.Image)(resources.GetObject("m_labelFreeLong.Image")));
            this.m_labelFreeLong.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelFreeLong.ImageAlign")));
            this.m_labelFreeLong.ImageIndex = ((int)(resources.GetObject("m_labelFreeLong.ImageIndex")));
            this.m_labelFreeLong.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelFreeLong.ImeMode")));
            this.m_labelFreeLong.Location = ((System.Drawing.Point)(resources.GetObject("m_labelFreeLong.Location")));
            this.m_labelFreeLong.Name = "m_labelFreeLong";
            this.m_labelFreeLong.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelFreeLong.RightToLeft")));
            this.m_labelFreeLong.Size = ((System.Drawing.Size)(resources.GetObject("m_labelFreeLong.Size")));
            this.m_labelFreeLong.TabIndex = ((int)(resources.GetObject("m_labelFreeLong.TabIndex")));
            this.m_labelFreeLong.Text = resources.GetString("m_labelFreeLong.Text");
            this.m_labelFreeLong.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelFreeLong.TextAlign")));
            this.m_labelFreeLong.UseMnemonic = false;
            this.m_labelFreeLong.Visible = ((bool)(resources.GetObject("m_labelFreeLong.Visible")));
            // 
            // m_labelCapacityLong
            // 
            this.m_labelCapacityLong.AccessibleDescription = ((string)(resources.GetObject("m_labelCapacityLong.AccessibleDescription")));
            this.m_labelCapacityLong.AccessibleName = ((string)(resources.GetObject("m_labelCapacityLong.AccessibleName")));
            this.m_labelCapacityLong.AlignStyle = AutoFitLabel.AlignStyles.Right;
            this.m_labelCapacityLong.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelCapacityLong.Anchor")));
            this.m_labelCapacityLong.AutoSize = ((bool)(resources.GetObject("m_labelCapacityLong.AutoSize")));
            this.m_labelCapacityLong.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelCapacityLong.Dock")));
            this.m_labelCapacityLong.EllipisStyle = AutoFitLabel.EllipisStyles.End;
            this.m_labelCapacityLong.Enabled = ((bool)(resources.GetObject("m_labelCapacityLong.Enabled")));
            this.m_labelCapacityLong.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelCapacityLong.Font = ((System.Drawing.Font)(resources.GetObject("m_labelCapacityLong.Font")));
            this.m_labelCapacityLong.Image = ((System.Drawing.Image)(resources.GetObject("m_labelCapacityLong.Image")));
            this.m_labelCapacityLong.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelCapacityLong.ImageAlign")));
            this.m_labelCapacityLong.ImageIndex = ((int)(resources.GetObject("m_labelCapacityLong.ImageIndex")));
            this.m_labelCapacityLong.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelCapacityLong.ImeMode")));
            this.m_labelCapacityLong.Location = ((System.Drawing.Point)(resources.GetObject("m_labelCapacityLong.Location")));
            this.m_labelCapacityLong.Name = "m_labelCapacityLong";
            this.m_labelCapacityLong.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelCapacityLong.RightToLeft")));
            this.m_labelCapacityLong.Size = ((System.Drawing.Size)(resources.GetObject("m_labelCapacityLong.Size")));
            this.m_labelCapacityLong.TabIndex = ((int)(resources.GetObject("m_labelCapacityLong.TabIndex")));
            this.m_labelCapacityLong.Text = resources.GetString("m_labelCapacityLong.Text");
            this.m_labelCapacityLong.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelCapacityLong.TextAlign")));
            this.m_labelCapacityLong.UseMnemonic = false;
            this.m_labelCapacityLong.Visible = ((bool)(resources.GetObject("m_labelCapacityLong.Visible")));
            // 
            // m_labelMountPoint
            // 
            this.m_labelMountPoint.AccessibleDescription = ((string)(resources.GetObject("m_labelMountPoint.AccessibleDescription")));
            this.m_labelMountPoint.AccessibleName = ((string)(resources.GetObject("m_labelMountPoint.AccessibleName")));
            this.m_labelMountPoint.AlignStyle = AutoFitLabel.AlignStyles.Center;
            this.m_labelMountPoint.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelMountPoint.Anchor")));
            this.m_labelMountPoint.AutoSize = ((bool)(resources.GetObject("m_labelMountPoint.AutoSize")));
            this.m_labelMountPoint.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelMountPoint.Dock")));
            this.m_labelMountPoint.EllipisStyle = AutoFitLabel.EllipisStyles.End;
            this.m_labelMountPoint.Enabled = ((bool)(resources.GetObject("m_labelMountPoint.Enabled")));
            this.m_labelMountPoint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelMountPoint.Font = ((System.Drawing.Font)(resources.GetObject("m_labelMountPoint.Font")));
            this.m_labelMountPoint.Image = ((System.Drawing.Image)(resources.GetObject("m_labelMountPoint.Image")));
            this.m_labelMountPoint.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelMountPoint.ImageAlign")));
            this.m_labelMountPoint.ImageIndex = ((int)(resources.GetObject("m_labelMountPoint.ImageIndex")));
            this.m_labelMountPoint.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelMountPoint.ImeMode")));
            this.m_labelMountPoint.Location = ((System.Drawing.Point)(resources.GetObject("m_labelMountPoint.Location")));
            this.m_labelMountPoint.Name = "m_labelMountPoint";
            this.m_labelMountPoint.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelMountPoint.RightToLeft")));
            this.m_labelMountPoint.Size = ((System.Drawing.Size)(resources.GetObject("m_labelMountPoint.Size")));
            this.m_labelMountPoint.TabIndex = ((int)(resources.GetObject("m_labelMountPoint.TabIndex")));
            this.m_labelMountPoint.Text = resources.GetString("m_labelMountPoint.Text");
            this.m_labelMountPoint.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelMountPoint.TextAlign")));
            this.m_labelMountPoint.UseMnemonic = false;
            this.m_labelMountPoint.Visible = ((bool)(resources.GetObject("m_labelMountPoint.Visible")));
            // 
            // VolumeAllocationChart
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.m_panelPie,
            this.m_labelMountPoint,
            this.m_labelCapacityLong,
            this.m_labelFreeLong,
            this.m_labelUsedLong,
            this.m_panelLegendFree,
            this.m_panelLegendUsed,
            this.m_labelFreeShort,
            this.m_labelUsedShort,
            this.m_labelCapacityShort,
            this.m_labelFree,
            this.m_labelUsed,
            this.m_labelCapacity,
            this.m_labelBarTop,
            this.m_labelBarBottom});
            this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "VolumeAllocationChart";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
            this.Visible = ((bool)(resources.GetObject("$this.Visible")));
            this.ResumeLayout(false);

        }
		#endregion

		private void OnPiePaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{	
			// The pie is 10 pixels shorter than the panel, leaving room below it for the stacked
			// shadow layers.
			Rectangle rcBounds					= new Rectangle(0, 0, m_panelPie.Bounds.Width, m_panelPie.Bounds.Height-10);

			// Despite its name, this holds the free fraction of the size; for example, size 100
			// and free 25 give 0.25 here and 0.75 in fltPrctFree.
			float fltPrctUsed	 				= (float)(m_ulVolumeSize != 0 ? (float)m_ulVolumeFreeSpace/(float)m_ulVolumeSize : 0);
			float fltPrctFree					=	1.0f - fltPrctUsed;

			float fltAngleUsed					= 180;
			// Both slices start at 180 degrees and run in opposite directions, so together they
			// fill the circle; with the numbers above the used sweep is 270 degrees clockwise and
			// the free sweep is 90 degrees counterclockwise.
			float fltAngleUsedSweep				= 	(fltPrctFree) * 360;
			float fltAngleFree					= 180;
			float fltAngleFreeSweep				=	(fltPrctUsed) * -360.0f; 
			using(SolidBrush brFreeSpace		= new SolidBrush(m_clrFreeSpace))
			using(SolidBrush brUsedSpace		= new SolidBrush(m_clrUsedSpace))
			using(SolidBrush brFreeSpaceShadow	= new SolidBrush(m_clrFreeSpaceShadow))
			using(SolidBrush brUsedSpaceShadow	= new SolidBrush(m_clrUsedSpaceShadow))
			{
				// Draws ten shadow copies from y = 10 up to y = 1, lower ones first, so the top
				// pie drawn afterwards at y = 0 covers all but the bottom edge and looks raised.
				for(int iIndex=10; iIndex>0; iIndex--)
				{
					e.Graphics.FillPie(brUsedSpaceShadow, 0, (float)iIndex, m_panelPie.Bounds.Width, m_panelPie.Bounds.Height-10, fltAngleUsed, fltAngleUsedSweep);
					e.Graphics.FillPie(brFreeSpaceShadow, 0, (float)iIndex, m_panelPie.Bounds.Width, m_panelPie.Bounds.Height-10, fltAngleFree, fltAngleFreeSweep);
				}
				e.Graphics.FillPie(brUsedSpace, rcBounds, fltAngleUsed, fltAngleUsedSweep);
				e.Graphics.FillPie(brFreeSpace, rcBounds, fltAngleFree, fltAngleFreeSweep);
			}
		}

		public ulong VolumeSize
		{
			get
			{
				return m_ulVolumeSize;
			}
			set
			{
				m_ulVolumeSize						= value;

				// CurrentInfo is read-only, so a clone is needed before changing the digit count;
				// zero digits with the "n" format give a grouped whole number such as 1,234,567 in
				// an English culture.
				NumberFormatInfo numberFormat		= (NumberFormatInfo)NumberFormatInfo.CurrentInfo.Clone();
				numberFormat.NumberDecimalDigits	= 0;

				m_labelCapacityLong.Text			= StringTable.Format(Str.LABEL_VAC_BYTES, m_ulVolumeSize.ToString("n", numberFormat));
				m_labelCapacityShort.Text			= FormatBytes(m_ulVolumeSize);
				m_panelPie.Invalidate();

			}
		}
		public ulong VolumeFreeSpace
		{
			get 
			{
				return m_ulVolumeFreeSpace;
			}
			set
			{
				m_ulVolumeFreeSpace					= value;

				NumberFormatInfo numberFormat		= (NumberFormatInfo)NumberFormatInfo.CurrentInfo.Clone();
				numberFormat.NumberDecimalDigits	= 0;

				m_labelFreeLong.Text				= StringTable.Format(Str.LABEL_VAC_BYTES, m_ulVolumeFreeSpace.ToString("n", numberFormat));
				// The used amount is taken as the stored size minus the new free space, so it is
				// only right if VolumeSize was already set.
				m_labelUsedLong.Text				= StringTable.Format(Str.LABEL_VAC_BYTES, (m_ulVolumeSize-m_ulVolumeFreeSpace).ToString("n", numberFormat));
				m_labelFreeShort.Text				= FormatBytes(m_ulVolumeFreeSpace);
				m_labelUsedShort.Text				= FormatBytes(m_ulVolumeSize-m_ulVolumeFreeSpace);

				m_panelPie.Invalidate();
			}
		}
		public System.Drawing.Color UsedSpaceColor
		{
			get 
			{
				return m_clrUsedSpace;
			}
			set
			{
				m_clrUsedSpace						= value;
				// Only the used and free colours have a legend swatch; the two shadow colours just
				// trigger a repaint.
				m_panelLegendUsed.BackColor			= m_clrUsedSpace;
				m_panelPie.Invalidate();
			}
		}
		public System.Drawing.Color FreeSpaceColor
		{
			get 
			{
				return m_clrFreeSpace;
			}
			set
			{
				m_clrFreeSpace						= value;
				m_panelLegendFree.BackColor			= m_clrFreeSpace;
				m_panelPie.Invalidate();
			}
		}
		public System.Drawing.Color UsedSpaceShadowColor
		{
			get 
			{
				return m_clrUsedSpaceShadow;
			}
			set
			{
				m_clrUsedSpaceShadow				= value;
				m_panelPie.Invalidate();
			}
		}
		public System.Drawing.Color FreeSpaceShadowColor
		{
			get 
			{
				return m_clrFreeSpaceShadow;
			}
			set
			{
				m_clrFreeSpaceShadow				= value;
				m_panelPie.Invalidate();
			}
		}

		/// <summary>
		/// No field backs this property; the label text itself is the stored value.
		/// </summary>
		public string MountPoint
		{
			get
			{
				return m_labelMountPoint.Text;
			}
			set
			{
				m_labelMountPoint.Text = value;
			}
		}

		private string FormatBytes(ulong bytes)
		{	
			const ulong bytesInGigabyte			= 1073741824;
			const ulong bytesInMegabyte			= 1048576;
			const ulong bytesInKilobyte			= 1024;

			// Adding 1/200 of a unit rounds the short form; 1.5 GiB (1610612736 bytes) becomes
			// 1615981445 and is shown with one decimal as 1.5.
			if(bytes >= bytesInGigabyte)
			{
				bytes							+= (bytesInGigabyte/200);
				float numGB						= (float)bytes/(float)bytesInGigabyte;
				NumberFormatInfo numberFormat	= (NumberFormatInfo)NumberFormatInfo.CurrentInfo.Clone();
				numberFormat.NumberDecimalDigits = 1;
				return StringTable.Format(Str.LABEL_VAC_GB, numGB.ToString("n", numberFormat) );
			}
			else if(bytes >= bytesInMegabyte && bytes < bytesInGigabyte)
			{
				// The integer division truncates, and the added 5242 bytes means a count up to
				// that far below a whole megabyte is shown as the next megabyte.
				bytes							+= (bytesInMegabyte/200);
				ulong numMB						= bytes/bytesInMegabyte;
				return StringTable.Format(Str.LABEL_VAC_MB, numMB);
			}
			else if(bytes > bytesInKilobyte && bytes < bytesInMegabyte)
			{
				bytes							+= (bytesInKilobyte/200);
				ulong numKB						= bytes/bytesInKilobyte;
				return StringTable.Format(Str.LABEL_VAC_KB, numKB);
			}
			else
			{
				// Values of 1024 bytes or less are shown exactly, grouped with no decimals.
				NumberFormatInfo numberFormat	= (NumberFormatInfo)NumberFormatInfo.CurrentInfo.Clone();
				numberFormat.NumberDecimalDigits = 0;
				return StringTable.Format(Str.LABEL_VAC_BYTES, bytes.ToString("n", numberFormat));
			}
		}
	}
}
