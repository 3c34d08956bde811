using System;
using PQV2IAUTOLib;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Changes a backup job: the pages of the create job wizard without its welcome and type;
	/// Finish saves the job back to the agent.
	/// </summary>
	public class EditJobWizard : CreateJobWizard
	{
		public EditJobWizard(ProtectorAuto protector, ImageJob job)
		{
			Name = "EditJobWizard";
			Text = StringTable.GetString(Str.LABEL_CREATEJOB_WIZARD_TITLE);
			AddJobPages(this, protector, job, (AgentAbilities)protector.Abilities);
		}
	}
}
