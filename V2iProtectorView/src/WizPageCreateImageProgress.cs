using System;
using System.Windows.Forms;
using PQV2IAUTOLib;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Runs an image job once and shows its progress until it is done.
	/// </summary>
	public class WizPageCreateImageProgress : WizPageProgress
	{
		private ImageJob m_ImageJob = null;

		public WizPageCreateImageProgress(ProtectorAuto protector, ImageJob job) : base(protector)
		{
			m_ImageJob = job;
		}

		/// <summary>
		/// Runs the job when the page is shown, and again after a retry.
		/// </summary>
		public override void Activate()
		{
			try
			{
				FollowJob(m_ImageJob.ID, m_ImageJob.DisplayName);
				new CreateImageWizard.DoImageJobDelegate(m_Protector.DoImageJob).BeginInvoke(m_ImageJob, new AsyncCallback(OnJobComplete), m_ImageJob);
			}
			catch(Exception ex)
			{
				Status = StringTable.GetString(Str.ERR_STARTING_IMAGEJOB) + " " + ex.Message;
			}
		}

		protected override void OnJobComplete(IAsyncResult ar)
		{
			// Once the wizard is closed (a cancelled job ends after that), its window is gone and
			// there is nothing left to show the result in.
			if (!IsHandleCreated)
				return;
			// The completion callback arrives on a worker thread.
			if (InvokeRequired)
			{
				Invoke(new AsyncCallback(OnJobComplete), new object[]{ ar });
				return;
			}

			base.OnJobComplete(ar);
			try
			{
				// EndInvoke rethrows any exception raised by the job.
				((CreateImageWizard.DoImageJobDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate).EndInvoke(ar);
				this.Progress = 100;
				this.Status = StringTable.Format(Str.JOB_SUCCEEDED, m_sJobName);
				ShowButtonBack = false;
			}
			catch (System.Runtime.InteropServices.COMException comex)
			{
				bool bForceDismount;
				if (!HandleJobResult(comex, out bForceDismount))
					Activate();
			}
			catch(Exception ex)
			{
				this.Status = StringTable.Format(Str.ERR_JOB_FAILED, m_sJobName, ex.Message);
			}
		}
	}
}
