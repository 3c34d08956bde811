/*
 * Runs one copy job from a wizard page and shows how it ends, using the progress display inherited
 * from WizPageProgress. Activate names the job from its source volume and first destination, calls
 * FollowJob, then starts DoCopyJob on a worker thread with OnJobComplete as its callback.
 * OnJobComplete moves to the UI thread and ends the call. It then reports success, shows the
 * failure, or, when HandleJobResult returns false, stores the dismount choice on the same job
 * object and calls Activate again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace V2iProtectorView
{
	public class WizPageCopyVolumeProgress : WizPageProgress
	{
        /// <summary>
        /// The job passed in at construction; every retry reuses this object, changing only
        /// DismountDestination.
        /// </summary>
        private PQV2IOBJLib.CopyJob m_CopyJob = null;

        private System.ComponentModel.IContainer components = null;

        public WizPageCopyVolumeProgress(PQV2IAUTOLib.ProtectorAuto protector, PQV2IOBJLib.CopyJob job):base(protector)
		{
            InitializeComponent();
			m_CopyJob = job;
		}
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
        #region Visual Studio Designer Code
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizPageCopyVolumeProgress));
            this.SuspendLayout();
            // 
            // WizPageCopyVolumeProgress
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
            this.Name = "WizPageCopyVolumeProgress";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
            this.Visible = ((bool)(resources.GetObject("$this.Visible")));
            this.ResumeLayout(false);
			
        }
        #endregion
        #region Virtual_Function_Overrides
        /// <summary>
        /// Runs the copy when the page is shown, and again after a retry.
        /// </summary>
        public override void Activate()
        {
            try
            {
                string sSource = ((PQV2IOBJLib.Volume)m_Protector.get_Volume(m_CopyJob.SourceVolumeID)).DisplayName;
                // Destinations is read as an array of destination ID strings and only the first is
                // used; an empty array throws here and the catch below reports it.
                string sDestination = m_Protector.get_Destination((string)((object[])m_CopyJob.Destinations)[0]).DisplayName;
                // FollowJob comes before the job starts, so the job ID is set and the status wait
                // is pending before any status for the job can arrive.
                FollowJob(m_CopyJob.ID, StringTable.Format(Str.COPYJOB_DISPLAY_NAME, sSource, sDestination));
                // DoCopyJob runs on a thread pool thread, so OnJobComplete is called off the UI
                // thread.
                new CopyVolumeWizard.DoCopyJobDelegate(m_Protector.DoCopyJob).BeginInvoke(m_CopyJob, new AsyncCallback(OnJobComplete), null);
            }
            catch(System.Exception ex)
            {
                Status = StringTable.GetString(Str.ERR_STARTING_COPY_JOB) + " " + ex.Message;
            }
        }
        protected override void OnJobComplete(System.IAsyncResult ar)
        {
			// Once the wizard is closed (a cancelled job ends after that), its window is gone and
			// there is nothing left to show the result in.
			if (!IsHandleCreated)
				return;
			if(InvokeRequired)
			{
				this.Invoke(new AsyncCallback(OnJobComplete), new object[]{ar});
				return;
			}
			// The base clears the status delegate first, which stops UpdateStatus, and shows Back;
			// a success then hides Back again.
			base.OnJobComplete(ar);
			try
			{
				CopyVolumeWizard.DoCopyJobDelegate copyDelegate = (CopyVolumeWizard.DoCopyJobDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
				// EndInvoke rethrows whatever DoCopyJob threw, sending COM failures to the first
				// catch.
				copyDelegate.EndInvoke(ar);
				Progress = 100;
				Status = StringTable.Format( Str.JOB_SUCCEEDED, m_sJobName);
				ShowButtonBack = false;
			}
			catch(System.Runtime.InteropServices.COMException ex)
			{
				bool bForceDismount;
				if (!HandleJobResult(ex, out bForceDismount))
				{
					// A false result means the user chose Retry or Ignore; Ignore sets
					// bForceDismount, so the rerun goes ahead with DismountDestination set.
					m_CopyJob.DismountDestination = bForceDismount;
					Activate();
				}
			}
			catch(System.Exception ex)
			{
				Status = StringTable.Format( Str.ERR_JOB_FAILED, m_sJobName, ex.Message );
			}
		}
		#endregion
        #region Helper_Functions
        protected override bool HandleJobResult(System.Runtime.InteropServices.COMException exception, out bool bForceDismount)
        {
            bForceDismount = false;
            try
            {
                switch ((uint)exception.ErrorCode)
                {
                    // For this code the form is closed whatever the answer, after either calling
                    // DisableGoBack and showing the instructions, or cancelling the job; true is
                    // returned, so no retry follows.
                    case 0x800710DF:
                        if (MessageBox.Show(this,
                            StringTable.Format(Str.OPERATION_REQUIRES_DISABLING_GOBACK, StringTable.GetString(Str.MSG_RECOVERY_ENVIRONMENT)), m_sJobName,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            m_Protector.DisableGoBack();

                            MessageBox.Show(this, StringTable.Format(
                                Str.INSERT_CD_TO_COMPLETE_OPERATION,
                                m_Protector.ConnectedComputer,
                                StringTable.GetString(Str.MSG_RECOVERY_ENVIRONMENT)), m_sJobName,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            m_Protector.Cancel();
                        }
                        ParentForm.Close();
                        break;                        
                    default:
                        // Every other code goes to the base, whose false result lets OnJobComplete
                        // retry.
                        return base.HandleJobResult(exception, out bForceDismount);
                }
            }
            catch (System.Exception ex)
            {
                Status = StringTable.Format(Str.ERR_COULDNT_COMPLETE_OP, ex.Message);
            }
            return true;
        }
        #endregion
	}
}
