using System;
using PQV2IAUTOLib;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Rolls a volume back to one of its images: the volume and the image, then runs the
	/// rollback with its progress shown.
	/// </summary>
	public class RollbackWizard : V2iConsoleControls.WizardForm
	{
		/// <summary>
		/// Runs a rollback on the agent; EndInvoke throws the rollback's failure.
		/// </summary>
		public delegate void RollbackDelegate(RollbackJob job);

		public RollbackWizard(ProtectorAuto protector, RollbackJob job)
		{
			Name = "RollbackWizard";
			Text = StringTable.GetString(Str.LABEL_ROLLBACK_TITLE);

			AddPage(new WizPageRollbackWelcome());
			AddPage(new WizPageRollbackVolume(protector, job));
			AddPage(new WizPageRollbackImage(protector, job));
			AddPage(new WizPageRollbackFinish(protector, job));
			AddPage(new WizPageRollbackProgress(protector, job));
		}
	}
}
