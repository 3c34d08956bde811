using System;
using PQV2IAUTOLib;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Backs up volumes now: chooses the volumes, where the images go and their options, then
	/// runs the job once and shows its progress.
	/// </summary>
	public class CreateImageWizard : V2iConsoleControls.WizardForm
	{
		/// <summary>
		/// Runs an image job on the agent; EndInvoke throws the job's failure.
		/// </summary>
		public delegate void DoImageJobDelegate(ImageJob job);

		public CreateImageWizard(ProtectorAuto protector, ImageJob job)
		{
			Name = "CreateImageWizard";
			Text = StringTable.GetString(Str.LABEL_CREATEIMAGE_TITLE);

			AgentAbilities abilities = (AgentAbilities)protector.Abilities;
			AddPage(new WizPageCreateImageWelcome());
			AddPage(new WizPageCreateImageVolumes(protector, job));
			AddPage(new WizPageCreateImageLocation(protector, job));
			AddPage(new WizPageCreateImageOptions(job, true));
			if (abilities.ImagePhaseCommandFiles)
				AddPage(new WizPageCreateImageScripts(protector, job));
			AddPage(new WizPageCreateImageFinish(protector, job));
			AddPage(new WizPageCreateImageProgress(protector, job));
		}
	}
}
