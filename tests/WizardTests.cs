/*
 * Each test builds a wizard over a connected agent and a fresh job, then hands it to
 * WizardDriver.Run with one lambda per step; most lambdas act on the current page and end in Next,
 * which throws unless the expected page type follows. A step that returns false is tried again on
 * the next timer tick, so the final steps of several tests simply poll agent state until the work
 * has finished. Once Run returns, the test asserts on the message boxes that were shown and on the
 * agent's volumes, images, jobs and events. The static helpers are shared by every test in the
 * file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PQV2IAUTOLib;
using PQV2IOBJLib;
using V2iProtectorView;
using Xunit;

namespace Tests
{
	/// <summary>The wizards driven through their real pages against the agent stand-in.</summary>
	public class WizardTests
	{
		/// <summary>
		/// Opens a new agent connection to the named computer; each test picks the computer whose
		/// volumes it needs.
		/// </summary>
		internal static ProtectorAuto Agent(string computer)
		{
			ProtectorAuto agent = new ProtectorAuto();
			agent.Connect(computer);
			return agent;
		}

		internal static Volume VolumeOn(ProtectorAuto agent, string mountPoint)
		{
			// Volumes comes back as an object array that must be cast before enumeration; the
			// first volume whose mount point matches exactly, trailing backslash included (for
			// example "D:\\"), is returned.
			foreach (Volume volume in (object[])agent.Volumes)
			{
				if (volume.MountPoint == mountPoint)
					return volume;
			}
			throw new ArgumentException(mountPoint);
		}

		/// <summary>
		/// The "N" GUID format gives 32 hex digits with no hyphens, so every call returns a new,
		/// empty folder; nothing here deletes it.
		/// </summary>
		internal static string TempFolder()
		{
			return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "wizard-test-" + Guid.NewGuid().ToString("N"))).FullName;
		}

		/// <summary>
		/// Returns the first visible child only, because the location editor panel holds several
		/// editors and shows one at a time.
		/// </summary>
		private static Control Visible(Control parent)
		{
			foreach (Control control in parent.Controls)
			{
				if (control.Visible)
					return control;
			}
			throw new ArgumentException("nothing visible");
		}

		/// <summary>Types the folder into the location editor the page shows.</summary>
		private static bool SaveTo(WizardDriver wizard, string folder)
		{
			// Takes the page's m_panelLocationEditor, finds its visible editor, and reads that
			// editor's private m_tbFolder through the static Field, which also searches base
			// types; returning true lets a step chain Next with &&.
			WizardDriver.Field<TextBox>(Visible(wizard.Field<Panel>("m_panelLocationEditor")), "m_tbFolder").Text = folder;
			return true;
		}

		/// <summary>
		/// Every item is assigned, true or false, so a predicate that always returns false clears
		/// the selection completely.
		/// </summary>
		private static bool Select(ListView list, Func<ListViewItem, bool> which)
		{
			foreach (ListViewItem item in list.Items)
				item.Selected = which(item);
			return true;
		}

		internal static bool HasEvent(ProtectorAuto agent, string description)
		{
			// Linear scan with an exact, case-sensitive match on the description.
			foreach (AgentEvent record in (object[])agent.Events)
			{
				if (record.Description == description)
					return true;
			}
			return false;
		}

		/// <summary>Runs an image job of the volume on the agent, writing to a new folder.</summary>
		internal static ImageJob ImageOf(ProtectorAuto agent, Volume volume, bool incremental)
		{
			ImageJob job = new ImageJobClass();
			job.DisplayName = "Job of " + volume.DisplayName;
			job.IncrementalSupport = incremental;
			job.Volumes = new object[] { volume.ID };
			FolderLocation location = new FolderLocationClass();
			// The location is parsed from a path to image.pqi inside a new temp folder and is then
			// bound to this one volume's ID.
			location.Parse(Path.Combine(TempFolder(), "image.pqi"));
			job.set_Location(volume.ID, location);
			// Only incremental jobs are registered with the agent before they run; the rollback
			// test depends on this to run the same job a second time.
			if (incremental)
				agent.AddImageJob(job);
			agent.DoImageJob(job);
			return job;
		}

		[Fact]
		public void CreateImageWizardWritesTheImageAndAddsItToHistory()
		{
			ProtectorAuto agent = Agent("localhost");
			Volume volume = VolumeOn(agent, "D:\\");
			// The image count is captured before the wizard runs so the last step can wait until
			// it increases.
			int before = ((object[])volume.Images).Length;
			ImageJob job = new ImageJobClass();
			job.Volumes = new object[] { volume.ID };
			string folder = TempFolder();

			// Any message box is answered Yes. The status step keeps polling until the label
			// reads, for example, "Data (D:) (40% Complete)", and the last step polls until a new
			// image appears, within the driver's 20 second limit per step.
			WizardDriver wizard = WizardDriver.Run(new CreateImageWizard(agent, job), DialogResult.Yes,
				w => w.Next(typeof(WizPageCreateImageVolumes)),
				w => w.Next(typeof(WizPageCreateImageLocation)),
				w => SaveTo(w, folder) && w.Next(typeof(WizPageCreateImageOptions)),
				w => w.Next(typeof(WizPageCreateImageScripts)),
				w => w.Next(typeof(WizPageCreateImageFinish)),
				w => w.Next(typeof(WizPageCreateImageProgress)),
				w => System.Text.RegularExpressions.Regex.IsMatch(w.Field<Label>("m_labelStatus").Text, @"^Data \(D:\) \(\d+% Complete\)$"),
				w => ((object[])((Volume)agent.get_Volume(volume.ID)).Images).Length > before);

			Assert.Empty(wizard.Boxes.Texts);
			// The file name comes from the drive letter, not the folder typed into the editor.
			Assert.True(File.Exists(Path.Combine(folder, "D_Drive.pqi")));
		}

		[Fact]
		public void CreateImageWizardNeedsAVolumeAndCanBeCancelled()
		{
			ProtectorAuto agent = Agent("localhost");
			Volume volume = VolumeOn(agent, "E:\\");
			ImageJob job = new ImageJobClass();

			// With the selection cleared, Next must leave the wizard on the volumes page and show
			// exactly one message box. The later Cancel step waits until the agent reports this
			// job as its operating object.
			WizardDriver wizard = WizardDriver.Run(new CreateImageWizard(agent, job), DialogResult.Yes,
				w => w.Next(typeof(WizPageCreateImageVolumes)),
				w => Select(w.Field<ListView>("m_listItems"), item => false) && w.Next(typeof(WizPageCreateImageVolumes)),
				w => w.Boxes.Texts.Count == 1,
				w => Select(w.Field<ListView>("m_listItems"), item => ((VolumeItem)item).Volume.ID == volume.ID) && w.Next(typeof(WizPageCreateImageLocation)),
				w => SaveTo(w, TempFolder()) && w.Next(typeof(WizPageCreateImageOptions)),
				w => w.Next(typeof(WizPageCreateImageScripts)),
				w => w.Next(typeof(WizPageCreateImageFinish)),
				w => w.Next(typeof(WizPageCreateImageProgress)),
				w => ((AgentStatus)agent.Status).OperatingObject == job.ID,
				w => { w.Click("Cancel"); return true; });

			// The cancellation event can arrive after the dialog has closed, so the test polls
			// instead of checking just once.
			Assert.True(SpinUntil(() => HasEvent(agent, "Image job " + job.DisplayName + " failed: The operation was cancelled by the user.")));
			Assert.Empty((object[])((Volume)agent.get_Volume(volume.ID)).Images);
		}

		internal static bool SpinUntil(Func<bool> condition)
		{
			// Returns false after 20000 ms, which makes the caller's Assert.True fail instead of
			// hanging.
			return System.Threading.SpinWait.SpinUntil(condition, 20000);
		}

		[Fact]
		public void CreateJobWizardAddsAWeeklyJob()
		{
			ProtectorAuto agent = Agent("SERVER1");
			Volume volume = VolumeOn(agent, "F:\\");
			ImageJob job = new ImageJobClass();
			job.Volumes = new object[] { volume.ID };

			// Assigning Checked inside the expression yields true, so the && still runs Next. The
			// weekly radio button's Tag is the object that owns the day check boxes.
			WizardDriver wizard = WizardDriver.Run(new CreateJobWizard(agent, job), DialogResult.Yes,
				w => w.Next(typeof(WizPageCreateJobType)),
				w => (w.Field<RadioButton>("m_rbFull").Checked = true) && w.Next(typeof(WizPageCreateImageVolumes)),
				w => w.Next(typeof(WizPageCreateImageLocation)),
				w => SaveTo(w, TempFolder()) && w.Next(typeof(WizPageCreateImageOptions)),
				w => w.Next(typeof(WizPageCreateImageSchedule)),
				w =>
				{
					RadioButton weekly = w.Field<RadioButton>("radioButtonWeekly");
					weekly.Checked = true;
					WizardDriver.Field<CheckBox>(weekly.Tag, "checkBoxMon").Checked = true;
					return w.Next(typeof(WizPageCreateImageScripts));
				},
				w => w.Next(typeof(WizPageCreateJobFinish)),
				w => { w.Click("&Finish"); return true; });

			Assert.Empty(wizard.Boxes.Texts);
			ImageJob added = (ImageJob)agent.get_ImageJob(job.ID);
			PQSCHEDULERLib.Task task = (PQSCHEDULERLib.Task)added.Task;
			Assert.Equal(PQSCHEDULERLib.eINTERVAL.WEEKLY, task.RepeatInterval);
			// Monday is 1 in DayOfWeek, so the expected mask is 1 << 1 = 2.
			Assert.Equal(1 << (int)DayOfWeek.Monday, task.RepeatOn);
			Assert.Equal(DayOfWeek.Monday, task.NextRunTime.ToLocalTime().DayOfWeek);
		}

		[Fact]
		public void RestoreWizardRestoresAnImageToFreeSpace()
		{
			ProtectorAuto server1 = Agent("SERVER1");
			Volume files = VolumeOn(server1, "F:\\");
			// The image comes from SERVER1's F: volume and is restored on a different agent,
			// SERVER2.
			ImageJob job = ImageOf(server1, files, false);
			ProtectorAuto agent = Agent("SERVER2");
			RestoreJob restore = new RestoreJobClass();
			restore.Source = job.get_Location(files.ID);

			// Only unallocated destinations are selected; comparing the SelectedItem assignment
			// with null turns it into a bool so it can precede Next.
			WizardDriver wizard = WizardDriver.Run(new RestoreWizard(agent, restore), DialogResult.Yes,
				w => w.Next(typeof(WizPageRestoreLocation)),
				w => w.Next(typeof(WizPageRestoreDestination)),
				w => Select(w.Field<ListView>("m_listItems"), item => !((DestinationItem)item).Destination.Allocated) && w.Next(typeof(WizPageRestoreOptions)),
				w => (w.Field<ComboBox>("m_cbDriveLetter").SelectedItem = "G:") != null && w.Next(typeof(WizPageRestoreFinish)),
				w => w.Next(typeof(WizPageRestoreProgress)),
				w => HasEvent(agent, "Restore of " + restore.Source.DisplayFilename + " finished."));

			Assert.Empty(wizard.Boxes.Texts);
			Volume restored = VolumeOn(agent, "G:\\");
			Assert.Equal("Files (G:)", restored.DisplayName);
			// Used space, size minus free, must be equal, while the sizes themselves may differ.
			Assert.Equal(files.SizeMB - files.FreeSpaceMB, restored.SizeMB - restored.FreeSpaceMB);
		}

		[Fact]
		public void RestoreOverTheSystemVolumeFromALocalImageAsksForTheRecoveryEnvironment()
		{
			ProtectorAuto server1 = Agent("SERVER1");
			Volume files = VolumeOn(server1, "F:\\");
			ImageJob job = ImageOf(server1, files, false);
			ProtectorAuto agent = Agent("SERVER3");
			// The destination is the first segment of C:, the system volume.
			string system = ((Segment)((object[])VolumeOn(agent, "C:\\").Segments)[0]).ID;
			RestoreJob restore = new RestoreJobClass();
			restore.Source = job.get_Location(files.ID);

			// Setting Boxes.Answer inside a comparison keeps each step a single bool expression;
			// the next step then answers the open box with Yes through AnswerOpen.
			WizardDriver.Run(new RestoreWizard(agent, restore), DialogResult.Yes,
				w => w.Next(typeof(WizPageRestoreLocation)),
				w => w.Next(typeof(WizPageRestoreDestination)),
				w => Select(w.Field<ListView>("m_listItems"), item => ((DestinationItem)item).Destination.ID == system) && w.Next(typeof(WizPageRestoreOptions)),
				w => w.Next(typeof(WizPageRestoreFinish)),
				w => w.Next(typeof(WizPageRestoreProgress)) && (w.Boxes.Answer = DialogResult.None) == DialogResult.None,
				w => w.Boxes.AnswerOpen(DialogResult.Yes),
				// The question was answered; the message to insert the CD waits while this looks.
				w => (w.Boxes.Answer = DialogResult.OK) == DialogResult.OK && HasEvent(agent, "A restart into the recovery environment was requested to restore " + restore.Filename + "."));
		}

		[Fact]
		public void CopyVolumeWizardCopiesAVolumeAndRefusesItself()
		{
			ProtectorAuto agent = Agent("localhost");
			Volume data = VolumeOn(agent, "D:\\");
			string segment = ((Segment)((object[])data.Segments)[0]).ID;

			WizardDriver wizard = WizardDriver.Run(new CopyVolumeWizard(agent, new CopyJobClass()), DialogResult.Yes,
				w => w.Next(typeof(WizPageCopyVolumeSource)),
				w => Select(w.Field<ListView>("m_listItems"), item => ((Volume)item.GetType().GetProperty("Volume").GetValue(item)).ID == data.ID) && w.Next(typeof(WizPageCopyVolumeDestination)),
				w => Select(w.Field<ListView>("m_listItems"), item => ((DestinationItem)item).Destination.ID == segment) && w.Next(typeof(WizPageCopyVolumeDestination)),
				w => w.Boxes.Texts.Count == 1,
				w => Select(w.Field<ListView>("m_listItems"), item => !((DestinationItem)item).Destination.Allocated) && w.Next(typeof(WizPageCopyVolumeOptions)),
				w => (w.Field<ComboBox>("m_cbDriveLetter").SelectedItem = "H:") != null && w.Next(typeof(WizPageCopyVolumeFinish)),
				w => w.Next(typeof(WizPageCopyVolumeProgress)),
				w => HasEvent(agent, "Copy of Data (D:) finished."));

			// That single box is the refusal to copy the volume onto itself.
			Assert.Single(wizard.Boxes.Texts);
			Assert.Equal("Data (H:)", VolumeOn(agent, "H:\\").DisplayName);
		}

		[Fact]
		public void RollbackWizardRollsBackToTheChosenImage()
		{
			ProtectorAuto agent = Agent("SERVER1");
			Volume files = VolumeOn(agent, "F:\\");
			// The job is run twice, so the newest image is incremental and the one just before it
			// is the image to roll back to; with two images that is index 0.
			ImageJob job = ImageOf(agent, files, true);
			agent.DoImageJob(job);
			object[] images = (object[])((Volume)agent.get_Volume(files.ID)).Images;
			Image first = (Image)images[images.Length - 2];
			Assert.Equal(eIMAGE_TYPE.INCREMENTAL, ((Image)images[images.Length - 1]).Type);
			// The system volume copied over it: another label and file system to roll back from.
			CopyJob copy = new CopyJobClass();
			copy.SourceVolumeID = VolumeOn(agent, "C:\\").ID;
			copy.Destinations = new object[] { ((Segment)((object[])files.Segments)[0]).ID };
			// Copying C: over F:'s first segment changes its file system to NTFS, which gives the
			// rollback a visible change to undo.
			agent.DoCopyJob(copy);
			Assert.Equal("NTFS", VolumeOn(agent, "F:\\").FileSystem);
			RollbackJob rollback = new RollbackJobClass();

			WizardDriver wizard = WizardDriver.Run(new RollbackWizard(agent, rollback), DialogResult.Yes,
				w => w.Next(typeof(WizPageRollbackVolume)),
				w => Select(w.Field<ListView>("m_listItems"), item => ((VolumeItem)item).Volume.ID == files.ID) && w.Next(typeof(WizPageRollbackImage)),
				w => Select(w.Field<ListView>("m_listItems"), item => ((ImageItem)item).Image.ID == first.ID) && w.Next(typeof(WizPageRollbackFinish)),
				w => w.Next(typeof(WizPageRollbackProgress)),
				w => HasEvent(agent, "Rollback of Files (F:) finished."));

			Assert.Empty(wizard.Boxes.Texts);
			// The wizard writes the chosen image into the job object it was given.
			Assert.Equal(first.ID, rollback.ImageID);
			Volume rolledBack = VolumeOn(agent, "F:\\");
			Assert.Equal("Files (F:)", rolledBack.DisplayName);
			Assert.Equal("FAT32", rolledBack.FileSystem);
		}
	

		[Fact]
		public void EditJobWizardSavesAMonthlySchedule()
		{
			ProtectorAuto agent = Agent("SERVER2");
			Volume system = VolumeOn(agent, "C:\\");
			ImageJob job = new ImageJobClass();
			job.DisplayName = "Monthly job";
			job.Volumes = new object[] { system.ID };
			agent.AddImageJob(job);

			// The job is fetched again from the agent, and the first step just waits until the
			// volume list has items.
			WizardDriver wizard = WizardDriver.Run(new EditJobWizard(agent, (ImageJob)agent.get_ImageJob(job.ID)), DialogResult.Yes,
				w => w.Field<ListView>("m_listItems").Items.Count > 0,
				w => w.Next(typeof(WizPageCreateImageLocation)),
				w => SaveTo(w, TempFolder()) && w.Next(typeof(WizPageCreateImageOptions)),
				w => w.Next(typeof(WizPageCreateImageSchedule)),
				w =>
				{
					RadioButton monthly = w.Field<RadioButton>("radioButtonMonthly");
					monthly.Checked = true;
					// The day list lives on the object held in the monthly radio button's Tag.
					CheckedListBox days = WizardDriver.Field<CheckedListBox>(monthly.Tag, "checkedListBoxDaysOfTheMonth");
					days.SetItemChecked(15, true);
					days.SetItemChecked(0, true);
					return w.Next(typeof(WizPageCreateImageScripts));
				},
				w => w.Next(typeof(WizPageCreateJobFinish)),
				w => { w.Click("&Finish"); return true; });

			Assert.Empty(wizard.Boxes.Texts);
			PQSCHEDULERLib.Task task = (PQSCHEDULERLib.Task)((ImageJob)agent.get_ImageJob(job.ID)).Task;
			Assert.Equal(PQSCHEDULERLib.eINTERVAL.MONTHLY, task.RepeatInterval);
			// The assertion fixes which bits the page writes for checked items 15 and 0.
			Assert.Equal((1 << 14) | (1 << 31), task.RepeatOn);
		}

		[Fact]
		public void OnceScheduleStoredInThePastIsSavedInTheFuture()
		{
			PQSCHEDULERLib.Task past = new PQSCHEDULERLib.TaskClass();
			past.StartDateTime = DateTime.UtcNow.AddDays(-3);
			past.RepeatInterval = PQSCHEDULERLib.eINTERVAL.eNone;
			// The schedule page is used directly, with no wizard: a one-time task that starts
			// three days ago must come back with a start time in the future.
			using (SchedulePageFullOnce page = new SchedulePageFullOnce())
			{
				page.InitializePage(past, null);
				PQSCHEDULERLib.Task saved, incremental;
				page.RetrieveData(out saved, out incremental);
				Assert.True(saved.StartDateTime > DateTime.UtcNow);
			}
		}
	}
}
