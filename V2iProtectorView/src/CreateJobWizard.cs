using System;
using PQV2IAUTOLib;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Sets up a backup job: its type, volumes, location, options, schedule and command files.
	/// Finish adds the job to the agent; "run now" adds it and runs it with its progress shown.
	/// </summary>
	public class CreateJobWizard : V2iConsoleControls.WizardForm
	{
		public CreateJobWizard(ProtectorAuto protector, ImageJob job)
		{
			Name = "CreateJobWizard";
			Text = StringTable.GetString(Str.LABEL_CREATEJOB_WIZARD_TITLE);

			AgentAbilities abilities = (AgentAbilities)protector.Abilities;
			AddPage(new WizPageCreateJobWelcome());
			if (abilities.IncrementalImages)
				AddPage(new WizPageCreateJobType(protector, job));
			AddJobPages(this, protector, job, abilities);
		}

		/// <summary>
		/// The pages a new and an edited job share, from the volumes to the progress of a run.
		/// </summary>
		internal static void AddJobPages(CreateJobWizard wizard, ProtectorAuto protector, ImageJob job, AgentAbilities abilities)
		{
			wizard.AddPage(new WizPageCreateImageVolumes(protector, job));
			wizard.AddPage(new WizPageCreateImageLocation(protector, job));
			wizard.AddPage(new WizPageCreateImageOptions(job, true));
			wizard.AddPage(new WizPageCreateImageSchedule(job));
			if (abilities.ImagePhaseCommandFiles)
				wizard.AddPage(new WizPageCreateImageScripts(protector, job));
			wizard.AddPage(new WizPageCreateJobFinish(protector, job));
			wizard.AddPage(new WizPageCreateImageProgress(protector, job));
		}

		protected CreateJobWizard()
		{
		}
	}
}
