using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace V2iProtectorView
{
	/// <summary>
	/// Summary description for WizPageRestoreProgress.
	/// </summary>
	public class WizPageRestoreProgress : WizPageProgress
	{
		private PQV2IOBJLib.RestoreJob		m_RestoreJob			= null;

		private System.ComponentModel.IContainer components = null;

		public WizPageRestoreProgress(PQV2IAUTOLib.ProtectorAuto protector, PQV2IOBJLib.RestoreJob job)
			: base(protector)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			m_RestoreJob = job;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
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
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(V2iProtectorView.WizPageRestoreProgress));
			this.SuspendLayout();
			// 
			// WizPageRestoreProgress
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
			this.Name = "WizPageRestoreProgress";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs the restore when the page is shown, and again after a retry.
		/// </summary>
		public override void Activate()
		{
			try
			{
				FollowJob(m_RestoreJob.ID, StringTable.GetString(Str.LABEL_RESTORE_TITLE));
				new RestoreWizard.RestoreImageDelegate(m_Protector.RestoreImage).BeginInvoke(m_RestoreJob, new AsyncCallback(OnJobComplete), null);
			}
			catch(Exception ex)
			{
				Status = StringTable.GetString(Str.ERR_STARTING_RESTORE) + " " + ex.Message;
			}
		}

		/// <summary>
		/// Completion callback for the asynchronous restore. It may arrive on a worker thread, so
		/// it re-invokes itself on the UI thread before touching any control.
		/// </summary>
		protected override void OnJobComplete(IAsyncResult ar)
		{
			// Once the wizard is closed (a cancelled job ends after that), its window is gone and
			// there is nothing left to show the result in.
			if (!IsHandleCreated)
				return;
			if (this.InvokeRequired)
			{
				AsyncCallback d = new AsyncCallback(OnJobComplete);
				Invoke(d, new object[] {ar});
			}
			else
			{
				base.OnJobComplete(ar);

				try 
				{
					// This cast is valid only when ar comes from BeginInvoke on a
					// RestoreImageDelegate. A bad cast falls to the general catch and shows as a
					// failed job.
					System.Runtime.Remoting.Messaging.AsyncResult async = (System.Runtime.Remoting.Messaging.AsyncResult)ar;
					RestoreWizard.RestoreImageDelegate del = (RestoreWizard.RestoreImageDelegate)async.AsyncDelegate;
					// EndInvoke rethrows any exception raised by the restore, so success is
					// reported only when this returns.
					del.EndInvoke(ar);
					this.Progress = 100; 
					this.Status = StringTable.Format(Str.JOB_SUCCEEDED, m_sJobName);
					ShowButtonBack = false;
				}
				catch (COMException cex)
				{
					bool bForceDismount;
					if (!HandleJobResult(cex, out bForceDismount))
					{
						// If the user chose to cancel, go back
						// to the Restore Options page.
						m_RestoreJob.DismountDestination = bForceDismount;
						Activate();
					}
				}
				catch (Exception ex)
				{
					this.Status = StringTable.Format(Str.ERR_JOB_FAILED, m_sJobName, ex.Message);
				}
			}
		}

		/// <summary>
		/// Handles the two errors that need a recovery environment here and passes any other code
		/// to the base class. Every local path returns true, including when the handling itself
		/// throws.
		/// </summary>
		protected override bool HandleJobResult(COMException exception, out bool bForceDismount)
		{
			bForceDismount = false;

			try
			{
				if (exception.ErrorCode == -2147020559 || exception.ErrorCode == -2147020577)  // PQV2I_E_OPERATION_REQUIRES_RECOVERY_ENVIRONMENT or PQV2I_E_OPERATION_REQUIRES_DISABLING_GOBACK
				{
					Str key;

					if (exception.ErrorCode == -2147020577)
						key = Str.OPERATION_REQUIRES_DISABLING_GOBACK;
					else
						key = Str.OPERATION_REQUIRES_RECOVERY_ENVIRONMENT;
					
					if (DialogResult.Yes == MessageBox.Show(this, StringTable.Format(key, StringTable.GetString(Str.MSG_RECOVERY_ENVIRONMENT)), m_sJobName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
					{
						if (m_RestoreJob.Source is PQV2IOBJLib.NetworkLocation)
						{
							PQV2IOBJLib.NetworkLocation source = (PQV2IOBJLib.NetworkLocation)m_RestoreJob.Source;
							if (source.NetworkUser.Length == 0)
							{
								// The specified source is a network device, and we're going to need to know the user name and
								// password to map to it in the recovery environment.

								NetworkCredentialsForm	dlgSourceNetCreds = new NetworkCredentialsForm();
								// Cancelling the credentials prompt cancels the job and closes the
								// wizard without rebooting.
								if (DialogResult.Cancel == dlgSourceNetCreds.ShowDialog(this))
								{
									m_Protector.Cancel();
									ParentForm.Close();
									return true;
								}
								source.NetworkUser	 = dlgSourceNetCreds.UserName;
								source.NetworkPassword = dlgSourceNetCreds.Password;
							}

							// This runs after any newly entered credentials are stored on the
							// source, so those are the values passed.
							m_Protector.RebootToRestore(source.NetworkUser, source.EncryptedPassword, m_RestoreJob.Filename, false);
						}
						else
							m_Protector.RebootToRestore("", "", m_RestoreJob.Filename, false);

						if (exception.ErrorCode == -2147020577)
						{
							// Disable Go Back, so that the computer doesn't boot back into the current OS before the user can
							// insert the CD and boot into the recovery environment.
							m_Protector.DisableGoBack();
						}
						MessageBox.Show(this, StringTable.Format(Str.INSERT_CD_TO_COMPLETE_OPERATION, m_Protector.ConnectedComputer, StringTable.GetString(Str.MSG_RECOVERY_ENVIRONMENT)), m_sJobName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					else
						m_Protector.Cancel();

					// The wizard closes whether the user accepted the reboot or declined it.
					ParentForm.Close();
				}
				else
					return base.HandleJobResult(exception, out bForceDismount);
			}
			catch (Exception ex)
			{
				// Failures while handling are shown only in the status line.
				this.Status = StringTable.Format(Str.ERR_COULDNT_COMPLETE_OP, ex.Message);
			}
			return true;
		}
	}
}
