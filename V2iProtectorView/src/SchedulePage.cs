/*
 * Base schedule page: a user control that keeps the base-or-full task and the incremental task
 * passed to InitializePage and hands the same references back from RetrieveData. Subclasses
 * override both methods to map tasks onto their controls and to build new tasks from them.
 */
#define fVERBOSE
#define fVERBOSEPROGRESS


using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using V2iConsoleControls;
using PQSCHEDULERLib;
using PQV2IOBJLib;

namespace V2iProtectorView {
	public class SchedulePage : System.Windows.Forms.UserControl {
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Image type this page edits; subclass constructors assign it, e.g. FULL on the monthly
		/// full page.
		/// </summary>
		public eIMAGE_TYPE Type;

		protected Task m_BaseOrFull;
		protected Task m_Incremental;

		public SchedulePage() {
			InitializeComponent();
			m_BaseOrFull = null;
			m_Incremental = null;
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SchedulePage));
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((Boolean)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((Boolean)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "SchedulePage";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((Int32)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((Boolean)(resources.GetObject("$this.Visible")));
		}
		#endregion

		public virtual void InitializePage(Task BaseOrFull, Task Incremental) {
			m_BaseOrFull = BaseOrFull;
			m_Incremental = Incremental;
		}

		/// <summary>
		/// The default returns whatever InitializePage stored, nulls included, and never rejects
		/// the input.
		/// </summary>
		public virtual bool RetrieveData(out Task BaseOrFull, out Task Incremental) {
			BaseOrFull = m_BaseOrFull;
			Incremental = m_Incremental;
			return true;
		}
	}
}
