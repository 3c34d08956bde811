using System;
using PQV2IAUTOLib;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Copies a volume: the source, the destination and the options, then runs the copy with its
	/// progress shown.
	/// </summary>
	public class CopyVolumeWizard : V2iConsoleControls.WizardForm
	{
		/// <summary>
		/// Runs a copy on the agent; EndInvoke throws the copy's failure.
		/// </summary>
		public delegate void DoCopyJobDelegate(CopyJob job);

		public CopyVolumeWizard(ProtectorAuto protector, CopyJob job)
		{
			Name = "CopyVolumeWizard";
			Text = StringTable.GetString(Str.LABEL_COPYVOLUME_TITLE);

			AddPage(new WizPageCopyVolumeWelcome());
			AddPage(new WizPageCopyVolumeSource(protector, job));
			AddPage(new WizPageCopyVolumeDestination(protector, job));
			AddPage(new WizPageCopyVolumeOptions(protector, job));
			AddPage(new WizPageCopyVolumeFinish(protector, job));
			AddPage(new WizPageCopyVolumeProgress(protector, job));
		}
	}
}
