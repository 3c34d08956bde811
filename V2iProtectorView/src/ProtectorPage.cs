using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using V2iConsoleControls;

namespace V2iProtectorView
{
	/// <summary>
	/// Base page for the agent views.
	/// </summary>
	public class ProtectorPage : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;

		// Data members
		private string m_sTitle = null;
		/// <summary>
		/// Protected so derived pages can use the agent directly; the base setter only stores it
		/// and refreshes nothing.
		/// </summary>
		protected PQV2IAUTOLib.ProtectorAuto m_Protector = null;

		// Creation code
		public ProtectorPage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProtectorPage));
			//
			// ProtectorPage
			//
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "ProtectorPage";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
		}
		#endregion

		#region public interface

		// Title property
		public string Title
		{
			set
			{
				m_sTitle = value;
			}
			get
			{
				return m_sTitle;
			}
		}

		/// <summary>
		/// Mono restacks a list's column header over its rows only while the list is shown, so a
		/// list filled while its page was hidden (basic view, another tab) covers its header;
		/// laying the page's lists out again when the page shows puts the header back on top.
		/// </summary>
		protected override void OnVisibleChanged(System.EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible)
				foreach (Control control in Controls)
					if (control is ListView)
					{
						((ListView)control).BeginUpdate();
						((ListView)control).EndUpdate();
					}
		}

		// The activate method will cause the area to
		// initialize it's data...
		public virtual void Activate()
		{			
		}

		/// <summary>
		/// Hidden from the designer's property grid.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public virtual PQV2IAUTOLib.ProtectorAuto Host
		{
			set
			{
				m_Protector = value;
			}
			get
			{
				return m_Protector;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public virtual object[] Volumes
		{
			// Write-only and ignored here; derived pages override it to receive the list.
			set
			{
			}
		}

		[System.ComponentModel.Browsable(false)]
		public virtual object[] ImageJobs
		{
			set
			{
			}
		}

		/// <summary>
		/// Null here and in the two members below means the page adds no menu items or task groups;
		/// callers must allow for null.
		/// </summary>
		public virtual System.Windows.Forms.MenuItem[] ToolMenuItems
		{
			get
			{
				return null;
			}
		}

		public virtual System.Windows.Forms.MenuItem[] ViewMenuItems
		{
			get
			{
				return null;
			}
		}

		public virtual TaskGroup[] TaskGroups
		{
			get
			{
				return null;
			}
		}

		#endregion
	}
}
