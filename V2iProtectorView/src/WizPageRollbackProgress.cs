using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PQV2IAUTOLib;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Summary description for WizPageRollbackProgress.
	/// </summary>
	public class WizPageRollbackProgress : WizPageProgress
	{
		private RollbackJob m_RollbackJob = null;
 
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public WizPageRollbackProgress(ProtectorAuto protector, RollbackJob job) : base(protector)
		{
			// Required designer support
			InitializeComponent();

			m_RollbackJob = job;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizPageRollbackProgress));
			this.SuspendLayout();
			// 
			// $this
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.Animation = ((System.Drawing.Bitmap)(resources.GetObject("$this.Animation")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "WizPageRollbackProgress";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Runs the rollback when the page is shown, and again after a retry.
		/// </summary>
		public override void Activate()
		{
			try
			{
				PQV2IOBJLib.Volume volume = (PQV2IOBJLib.Volume)m_Protector.get_Volume(m_RollbackJob.VolumeID);
				string sImage = volume.get_Image(m_RollbackJob.ImageID).Timestamp.ToLocalTime().ToString();
				FollowJob(m_RollbackJob.ID, StringTable.Format(Str.ROLLBACKJOB_DISPLAY_NAME, volume.DisplayName, sImage));
				new RollbackWizard.RollbackDelegate(m_Protector.Rollback).BeginInvoke(m_RollbackJob, new AsyncCallback(OnJobComplete), null);
			}
			catch(Exception ex)
			{
				Status = StringTable.GetString(Str.ERR_STARTING_ROLLBACK) + " " + ex.Message;
			}
		}

		protected override void OnJobComplete(IAsyncResult ar)
		{
			// Once the wizard is closed (a cancelled job ends after that), its window is gone and
			// there is nothing left to show the result in.
			if (!IsHandleCreated)
				return;
			// The completion callback can arrive on a worker thread. Invoke runs it synchronously
			// on the UI thread before any control is touched.
			if (InvokeRequired)
			{
				Invoke(new AsyncCallback(OnJobComplete), new object[]{ ar });
				return;
			}

			// Call base
			base.OnJobComplete(ar);
			try
			{
				// Completion of RollbackJob cannot be checked via return value
				RollbackWizard.RollbackDelegate pDelegate = (RollbackWizard.RollbackDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
				// EndInvoke rethrows any exception raised by the rollback, so the success lines
				// below run only if the job did not throw.
				pDelegate.EndInvoke(ar);
				// Update progress
				this.Progress = 100;
				this.Status = StringTable.Format(Str.JOB_SUCCEEDED, m_sJobName);
			}
			catch (System.Runtime.InteropServices.COMException comex)
			{
				// Handle the job result. If it requests user to force dismount it will be resumed
				// with status ERROR but the following error will be in the caught exception.
				bool bForceDismount;
				if (!HandleJobResult(comex, out bForceDismount))
				{
					// The retry uses the forced-dismount setting from HandleJobResult, and
					// re-activating the page runs the job again with it.
					m_RollbackJob.ForceDismount = bForceDismount;
					Activate();
				}
			}
			catch(System.Exception ex)
			{
				// Other failures only update the status text, and progress is not set to 100.
				this.Status = StringTable.Format(Str.ERR_JOB_FAILED, m_sJobName, ex.Message);
			}
		}
	}
}
