/*
 * Shows a fixed-size wait window with no control box and one centered label naming the target
 * machine. The constructor builds the designer layout first, then replaces its texts with
 * localized strings.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Microsoft.Win32;
using System.Text;
using System.Security.Cryptography;

namespace V2iProtectorView
{
	public class DeployAgentPleaseWait : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label m_lblPleaseWait;
		private System.ComponentModel.Container components = null;

		public DeployAgentPleaseWait( string machine )
		{
			InitializeComponent();
			// The localized format string replaces the designer text, and machine fills its {0}
			// placeholder.
			this.m_lblPleaseWait.Text = string.Format(StringTable.GetString(Str.LABEL_DEPLOY_PLEASE_WAIT), machine );
			// Overrides the designer title so the caption is localized too.
			this.Text = StringTable.GetString(Str.TITLE_DEPLOY_AGENT);
		}

		/// <summary>
		/// components is never assigned, so it stays null and only the base form's disposal runs.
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

		/// <summary>
		/// The label and title texts set here are overwritten by the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_lblPleaseWait = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_lblPleaseWait
			// 
			this.m_lblPleaseWait.Location = new System.Drawing.Point(8, 21);
			this.m_lblPleaseWait.Name = "m_lblPleaseWait";
			this.m_lblPleaseWait.Size = new System.Drawing.Size(408, 23);
			this.m_lblPleaseWait.TabIndex = 0;
			this.m_lblPleaseWait.Text = "Deploying V2i Protector Agent to {0}.  Please wait...";
			this.m_lblPleaseWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeployAgentPleaseWait
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(424, 67);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_lblPleaseWait});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DeployAgentPleaseWait";
			this.ShowInTaskbar = false;
			this.Text = "Deploy V2i Agent";
			this.ResumeLayout(false);
		}
	}
}
