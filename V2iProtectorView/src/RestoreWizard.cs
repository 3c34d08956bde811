using System;
using PQV2IAUTOLib;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Restores an image: where it is read from, the destination and the options, then runs the
	/// restore with its progress shown.
	/// </summary>
	public class RestoreWizard : V2iConsoleControls.WizardForm
	{
		/// <summary>
		/// Runs a restore on the agent; EndInvoke throws the restore's failure.
		/// </summary>
		public delegate void RestoreImageDelegate(RestoreJob job);

		public RestoreWizard(ProtectorAuto protector, RestoreJob job)
		{
			Name = "RestoreWizard";
			Text = StringTable.GetString(Str.LABEL_RESTORE_TITLE);

			AddPage(new WizPageRestoreWelcome(job));
			AddPage(new WizPageRestoreLocation(protector, job));
			AddPage(new WizPageRestoreDestination(protector, job));
			AddPage(new WizPageRestoreOptions(protector, job));
			AddPage(new WizPageRestoreFinish(protector, job));
			AddPage(new WizPageRestoreProgress(protector, job));
		}
	}
}
