/*
 * Shows the progress of one agent job on a wizard page: operation, operands, status text, a
 * progress bar, elapsed time and an animation. FollowJob records the job ID and name and starts an
 * asynchronous WaitForStatusChange. Each completion lands in OnStatusChange, which hands the
 * status to UpdateStatus and starts the next wait. UpdateStatus runs on the UI thread and fills in
 * details only for statuses whose operating object matches the followed job ID. OnJobComplete,
 * called by a derived page when its job ends, nulls the wait delegate to stop the updates, and
 * HandleJobResult turns COM error codes into dialogs and tells the caller whether to rerun the
 * job.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace V2iProtectorView
{
    /// <summary>
    /// Show the Progress Page
    /// This class queries the Protector Agent from the Server and constantly updates
    /// the progress wysiwyg. This class derives from V2iConsoleControls.WizardPage and is used
    /// as a User Control.
    /// </summary>
    public class WizPageProgress : V2iConsoleControls.WizardPage
    {
        #region Member_Variables
        /// <summary>
        /// Compared with each status's OperatingObject to decide whether that status belongs to
        /// this page's job.
        /// </summary>
        protected string m_sJobID = String.Empty;
        /// <summary>
        /// Display name of the job, used as the dialog caption and inside status messages.
        /// </summary>
        protected string m_sJobName = String.Empty;

        protected PQV2IAUTOLib.ProtectorAuto m_Protector = null;

        private System.Windows.Forms.ProgressBar m_ProgressBar;
        private System.Windows.Forms.Label m_labelStatus;
        private System.Windows.Forms.Label m_labelElapsedTime;
        private System.Windows.Forms.Label m_labelOperation;
        private System.Windows.Forms.PictureBox m_pbAnimation;

        /// <summary>
        /// Non-null only while a job is being followed; UpdateStatus ignores statuses once it is
        /// null, and OnStatusChange uses it for each EndInvoke and the next BeginInvoke.
        /// </summary>
        private WaitForStatusChangeDelegate m_StatusChangeDelegate = null;
        /// <summary>
        /// MinValue means no matching status has arrived yet; the first one stamps the current
        /// time.
        /// </summary>
        private System.DateTime m_dtJobStart = System.DateTime.MinValue;
        private V2iProtectorView.AutoFitLabel m_labelOperands;
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor for the Progress WYSIWYG
        /// </summary>
        public WizPageProgress() 
        {
            // Leaves m_Protector null, so the members that call it need a page built with the
            // constructor below.
            InitializeComponent();
            TabStop = false;
        }

        public WizPageProgress(PQV2IAUTOLib.ProtectorAuto protector)
        {
            InitializeComponent();
            m_Protector = protector;
            // Initalize idle status 
            m_labelElapsedTime.Text = StringTable.Format(Str.LABEL_WIZ_PROGRESS_ELAPSED_TIME, System.TimeSpan.Zero);
            TabStop = false;
        }
        #endregion
        #region Visual Studio Designer Code
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                {
                    components.Dispose();
                }

            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Layout and most properties come from the resource file for this type; the page starts
        /// with only Close shown and no header.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( WizPageProgress ) );
            this.m_ProgressBar = new System.Windows.Forms.ProgressBar();
            this.m_labelStatus = new System.Windows.Forms.Label();
            this.m_labelElapsedTime = new System.Windows.Forms.Label();
            this.m_labelOperation = new System.Windows.Forms.Label();
            this.m_pbAnimation = new System.Windows.Forms.PictureBox();
            this.m_labelOperands = new V2iProtectorView.AutoFitLabel();
            this.SuspendLayout();
            // 
            // m_ProgressBar
            // 
            this.m_ProgressBar.AccessibleDescription = ( (string)( resources.GetObject( "m_ProgressBar.AccessibleDescription" ) ) );
            this.m_ProgressBar.AccessibleName = ( (string)( resources.GetObject( "m_ProgressBar.AccessibleName" ) ) );
            this.m_ProgressBar.AccessibleRole = System.Windows.Forms.AccessibleRole.ProgressBar;
            this.m_ProgressBar.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "m_ProgressBar.Anchor" ) ) );
            this.m_ProgressBar.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "m_ProgressBar.BackgroundImage" ) ) );
            this.m_ProgressBar.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "m_ProgressBar.Dock" ) ) );
            this.m_ProgressBar.Enabled = ( (bool)( resources.GetObject( "m_ProgressBar.Enabled" ) ) );
            this.m_ProgressBar.Font = ( (System.Drawing.Font)( resources.GetObject( "m_ProgressBar.Font" ) ) );
            this.m_ProgressBar.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "m_ProgressBar.ImeMode" ) ) );
            this.m_ProgressBar.Location = ( (System.Drawing.Point)( resources.GetObject( "m_ProgressBar.Location" ) ) );
            this.m_ProgressBar.Name = "m_ProgressBar";
            this.m_ProgressBar.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "m_ProgressBar.RightToLeft" ) ) );
            this.m_ProgressBar.Size = ( (System.Drawing.Size)( resources.GetObject( "m_ProgressBar.Size" ) ) );
            this.m_ProgressBar.Step = 5;
            this.m_ProgressBar.TabIndex = ( (int)( resources.GetObject( "m_ProgressBar.TabIndex" ) ) );
            this.m_ProgressBar.Text = resources.GetString( "m_ProgressBar.Text" );
            this.m_ProgressBar.Visible = ( (bool)( resources.GetObject( "m_ProgressBar.Visible" ) ) );
            // 
            // m_labelStatus
            // 
            this.m_labelStatus.AccessibleDescription = ( (string)( resources.GetObject( "m_labelStatus.AccessibleDescription" ) ) );
            this.m_labelStatus.AccessibleName = ( (string)( resources.GetObject( "m_labelStatus.AccessibleName" ) ) );
            this.m_labelStatus.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "m_labelStatus.Anchor" ) ) );
            this.m_labelStatus.AutoSize = ( (bool)( resources.GetObject( "m_labelStatus.AutoSize" ) ) );
            this.m_labelStatus.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "m_labelStatus.Dock" ) ) );
            this.m_labelStatus.Enabled = ( (bool)( resources.GetObject( "m_labelStatus.Enabled" ) ) );
            this.m_labelStatus.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_labelStatus.Font = ( (System.Drawing.Font)( resources.GetObject( "m_labelStatus.Font" ) ) );
            this.m_labelStatus.Image = ( (System.Drawing.Image)( resources.GetObject( "m_labelStatus.Image" ) ) );
            this.m_labelStatus.ImageAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "m_labelStatus.ImageAlign" ) ) );
            this.m_labelStatus.ImageIndex = ( (int)( resources.GetObject( "m_labelStatus.ImageIndex" ) ) );
            this.m_labelStatus.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "m_labelStatus.ImeMode" ) ) );
            this.m_labelStatus.Location = ( (System.Drawing.Point)( resources.GetObject( "m_labelStatus.Location" ) ) );
            this.m_labelStatus.Name = "m_labelStatus";
            this.m_labelStatus.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "m_labelStatus.RightToLeft" ) ) );
            this.m_labelStatus.Size = ( (System.Drawing.Size)( resources.GetObject( "m_labelStatus.Size" ) ) );
            this.m_labelStatus.TabIndex = ( (int)( resources.GetObject( "m_labelStatus.TabIndex" ) ) );
            this.m_labelStatus.Text = resources.GetString( "m_labelStatus.Text" );
            this.m_labelStatus.TextAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "m_labelStatus.TextAlign" ) ) );
            this.m_labelStatus.Visible = ( (bool)( resources.GetObject( "m_labelStatus.Visible" ) ) );
            // 
            // m_labelElapsedTime
            // 
            this.m_labelElapsedTime.AccessibleDescription = ( (string)( resources.GetObject( "m_labelElapsedTime.AccessibleDescription" ) ) );
            this.m_labelElapsedTime.AccessibleName = ( (string)( resources.GetObject( "m_labelElapsedTime.AccessibleName" ) ) );
            this.m_labelElapsedTime.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "m_labelElapsedTime.Anchor" ) ) );
            this.m_labelElapsedTime.AutoSize = ( (bool)( resources.GetObject( "m_labelElapsedTime.AutoSize" ) ) );
            this.m_labelElapsedTime.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "m_labelElapsedTime.Dock" ) ) );
            this.m_labelElapsedTime.Enabled = ( (bool)( resources.GetObject( "m_labelElapsedTime.Enabled" ) ) );
            this.m_labelElapsedTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_labelElapsedTime.Font = ( (System.Drawing.Font)( resources.GetObject( "m_labelElapsedTime.Font" ) ) );
            this.m_labelElapsedTime.Image = ( (System.Drawing.Image)( resources.GetObject( "m_labelElapsedTime.Image" ) ) );
            this.m_labelElapsedTime.ImageAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "m_labelElapsedTime.ImageAlign" ) ) );
            this.m_labelElapsedTime.ImageIndex = ( (int)( resources.GetObject( "m_labelElapsedTime.ImageIndex" ) ) );
            this.m_labelElapsedTime.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "m_labelElapsedTime.ImeMode" ) ) );
            this.m_labelElapsedTime.Location = ( (System.Drawing.Point)( resources.GetObject( "m_labelElapsedTime.Location" ) ) );
            this.m_labelElapsedTime.Name = "m_labelElapsedTime";
            this.m_labelElapsedTime.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "m_labelElapsedTime.RightToLeft" ) ) );
            this.m_labelElapsedTime.Size = ( (System.Drawing.Size)( resources.GetObject( "m_labelElapsedTime.Size" ) ) );
            this.m_labelElapsedTime.TabIndex = ( (int)( resources.GetObject( "m_labelElapsedTime.TabIndex" ) ) );
            this.m_labelElapsedTime.Text = resources.GetString( "m_labelElapsedTime.Text" );
            this.m_labelElapsedTime.TextAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "m_labelElapsedTime.TextAlign" ) ) );
            this.m_labelElapsedTime.Visible = ( (bool)( resources.GetObject( "m_labelElapsedTime.Visible" ) ) );
            // 
            // m_labelOperation
            // 
            this.m_labelOperation.AccessibleDescription = ( (string)( resources.GetObject( "m_labelOperation.AccessibleDescription" ) ) );
            this.m_labelOperation.AccessibleName = ( (string)( resources.GetObject( "m_labelOperation.AccessibleName" ) ) );
            this.m_labelOperation.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "m_labelOperation.Anchor" ) ) );
            this.m_labelOperation.AutoSize = ( (bool)( resources.GetObject( "m_labelOperation.AutoSize" ) ) );
            this.m_labelOperation.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "m_labelOperation.Dock" ) ) );
            this.m_labelOperation.Enabled = ( (bool)( resources.GetObject( "m_labelOperation.Enabled" ) ) );
            this.m_labelOperation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_labelOperation.Font = ( (System.Drawing.Font)( resources.GetObject( "m_labelOperation.Font" ) ) );
            this.m_labelOperation.Image = ( (System.Drawing.Image)( resources.GetObject( "m_labelOperation.Image" ) ) );
            this.m_labelOperation.ImageAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "m_labelOperation.ImageAlign" ) ) );
            this.m_labelOperation.ImageIndex = ( (int)( resources.GetObject( "m_labelOperation.ImageIndex" ) ) );
            this.m_labelOperation.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "m_labelOperation.ImeMode" ) ) );
            this.m_labelOperation.Location = ( (System.Drawing.Point)( resources.GetObject( "m_labelOperation.Location" ) ) );
            this.m_labelOperation.Name = "m_labelOperation";
            this.m_labelOperation.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "m_labelOperation.RightToLeft" ) ) );
            this.m_labelOperation.Size = ( (System.Drawing.Size)( resources.GetObject( "m_labelOperation.Size" ) ) );
            this.m_labelOperation.TabIndex = ( (int)( resources.GetObject( "m_labelOperation.TabIndex" ) ) );
            this.m_labelOperation.Text = resources.GetString( "m_labelOperation.Text" );
            this.m_labelOperation.TextAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "m_labelOperation.TextAlign" ) ) );
            this.m_labelOperation.Visible = ( (bool)( resources.GetObject( "m_labelOperation.Visible" ) ) );
            // 
            // m_pbAnimation
            // 
            this.m_pbAnimation.AccessibleDescription = ( (string)( resources.GetObject( "m_pbAnimation.AccessibleDescription" ) ) );
            this.m_pbAnimation.AccessibleName = ( (string)( resources.GetObject( "m_pbAnimation.AccessibleName" ) ) );
            this.m_pbAnimation.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "m_pbAnimation.Anchor" ) ) );
            this.m_pbAnimation.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "m_pbAnimation.BackgroundImage" ) ) );
            this.m_pbAnimation.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "m_pbAnimation.Dock" ) ) );
            this.m_pbAnimation.Enabled = ( (bool)( resources.GetObject( "m_pbAnimation.Enabled" ) ) );
            this.m_pbAnimation.Font = ( (System.Drawing.Font)( resources.GetObject( "m_pbAnimation.Font" ) ) );
            this.m_pbAnimation.Image = ( (System.Drawing.Image)( resources.GetObject( "m_pbAnimation.Image" ) ) );
            this.m_pbAnimation.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "m_pbAnimation.ImeMode" ) ) );
            this.m_pbAnimation.Location = ( (System.Drawing.Point)( resources.GetObject( "m_pbAnimation.Location" ) ) );
            this.m_pbAnimation.Name = "m_pbAnimation";
            this.m_pbAnimation.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "m_pbAnimation.RightToLeft" ) ) );
            this.m_pbAnimation.Size = ( (System.Drawing.Size)( resources.GetObject( "m_pbAnimation.Size" ) ) );
            this.m_pbAnimation.SizeMode = ( (System.Windows.Forms.PictureBoxSizeMode)( resources.GetObject( "m_pbAnimation.SizeMode" ) ) );
            this.m_pbAnimation.TabIndex = ( (int)( resources.GetObject( "m_pbAnimation.TabIndex" ) ) );
            this.m_pbAnimation.TabStop = false;
            this.m_pbAnimation.Text = resources.GetString( "m_pbAnimation.Text" );
            this.m_pbAnimation.Visible = ( (bool)( resources.GetObject( "m_pbAnimation.Visible" ) ) );
            // 
            // m_labelOperands
            // 
            this.m_labelOperands.AccessibleDescription = ( (string)( resources.GetObject( "m_labelOperands.AccessibleDescription" ) ) );
            this.m_labelOperands.AccessibleName = ( (string)( resources.GetObject( "m_labelOperands.AccessibleName" ) ) );
            this.m_labelOperands.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "m_labelOperands.Anchor" ) ) );
            this.m_labelOperands.AutoSize = ( (bool)( resources.GetObject( "m_labelOperands.AutoSize" ) ) );
            this.m_labelOperands.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "m_labelOperands.Dock" ) ) );
            this.m_labelOperands.Enabled = ( (bool)( resources.GetObject( "m_labelOperands.Enabled" ) ) );
            this.m_labelOperands.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_labelOperands.Font = ( (System.Drawing.Font)( resources.GetObject( "m_labelOperands.Font" ) ) );
            this.m_labelOperands.Image = ( (System.Drawing.Image)( resources.GetObject( "m_labelOperands.Image" ) ) );
            this.m_labelOperands.ImageAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "m_labelOperands.ImageAlign" ) ) );
            this.m_labelOperands.ImageIndex = ( (int)( resources.GetObject( "m_labelOperands.ImageIndex" ) ) );
            this.m_labelOperands.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "m_labelOperands.ImeMode" ) ) );
            this.m_labelOperands.Location = ( (System.Drawing.Point)( resources.GetObject( "m_labelOperands.Location" ) ) );
            this.m_labelOperands.Name = "m_labelOperands";
            this.m_labelOperands.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "m_labelOperands.RightToLeft" ) ) );
            this.m_labelOperands.Size = ( (System.Drawing.Size)( resources.GetObject( "m_labelOperands.Size" ) ) );
            this.m_labelOperands.TabIndex = ( (int)( resources.GetObject( "m_labelOperands.TabIndex" ) ) );
            this.m_labelOperands.Text = resources.GetString( "m_labelOperands.Text" );
            this.m_labelOperands.TextAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "m_labelOperands.TextAlign" ) ) );
            this.m_labelOperands.Visible = ( (bool)( resources.GetObject( "m_labelOperands.Visible" ) ) );
            // 
            // WizPageProgress
            // 
            this.AccessibleDescription = ( (string)( resources.GetObject( "$this.AccessibleDescription" ) ) );
            this.AccessibleName = ( (string)( resources.GetObject( "$this.AccessibleName" ) ) );
            this.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "$this.Anchor" ) ) );
            this.AutoScroll = ( (bool)( resources.GetObject( "$this.AutoScroll" ) ) );
            this.AutoScrollMargin = ( (System.Drawing.Size)( resources.GetObject( "$this.AutoScrollMargin" ) ) );
            this.AutoScrollMinSize = ( (System.Drawing.Size)( resources.GetObject( "$this.AutoScrollMinSize" ) ) );
            this.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "$this.BackgroundImage" ) ) );
            this.Controls.AddRange( new System.Windows.Forms.Control[] {
                                                                            this.m_labelOperands,
                                                                            this.m_pbAnimation,
                                                                            this.m_labelOperation,
                                                                            this.m_labelElapsedTime,
                                                                            this.m_labelStatus,
                                                                            this.m_ProgressBar} );
            this.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "$this.Dock" ) ) );
            this.Enabled = ( (bool)( resources.GetObject( "$this.Enabled" ) ) );
            this.Font = ( (System.Drawing.Font)( resources.GetObject( "$this.Font" ) ) );
            this.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "$this.ImeMode" ) ) );
            this.Location = ( (System.Drawing.Point)( resources.GetObject( "$this.Location" ) ) );
            this.Name = "WizPageProgress";
            this.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "$this.RightToLeft" ) ) );
            this.ShowButtonBack = false;
            this.ShowButtonCancel = false;
            this.ShowButtonClose = true;
            this.ShowButtonNext = false;
            this.ShowHeader = false;
            this.Size = ( (System.Drawing.Size)( resources.GetObject( "$this.Size" ) ) );
            this.TabIndex = ( (int)( resources.GetObject( "$this.TabIndex" ) ) );
            this.Visible = ( (bool)( resources.GetObject( "$this.Visible" ) ) );
            this.ResumeLayout( false );
        }
        #endregion
        #region TimerFunctions
        /// <summary>
        /// Operation Status event callback. This function is called at the Progress for event specific to
        /// the operation job ID. The task of this function is to update the Progress bar.
        /// </summary>
        /// <param name="ar">Result of the asynchronous wait for a status change</param>
        protected virtual void OnStatusChange(System.IAsyncResult ar)
        {
            try
            {
                // Once OnJobComplete has nulled the delegate this line throws and the catch ends
                // the loop.
                PQV2IOBJLib.AgentStatus status = (PQV2IOBJLib.AgentStatus)m_StatusChangeDelegate.EndInvoke(ar);
                // Once the wizard is closed (before its job ended), the page follows the agent no more.
                if (!IsHandleCreated)
                    return;
                UpdateStatus(status);
                // Each status starts the next wait, so the loop continues until the delegate is
                // cleared or the page's handle is gone.
                m_StatusChangeDelegate.BeginInvoke(new System.AsyncCallback(OnStatusChange), null);
            }
            catch (System.Exception)
            {
                // If this is called when not waiting for an agent, an exception is thrown - no need
                // to report it to the user
            }
        }

        /// <summary>
        /// Starts following the agent's status for the job with this ID, under this name. The
        /// caller then starts the job itself with OnJobComplete as its completion.
        /// </summary>
        protected void FollowJob(string sJobID, string sJobName)
        {
            m_sJobID = sJobID;
            m_sJobName = sJobName;
            // Reset so the elapsed time of a rerun counts from its own first matching status.
            m_dtJobStart = System.DateTime.MinValue;
            Progress = 0;
            Status = StringTable.GetString( Str.LABEL_WAITING );
            ShowAnimation = true;
            ShowButtonBack = false;
            // Bound to m_Protector, so each wait is a call on the agent object; its callback
            // arrives on a thread pool thread.
            m_StatusChangeDelegate = new WaitForStatusChangeDelegate(m_Protector.WaitForStatusChange);
            m_StatusChangeDelegate.BeginInvoke(new System.AsyncCallback(OnStatusChange), null);
        }

        protected virtual void OnJobComplete(System.IAsyncResult ar)
        {
            // Clearing the delegate is what makes UpdateStatus ignore late statuses and ends the
            // wait loop at its next EndInvoke.
            m_StatusChangeDelegate = null;
            ShowButtonBack = true;

            ShowAnimation = false;
            ShowButtonCancel = false;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Property to access the progress bar position. This ensures thread safety
        /// and should be used as a suggested way to update the Progress bar status.
        /// </summary>
        public int Progress
        {
            set 
            {
                // The value must lie within the bar's Minimum and Maximum, left at the ProgressBar
                // defaults of 0 and 100; outside that range the setter throws.
                m_ProgressBar.Value = value;
            }
        }
        /// <summary>
        /// Property to change the Progress Status String. 
        /// </summary>
        public string Status
        {
            set 
            {
                m_labelStatus.Text = value;
            }
        }
        /// <summary>
        /// Elapsed time since the start of the job
        /// </summary>
        public System.TimeSpan ElapsedTime
        {
            set
            {
                // Rebuilding the TimeSpan from whole units drops fractions: 1 minute 30.7 seconds
                // shows as 00:01:30.
                m_labelElapsedTime.Text = StringTable.Format(Str.LABEL_WIZ_PROGRESS_ELAPSED_TIME,
                    new System.TimeSpan(value.Days,value.Hours,value.Minutes,value.Seconds));
            }
        }
        /// <summary>
        /// Property to access the animation image for the progress page
        /// </summary>
        public System.Drawing.Image Animation
        {
            get { return m_pbAnimation.Image; }
            set { m_pbAnimation.Image = value; }
        }
        /// <summary>
        /// Property to set whether to show the animation.
        /// </summary>
        public bool ShowAnimation
        {
            get { return m_pbAnimation.Visible; }
            set { m_pbAnimation.Visible = value; }
        }
        #endregion
        #region Private_Functions
        /// <summary>
        /// This function is the thread callback that needs some explanation. The GetStatus COM function
        /// posts back a new status structure to us as a result of the async event. This structure contains
        /// information about the status of the job, and also synchronization information on whether the
        /// status contains a new status event.
        /// </summary>
        /// <param name="status">Raw status structure retrieved by OnStatusChange</param>
        private delegate void StatusUpdateHandler(PQV2IOBJLib.AgentStatus status);
        private void UpdateStatus( PQV2IOBJLib.AgentStatus status )
        {
            // Statuses arrive on a worker thread, so the call is marshalled to the UI thread and
            // re-entered there; Invoke blocks the worker until it returns, which delays the next
            // wait.
            if (InvokeRequired == true)
            {
                StatusUpdateHandler updateHandler = new StatusUpdateHandler(UpdateStatus);
                this.Invoke(updateHandler, new object[]{status});
                return;
            }

            // Stop when we aren't waiting for an agent to return
            if (m_StatusChangeDelegate == null)
                return;

            // A status for another operating object leaves the job details as they are and shows
            // the waiting text with Cancel hidden.
            if( m_sJobID == status.OperatingObject)
            {
                // Update the Wizard Context, so that we can get the updates when user
                // clicks on the "Cancel", "Back" "Next" or "Finish" buttons
                ShowButtonCancel = status.IsCancellable;
                m_labelOperation.Text = status.Operation;
                m_labelOperands.Text = status.Operands;
                Status = StringTable.Format(Str.JOB_STATUS_FORMAT, status.SubOperation, status.Details);
                Progress = status.Progress;

                // Set the job start time, if we havent done that yet.
                if (m_dtJobStart == System.DateTime.MinValue)
                    m_dtJobStart = System.DateTime.Now;

                ElapsedTime = (System.DateTime.Now - m_dtJobStart);
            }
            else
            {
                m_labelStatus.Text = StringTable.GetString( Str.LABEL_WAITING );
                ShowButtonCancel = false;
            }

        }
        #endregion
        public override bool Cancel()
        {
            try
            {
                // Returns false only when the user answers No; after Yes it returns true even if
                // the agent's Cancel threw, once that error has been shown.
                if( MessageBox.Show( StringTable.GetString( Str.QUES_CANCEL ),
                    StringTable.GetString( Str.TITLE_CANCEL ),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes )
                {
                    // terminate operation
                    m_Protector.Cancel();
                }
                else
                    return false;
            }
            catch(System.Exception ex)
            {
                MessageBox.Show(
                    StringTable.Format(Str.ERR_CANCEL,ex.Message ),
                    ParentForm.Text,
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error );
            }
            return true;
        }
        /// <summary>
        /// Formats up a COMException based on the results of running a job
        /// Returns true if this page formats and displays the exception to the
        /// user, false if derived classes need to display the results
        /// </summary>
        protected virtual bool HandleJobResult(System.Runtime.InteropServices.COMException exception, out bool bForceDismount)
        {
            bForceDismount = false;
            try
            {
                switch ((uint)exception.ErrorCode)
                {
                    // For this code the user chooses: Abort cancels and closes the form and
                    // returns true; Retry and Ignore cancel the running job and return false so
                    // the caller reruns it, Ignore also setting bForceDismount.
                    case 0x8007006C:
                        {
                            DialogResult result = MessageBox.Show(this,
                                StringTable.GetString(Str.DESTINATION_IN_USE),
                                m_sJobName,
                                MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Question);
                            if (result == DialogResult.Abort)
                            {
                                m_Protector.Cancel();
	    	                    ParentForm.Close();
                            }
                            else if (result == DialogResult.Retry)
                            {
                                m_Protector.Cancel();
                                return false; 
                            }
                            else if (result == DialogResult.Ignore)
                            {
                                m_Protector.Cancel();
                                bForceDismount = true;
                                return false; 
                            }
                        }
                        break;
                    case 0x80070BC2:
                        // Rethrowing lands in this method's own catch, so the status shows the
                        // could-not-complete message with the exception's text and true is
                        // returned.
                        throw exception;
                    // For this code the form is closed whatever the answer; Yes only shows
                    // instructions naming the connected computer, No cancels the job.
                    case 0x800710F1:
                        {
                            if (MessageBox.Show(this,
                                StringTable.Format(Str.OPERATION_REQUIRES_RECOVERY_ENVIRONMENT, StringTable.GetString(Str.MSG_RECOVERY_ENVIRONMENT)),
                                m_sJobName,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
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
                        }
                        break;
                    default:
                        // Any other code is shown in the status line and the page stays open.
                        Status = StringTable.Format(Str.ERR_JOB_FAILED, m_sJobName, exception.Message);
                        break;
                }
            }
            catch(System.Exception ex)
            {
                Status = StringTable.Format(Str.ERR_COULDNT_COMPLETE_OP, ex.Message);
            }
            // Every path that reaches here has already shown the result, so no rerun is asked for.
            return true;
        }
    }
}
