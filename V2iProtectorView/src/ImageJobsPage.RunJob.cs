/*
 * Starts the selected image job on a pool thread so the page stays responsive while it runs.
 */
using System;
using System.Windows.Forms;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	public partial class ImageJobsPage
	{
		/// <summary>
		/// Runs the selected job now; OnJobComplete reports a failure.
		/// </summary>
		private void OnDoImageJob(object sender, System.EventArgs e)
		{
			// Nothing happens unless exactly one job is selected.
			if (m_listItems.SelectedItems.Count != 1)
				return;

			ImageJob job = ((ImageJobItem)m_listItems.SelectedItems[0]).ImageJob;
			try
			{
				job.Reason = eIMAGE_REASON.MANUAL;
				CreateImageWizard.DoImageJobDelegate run = new CreateImageWizard.DoImageJobDelegate(m_Protector.DoImageJob);
				// The job is passed as the async state for OnJobComplete. The catch sees only
				// failures while starting the call, not failures of the job itself.
				run.BeginInvoke(job, new AsyncCallback(OnJobComplete), job);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, StringTable.Format(Str.ERR_JOB_FAILED, job.DisplayName, ex.Message), Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
