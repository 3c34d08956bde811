using System;
using System.Windows.Forms;
using System.Runtime.Remoting.Messaging;

using PQV2IAUTOLib;
using PQV2IOBJLib;

using V2iConsoleControls;

namespace V2iProtectorView
{
    public partial class ProtectorView
    {
        /// <summary>
        /// Completion of the connect started by the Hosts setter. Connected: the pages get the
        /// agent, the four wait loops start, the pages, help items and licence items show, and
        /// the command line runs once. Failed: the view stays offline with reconnect enabled.
        /// </summary>
        private void OnConnected(IAsyncResult ar)
        {
            // The connect completes on a pool thread; everything below touches controls.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new AsyncCallback(this.OnConnected), new object[] {ar});
                return;
            }

            ProtectorAuto protector = (ProtectorAuto) ar.AsyncState;
            try
            {
                ((ConnectDelegate) ((AsyncResult) ar).AsyncDelegate).EndInvoke(ar);
                m_Protector = protector;

                // Hand the agent to every page...
                m_BasicPage.Host = protector;
                foreach (TabPage tp in m_tcPages.TabPages)
                {
                    ProtectorPage page = tp.Tag as ProtectorPage;
                    if (null != page)
                    {
                        page.Host = protector;
                    }
                }

                // Start the wait loops; each first wait returns at once with the current state.
                new WaitForStatusChangeDelegate(protector.WaitForStatusChange).BeginInvoke(new AsyncCallback(this.OnStatusChange), null);
                new WaitForJobCompletedChangeDelegate(protector.WaitForJobCompletedChange).BeginInvoke(new AsyncCallback(this.OnJobCompletedChange), null);
                new WaitForVolumeChangeDelegate(protector.WaitForVolumeChange).BeginInvoke(new AsyncCallback(this.OnVolumesChanged), null);
                new WaitForJobChangeDelegate(protector.WaitForJobChange).BeginInvoke(new AsyncCallback(this.OnImageJobsChanged), null);

                this.ShowPages();
                this.Cursor = Cursors.Default;

                // Help items that need the agent...
                m_miProductAbout.Text = StringTable.GetString(Str.MENU_ABOUT);
                m_miProductOnline.Text = StringTable.GetString(Str.MENU_PRODUCT_WEBPAGE);
                m_miCompanyOnline.Text = StringTable.GetString(Str.MENU_COMPANY_WEBPAGE);
                m_miLiveUpdate.Text = StringTable.GetString(Str.MENU_HELP_LIVE_UPDATE);
                m_miProductOnline.Visible = m_miCompanyOnline.Visible = m_miProductAbout.Visible = true;

                // Activation is offered while the licence asks for it and has no activation code;
                // the expiry task shows while a time-limited key runs or once the licence expired.
                AgentLicense license = (AgentLicense) protector.get_License(null);
                m_miActivate.Visible = m_miActivateDivider.Visible =
                    eACTIVATION_LEVEL.ACTIVATION_LEVEL_NONE != license.RequiredActivationLevel && 0 == license.ActivationCode.Length;
                bool limited = eACTIVATION_STATE.ACTIVATION_STATE_KEY_VALIDATED_USAGE_RESTRICTIONS == license.ActivationState
                    && 0 == license.ActivationCode.Length && license.ExpirationDate > DateTime.Now;
                if (license.Expired)
                {
                    m_tiExpires.Caption = StringTable.GetString(Str.STATUS_EXPIRED);
                }
                else if (limited)
                {
                    m_tiExpires.Caption = StringTable.Format(Str.LABEL_ABOUT_CAPEXPIRATIONDATE, license.ExpirationDate.ToLocalTime().ToShortDateString()).Trim();
                }
                m_tiExpires.Visible = license.Expired || limited;

                m_Host.ConnectionStatus = Host.eConnectionStatus.ServerOnline;

                // Notify...
                AgentStatus status = (AgentStatus) protector.Status;
                m_tiCurrentOperation.Caption = status.Operation;
                this.PerformStatusChange(new StatusChangeEventArgs(new ViewStatus(status.Description, status.Progress)));
                this.PerformViewChange(EventArgs.Empty);

                if (!m_bHaveRunCommandLineOnce)
                {
                    m_bHaveRunCommandLineOnce = true;
                    // False means no command-line action ran: show the main window.
                    if (!this.RunCommandLine()  &&  null != ParentForm)
                    {
                        ParentForm.Visible = true;
                    }
                }
            }
            catch (Exception e)
            {
                m_Protector = null;
                this.HidePages();
                this.Cursor = Cursors.Default;
                m_miReconnect.Enabled = m_tiReconnect.Enabled = true;

                // Notify...
                this.PerformStatusChange(new StatusChangeEventArgs(new ViewStatus(StringTable.Format(Str.ERR_CONNECTING, e.Message), -1)));
                this.PerformViewChange(EventArgs.Empty);

                m_Host.ConnectionStatus = Host.eConnectionStatus.ServerOffline;
            }
        }
    }
}
