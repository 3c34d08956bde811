// Stand-in for the backup agent itself: the in-memory state of one computer's agent (its disks,
// volumes, image jobs, images, settings and event records) and the jobs it runs. Image files
// are written to folder locations on this machine; scripts run with /bin/sh.
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using PQV2IOBJLib;

namespace PQV2IAUTOLib
{
	internal class AgentComputer
	{
		internal const int StatusChannel = 0, JobCompletedChannel = 1, VolumeChannel = 2, JobChannel = 3;
		private const int FORGETTABLE = 0x40000000;
		private const int StepMilliseconds = 40;
		private const string LOCALHOST = "localhost";
		private static readonly Hashtable s_computers = new Hashtable(StringComparer.OrdinalIgnoreCase);

		private readonly string m_name;
		private readonly ArrayList m_volumes = new ArrayList();
		private readonly ArrayList m_destinations = new ArrayList();
		private readonly ArrayList m_jobs = new ArrayList();
		private readonly ArrayList m_events = new ArrayList();
		private readonly Hashtable m_notification = new Hashtable();
		private readonly int[] m_changes = new int[4];
		private AgentStatusClass m_status = AgentStatusClass.Ready;
		private IImageLocation m_defaultLocation;
		private bool m_busy, m_cancel, m_resume;

		private AgentComputer(string name)
		{
			m_name = name;
			FolderLocationClass folder = new FolderLocationClass();
			string images = Path.Combine(Path.Combine(Path.GetTempPath(), "agent-images"), name);
			Directory.CreateDirectory(images);
			folder.Parse(images + "/");
			m_defaultLocation = folder;
		}

		public override string ToString()
		{
			return m_name;
		}

		#region Computers and their disks

		/// <summary>
		/// The agent of a computer named in computers.txt, or of this machine; any other fails.
		/// The file is read again for a computer not yet known, so that one added to it answers.
		/// </summary>
		internal static AgentComputer Find(string host)
		{
			lock (s_computers)
			{
				string key = (host == null || string.Compare(host, Environment.MachineName, true) == 0) ? LOCALHOST : host;
				if (s_computers[key] == null)
					Load();
				AgentComputer computer = (AgentComputer)s_computers[key];
				if (computer == null)
					throw new COMException(string.Format("The agent on {0} cannot be reached.", host), unchecked((int)0x800706BA));
				return computer;
			}
		}

		/// <summary>Adds the computers of computers.txt not yet known; a known one keeps its state.</summary>
		private static void Load()
		{
			string file = Path.Combine(Path.GetDirectoryName(typeof(AgentComputer).Assembly.Location), "computers.txt");
			Hashtable known = new Hashtable(s_computers, StringComparer.OrdinalIgnoreCase);
			int[] partitions = new int[64];
			foreach (string line in File.ReadAllLines(file))
			{
				string[] f = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				if (f.Length < 7 || f[0].StartsWith("#"))
					continue;
				int disk = int.Parse(f[1]);
				++partitions[disk];
				if (known.ContainsKey(f[0]))
					continue;
				AgentComputer computer = (AgentComputer)s_computers[f[0]];
				if (computer == null)
					s_computers[f[0]] = computer = new AgentComputer(f[0]);
				DestinationClass destination = new DestinationClass();
				destination.Disk = disk;
				destination.ID = string.Format("disk{0}-part{1}", disk, partitions[disk]);
				destination.SizeMB = int.Parse(f[5]);
				if (f[4] != "free")
				{
					VolumeClass volume = NewVolume(destination, f[2] == "-" ? "" : f[2] + ":\\", f[3] == "-" ? "" : f[3], f[4]);
					volume.UsedMB = int.Parse(f[6]);
					computer.m_volumes.Add(volume);
				}
				computer.m_destinations.Add(destination);
			}
		}

		private static VolumeClass NewVolume(DestinationClass destination, string mountPoint, string label, string fileSystem)
		{
			VolumeClass volume = new VolumeClass();
			volume.ID = "volume-" + destination.ID;
			volume.MountPoint = mountPoint;
			volume.Label = label;
			volume.FileSystem = fileSystem;
			volume.FileSystemId = VolumeClass.FileSystemIdOf(fileSystem);
			volume.Size = volume.FreeSpace = (ulong)destination.SizeMB * 1024 * 1024;
			SegmentClass segment = new SegmentClass();
			segment.ID = destination.ID;
			segment.DiskNumber = destination.Disk - 1;
			volume.m_segment = segment;
			destination.m_volume = volume;
			return volume;
		}

		internal object[] GetVolumes()
		{
			lock (this)
			{
				object[] volumes = new object[m_volumes.Count];
				for (int i = 0; i < volumes.Length; i++)
					volumes[i] = ((VolumeClass)m_volumes[i]).Snapshot();
				return volumes;
			}
		}

		private VolumeClass FindVolume(string volumeId)
		{
			foreach (VolumeClass volume in m_volumes)
			{
				if (volume.ID == volumeId)
					return volume;
			}
			throw new COMException("The volume " + volumeId + " was not found.", unchecked((int)0x80070002));
		}

		internal Volume GetVolume(string volumeId)
		{
			lock (this)
				return FindVolume(volumeId).Snapshot();
		}

		internal void ForgetVolume(string volumeId)
		{
			lock (this)
			{
				VolumeClass volume = FindVolume(volumeId);
				if ((volume.State & FORGETTABLE) == 0)
					throw new COMException(volume.DisplayName + " is present and cannot be forgotten.", unchecked((int)0x80070057));
				m_volumes.Remove(volume);
				Changed(VolumeChannel);
			}
		}

		/// <summary>Looks at the disks again: a volume whose partition is gone becomes one to forget.</summary>
		internal void Rescan()
		{
			SetStatus(new AgentStatusClass("Scanning disks", -1, "Scanning disks", "", "", "", "", false, 0));
			Thread.Sleep(StepMilliseconds * 5);
			lock (this)
			{
				foreach (VolumeClass volume in m_volumes)
				{
					bool present = false;
					foreach (DestinationClass destination in m_destinations)
						present |= destination.m_volume == volume;
					volume.State = present ? 0 : FORGETTABLE;
					volume.Valid = present;
				}
				Changed(VolumeChannel);
			}
			SetStatus(AgentStatusClass.Ready);
		}

		internal object[] GetDestinations()
		{
			lock (this)
				return m_destinations.ToArray();
		}

		internal Destination GetDestination(string destinationId)
		{
			lock (this)
			{
				foreach (DestinationClass destination in m_destinations)
				{
					if (destination.ID == destinationId)
						return destination;
				}
			}
			throw new COMException("The destination " + destinationId + " was not found.", unchecked((int)0x80070002));
		}

		internal object[] AvailableDriveLetters()
		{
			ArrayList letters = new ArrayList();
			lock (this)
			{
				for (char letter = 'C'; letter <= 'Z'; letter++)
				{
					bool used = false;
					foreach (VolumeClass volume in m_volumes)
						used |= volume.MountPoint.StartsWith(letter + ":");
					if (!used)
						letters.Add(letter + ":");
				}
			}
			return letters.ToArray();
		}

		#endregion

		#region Changes, status and event records

		/// <summary>
		/// Blocks until the channel has changed since the connection last handed out a change.
		/// A change wakes every caller waiting for it, whichever connection or thread it waits on.
		/// </summary>
		internal void WaitForChange(int channel, ref int seen)
		{
			lock (this)
			{
				int from = seen;
				while (m_changes[channel] == from)
					Monitor.Wait(this);
				seen = m_changes[channel];
			}
		}

		private void Changed(int channel)
		{
			lock (this)
			{
				m_changes[channel]++;
				Monitor.PulseAll(this);
			}
		}

		internal AgentStatus Status
		{
			get { lock (this) return m_status; }
		}

		private void SetStatus(AgentStatusClass status)
		{
			lock (this)
			{
				m_status = status;
				Changed(StatusChannel);
			}
		}

		internal void Record(string type, string source, string description)
		{
			lock (this)
				m_events.Add(new AgentEventClass(type, source, description));
		}

		internal object[] Events
		{
			get { lock (this) return m_events.ToArray(); }
		}

		#endregion

		#region Running operations

		private void Begin(string source, string what)
		{
			lock (this)
			{
				if (m_busy)
					throw new COMException("The agent is busy with another operation.", unchecked((int)0x800700AA));
				m_busy = true;
				m_cancel = m_resume = false;
			}
			Record("Information", source, what + " started.");
		}

		private void End(string source, string what, Exception failure)
		{
			if (failure == null)
				Record("Information", source, what + " finished.");
			else
				Record("Error", source, what + " failed: " + failure.Message);
			lock (this)
			{
				m_busy = false;
				m_status = AgentStatusClass.Ready;
				Changed(StatusChannel);
				Changed(JobCompletedChannel);
				Changed(VolumeChannel);
			}
		}

		/// <summary>Reports progress of the operation for the job; throws once it has been cancelled.</summary>
		private void Step(string jobId, string operation, string subOperation, string operands, int progress)
		{
			lock (this)
			{
				if (m_cancel)
					throw new COMException("The operation was cancelled by the user.", unchecked((int)0x800704C7));
			}
			SetStatus(new AgentStatusClass(string.Format("{0}: {1}", operation, subOperation), progress,
				operation, subOperation, progress.ToString(), operands, jobId, true, 0));
			Thread.Sleep(StepMilliseconds);
		}

		/// <summary>Runs the steps 0% to 100% of one part of an operation.</summary>
		private void Steps(string jobId, string operation, string subOperation, string operands, int part, int parts)
		{
			for (int percent = 0; percent <= 100; percent += 10)
				Step(jobId, operation, subOperation, operands, (part * 100 + percent) / parts);
		}

		/// <summary>Waits with the prompt until the user resumes or cancels the operation.</summary>
		private void WaitForUser(string jobId, string operation, string prompt)
		{
			SetStatus(new AgentStatusClass(operation + ": waiting", 0, operation, prompt, "0", "", jobId, true, eOPERATION_STATUS.OPERATION_WAITING));
			lock (this)
			{
				while (!m_resume && !m_cancel)
					Monitor.Wait(this);
				m_resume = false;
			}
		}

		internal void Resume()
		{
			lock (this)
			{
				m_resume = true;
				Monitor.PulseAll(this);
			}
		}

		internal void Cancel()
		{
			lock (this)
			{
				if (m_busy)
					m_cancel = true;
				Monitor.PulseAll(this);
			}
		}

		private void RunCommandFile(ImageJobClass job, string phase)
		{
			CommandFile command = job.get_CommandFile(phase);
			if (command == null)
				return;
			ProcessStartInfo info = new ProcessStartInfo("/bin/sh", "\"" + Path.Combine(CommandFilesFolder, command.Filename) + "\"");
			info.WorkingDirectory = CommandFilesFolder;
			info.UseShellExecute = false;
			using (Process process = Process.Start(info))
			{
				if (!process.WaitForExit(command.Timeout * 1000))
				{
					process.Kill();
					throw new COMException(string.Format("The command file {0} did not finish within {1} seconds.", command.Filename, command.Timeout), unchecked((int)0x800705B4));
				}
				if (process.ExitCode != 0)
					throw new COMException(string.Format("The command file {0} failed with exit code {1}.", command.Filename, process.ExitCode), unchecked((int)0x80004005));
			}
		}

		/// <summary>
		/// Images each volume of the job to its location: a file in a folder on this machine, a
		/// network folder or a storage server (recorded only), or optical media after the user has
		/// put in a disc. Each image joins its volume's history.
		/// </summary>
		internal void RunImageJob(ImageJobClass job)
		{
			const string operation = "Creating image";
			Begin("Image job", "Image job " + job.DisplayName);
			Exception failure = null;
			try
			{
				object[] ids = job.Volumes;
				RunCommandFile(job, "PREIMAGE");
				for (int i = 0; i < ids.Length; i++)
				{
					VolumeClass volume;
					lock (this)
						volume = FindVolume((string)ids[i]);
					IImageLocation location = job.get_Location(volume.ID);
					if (location == null)
						throw new COMException("No location is set for " + volume.DisplayName + ".", unchecked((int)0x80070003));
					if (location is OpticalLocation)
						WaitForUser(job.ID, operation, string.Format("Insert a blank disc for the image of {0}, then click OK.", volume.DisplayName));
					RunCommandFile(job, "POSTSNAP");
					Steps(job.ID, operation, volume.DisplayName, location.DisplayFilename, i, ids.Length);

					ImageClass image = new ImageClass();
					image.ID = JobIds.Next("image");
					image.Timestamp = DateTime.UtcNow;
					image.Description = job.Description;
					image.Location = (IImageLocation)location.Copy();
					image.Compression = job.Compression;
					image.Reason = job.Reason;
					image.Label = volume.Label;
					image.FileSystem = volume.FileSystem;
					image.UsedMB = volume.UsedMB;
					image.Password = job.EncryptedPassword;
					lock (this)
					{
						bool incremental = job.IncrementalSupport && volume.TrackingJob == job.ID && volume.LastImage != null && !job.ForceNextBase;
						image.Type = !job.IncrementalSupport ? eIMAGE_TYPE.FULL : incremental ? eIMAGE_TYPE.INCREMENTAL : eIMAGE_TYPE.eIMAGE_BASE;
					}
					if (location is FolderLocation && !(location is NetworkLocation))
						WriteImageFile(image, volume);
					lock (this)
					{
						volume.m_images.Add(image);
						while (job.Quota > 0 && volume.m_images.Count > job.Quota)
							volume.m_images.RemoveAt(0);
					}
				}
				RunCommandFile(job, "POSTIMAGE");
				lock (this)
				{
					foreach (ImageJobClass stored in m_jobs)
					{
						if (stored.ID == job.ID)
							stored.ForceNextBase = false;
					}
				}
			}
			catch (Exception e)
			{
				failure = e;
				throw;
			}
			finally
			{
				End("Image job", "Image job " + job.DisplayName, failure);
			}
		}

		/// <summary>An image file: what was imaged, as name=value lines a restore reads back.</summary>
		private static void WriteImageFile(ImageClass image, VolumeClass volume)
		{
			string path = image.DisplayFilename;
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, string.Format("image={0}\nvolume={1}\nlabel={2}\nfilesystem={3}\nusedmb={4}\ntime={5:o}\npassword={6}\n",
				image.ID, volume.DisplayName, image.Label, image.FileSystem, image.UsedMB, image.Timestamp, image.Password));
		}

		/// <summary>The image at a location: one this agent took, or else an image file on this machine.</summary>
		private ImageClass FindImage(IImageLocation location)
		{
			if (location == null)
				throw new COMException("No image is chosen.", unchecked((int)0x80070002));
			lock (s_computers)
			{
				foreach (AgentComputer computer in s_computers.Values)
				{
					lock (computer)
					{
						foreach (VolumeClass volume in computer.m_volumes)
						{
							foreach (ImageClass image in volume.m_images)
							{
								if (image.DisplayFilename == location.DisplayFilename)
									return image;
							}
						}
					}
				}
			}
			if (!(location is FolderLocation) || !File.Exists(location.DisplayFilename))
				throw new COMException("The image file " + location.DisplayFilename + " was not found.", unchecked((int)0x80070002));
			Hashtable values = new Hashtable();
			foreach (string line in File.ReadAllLines(location.DisplayFilename))
			{
				int eq = line.IndexOf('=');
				if (eq > 0)
					values[line.Substring(0, eq)] = line.Substring(eq + 1);
			}
			if (values["image"] == null)
				throw new COMException(location.DisplayFilename + " is not an image file.", unchecked((int)0x8007000D));
			ImageClass found = new ImageClass();
			found.ID = (string)values["image"];
			found.Location = location;
			found.Label = (string)values["label"];
			found.FileSystem = (string)values["filesystem"];
			found.UsedMB = int.Parse((string)values["usedmb"]);
			found.Password = (string)values["password"];
			return found;
		}

		private ArrayList FindDestinations(object[] ids)
		{
			if (ids == null || ids.Length == 0)
				throw new COMException("No destination is chosen.", unchecked((int)0x80070057));
			ArrayList destinations = new ArrayList();
			foreach (string id in ids)
				destinations.Add(GetDestination(id));
			foreach (DestinationClass destination in destinations)
			{
				if (destination.Disk != ((DestinationClass)destinations[0]).Disk)
					throw new COMException("The destinations must be on one disk.", unchecked((int)0x80070057));
			}
			return destinations;
		}

		private static int SizeOf(ArrayList destinations)
		{
			int size = 0;
			foreach (DestinationClass destination in destinations)
				size += destination.SizeMB;
			return size;
		}

		internal void ValidateRestoreDestination(RestoreJob job, object[] destinationIds)
		{
			ArrayList destinations = FindDestinations(destinationIds);
			ImageClass image = FindImage(job.Source);
			if (SizeOf(destinations) < image.UsedMB)
				throw new COMException(string.Format("The destination is too small: the image needs {0} MB.", image.UsedMB), unchecked((int)0x80070070));
		}

		internal void ValidateCopyDestination(string sourceVolumeId, object[] destinationIds)
		{
			ArrayList destinations = FindDestinations(destinationIds);
			VolumeClass source;
			lock (this)
				source = FindVolume(sourceVolumeId);
			foreach (DestinationClass destination in destinations)
			{
				if (destination.m_volume == source)
					throw new COMException("A volume cannot be copied onto itself.", unchecked((int)0x80070057));
			}
			if (SizeOf(destinations) < source.UsedMB)
				throw new COMException(string.Format("The destination is too small: the volume holds {0} MB.", source.UsedMB), unchecked((int)0x80070070));
		}

		/// <summary>Puts the volume's content on the first destination: a new volume on free space.</summary>
		private void WriteVolume(ArrayList destinations, string mountPoint, string label, string fileSystem, int usedMB)
		{
			DestinationClass destination = (DestinationClass)destinations[0];
			lock (this)
			{
				VolumeClass volume = destination.m_volume;
				if (volume == null)
				{
					volume = NewVolume(destination, mountPoint.Length > 0 ? mountPoint.TrimEnd('\\') + "\\" : "", label, fileSystem);
					m_volumes.Add(volume);
				}
				volume.Label = label;
				volume.FileSystem = fileSystem;
				volume.FileSystemId = VolumeClass.FileSystemIdOf(fileSystem);
				volume.UsedMB = Math.Min(usedMB, volume.SizeMB);
			}
		}

		private static void RefuseSystem(ArrayList destinations)
		{
			foreach (DestinationClass destination in destinations)
			{
				if (destination.m_volume != null && string.Compare(destination.m_volume.Label, "System", true) == 0)
					throw new COMException("The volume the computer runs from can only be written from the recovery environment.", unchecked((int)0x800710F1));
			}
		}

		internal void RunRestore(RestoreJob job)
		{
			const string operation = "Restoring image";
			ImageClass image = FindImage(job.Source);
			if (image.Password != null && image.Password.Length > 0 && image.Password != job.EncryptedPassword)
				throw new COMException("The image password is wrong.", unchecked((int)0x80071772));
			ArrayList destinations = FindDestinations(job.Destinations);
			RefuseSystem(destinations);
			Begin("Restore", "Restore of " + job.Source.DisplayFilename);
			Exception failure = null;
			try
			{
				Steps(job.ID, operation, ((Destination)destinations[0]).DisplayName, job.Source.DisplayFilename, 0, 1);
				WriteVolume(destinations, job.NewMountPoint, image.Label, image.FileSystem, image.UsedMB);
			}
			catch (Exception e)
			{
				failure = e;
				throw;
			}
			finally
			{
				End("Restore", "Restore of " + job.Source.DisplayFilename, failure);
			}
		}

		internal void RunCopy(CopyJob job)
		{
			const string operation = "Copying volume";
			VolumeClass source;
			lock (this)
				source = FindVolume(job.SourceVolumeID);
			ArrayList destinations = FindDestinations((object[])job.Destinations);
			RefuseSystem(destinations);
			Begin("Copy", "Copy of " + source.DisplayName);
			Exception failure = null;
			try
			{
				Steps(job.ID, operation, source.DisplayName, ((Destination)destinations[0]).DisplayName, 0, 1);
				WriteVolume(destinations, job.DestinationMountPoint, source.Label, source.FileSystem, source.UsedMB);
			}
			catch (Exception e)
			{
				failure = e;
				throw;
			}
			finally
			{
				End("Copy", "Copy of " + source.DisplayName, failure);
			}
		}

		/// <summary>Returns the volume to the state it had when the image was taken.</summary>
		internal void RunRollback(RollbackJob job)
		{
			const string operation = "Rolling back";
			VolumeClass volume;
			ImageClass image;
			lock (this)
			{
				volume = FindVolume(job.VolumeID);
				image = (ImageClass)volume.get_Image(job.ImageID);
			}
			Begin("Rollback", "Rollback of " + volume.DisplayName);
			Exception failure = null;
			try
			{
				Steps(job.ID, operation, volume.DisplayName, image.Timestamp.ToLocalTime().ToString(), 0, 1);
				lock (this)
				{
					volume.Label = image.Label;
					volume.FileSystem = image.FileSystem;
					volume.FileSystemId = VolumeClass.FileSystemIdOf(image.FileSystem);
					volume.UsedMB = image.UsedMB;
				}
			}
			catch (Exception e)
			{
				failure = e;
				throw;
			}
			finally
			{
				End("Rollback", "Rollback of " + volume.DisplayName, failure);
			}
		}

		internal void CleanImageHistory()
		{
			lock (this)
			{
				foreach (VolumeClass volume in m_volumes)
					volume.m_images.Clear();
				Changed(VolumeChannel);
			}
			Record("Information", "History", "The image history was cleared.");
		}

		#endregion

		#region Image jobs

		internal object[] GetJobs()
		{
			lock (this)
			{
				object[] jobs = new object[m_jobs.Count];
				for (int i = 0; i < jobs.Length; i++)
					jobs[i] = ((ImageJobClass)m_jobs[i]).Clone();
				return jobs;
			}
		}

		private int IndexOfJob(string jobId)
		{
			for (int i = 0; i < m_jobs.Count; i++)
			{
				if (((ImageJobClass)m_jobs[i]).ID == jobId)
					return i;
			}
			return -1;
		}

		private ImageJobClass FindJob(string jobId)
		{
			int index = IndexOfJob(jobId);
			if (index < 0)
				throw new COMException("The image job " + jobId + " was not found.", unchecked((int)0x80070002));
			return (ImageJobClass)m_jobs[index];
		}

		internal ImageJob GetJob(string jobId)
		{
			lock (this)
				return FindJob(jobId).Clone();
		}

		/// <summary>Adds the job, or saves it over the job with its ID; an incremental job tracks its volumes.</summary>
		internal void AddJob(ImageJobClass job)
		{
			lock (this)
			{
				int index = IndexOfJob(job.ID);
				if (index < 0)
					m_jobs.Add(job.Clone());
				else
					m_jobs[index] = job.Clone();
				foreach (VolumeClass volume in m_volumes)
				{
					bool tracked = job.IncrementalSupport && Array.IndexOf(job.Volumes, volume.ID) >= 0;
					if (tracked)
						volume.TrackingJob = job.ID;
					else if (volume.TrackingJob == job.ID)
						volume.TrackingJob = null;
				}
				Changed(JobChannel);
				Changed(VolumeChannel);
			}
		}

		internal void RemoveJob(string jobId)
		{
			lock (this)
			{
				m_jobs.Remove(FindJob(jobId));
				foreach (VolumeClass volume in m_volumes)
				{
					if (volume.TrackingJob == jobId)
						volume.TrackingJob = null;
				}
				Changed(JobChannel);
				Changed(VolumeChannel);
			}
		}

		internal void EnableJob(string jobId, bool enabled)
		{
			lock (this)
			{
				FindJob(jobId).Enabled = enabled;
				Changed(JobChannel);
			}
		}

		#endregion

		#region Locations, command files and notification settings

		internal IImageLocation DefaultLocation
		{
			get { lock (this) return (IImageLocation)m_defaultLocation.Copy(); }
			set { lock (this) m_defaultLocation = (IImageLocation)value.Copy(); }
		}

		/// <summary>The kinds of location the agent can save to; the folder one starts at the default folder.</summary>
		internal object[] ImageLocations()
		{
			FolderLocationClass folder = new FolderLocationClass();
			IFolderLocation current = DefaultLocation as IFolderLocation;
			if (current != null && !(current is NetworkLocation))
				folder.Parse(current.Path + "/");
			return new object[] { folder, new NetworkLocationClass(), new OpticalLocationClass(), new TsmLocationClass() };
		}

		/// <summary>
		/// A folder to save to must exist, not yet hold the file and have the room; a network
		/// folder needs a user name; an image to restore must be there and open with its password.
		/// </summary>
		internal void ValidateLocation(IImageLocation location, LocationConstraints constraints)
		{
			if (location is NetworkLocation && ((NetworkLocation)location).NetworkUser.Length == 0)
				throw new COMException("Logon failure: enter a user name and password for the network folder.", unchecked((int)0x8007052E));
			if (location is TsmLocation && ((TsmLocation)location).Server.Length == 0)
				throw new COMException("Enter the storage server's name.", unchecked((int)0x80070057));
			if (constraints.Context == eLOCATION_CONTEXT.eLocationContextRestoreBase)
			{
				ImageClass image = FindImage(location);
				if (image.Password != null && image.Password.Length > 0 && image.Password != constraints.EncryptedPassword)
					throw new COMException("The image is protected by a password.", unchecked((int)0x80071772));
				return;
			}
			if (!(location is FolderLocation) || location is NetworkLocation)
				return;
			string folder = ((IFolderLocation)location).Path;
			if (!Directory.Exists(folder))
				throw new COMException("The folder " + folder + " does not exist.", unchecked((int)0x80070003));
			if (File.Exists(location.DisplayFilename))
				throw new COMException("The file " + location.DisplayFilename + " exists.", unchecked((int)0x80070050));
			long freeMB = new DriveInfo(Path.GetFullPath(folder)).AvailableFreeSpace / (1024 * 1024);
			if (constraints.RequiredSizeMB > freeMB)
				throw new COMException("There is not enough space in " + folder + ".", unchecked((int)0x80070070));
		}

		internal string CommandFilesFolder
		{
			get
			{
				string folder = Path.Combine(Path.Combine(Path.GetTempPath(), "agent-commands"), m_name);
				Directory.CreateDirectory(folder);
				return folder;
			}
		}

		internal object CommandFiles()
		{
			string[] files = Directory.GetFiles(CommandFilesFolder);
			object[] names = new object[files.Length];
			for (int i = 0; i < files.Length; i++)
				names[i] = Path.GetFileName(files[i]);
			return names;
		}

		private const int DISPID_ENABLED = 258, DISPID_ADDRESS = 512, DISPID_SERVER = 513;

		/// <summary>A handler's property: text, or for the enabled flag an int (0 = off).</summary>
		internal object GetNotificationProperty(string handlerClsid, int dispId)
		{
			lock (this)
			{
				object value = m_notification[handlerClsid + ":" + dispId];
				if (dispId == DISPID_ENABLED)
					return value == null ? 0 : unchecked((int)Convert.ToUInt32(value));
				return value == null ? "" : value;
			}
		}

		internal void SetNotificationProperty(string handlerClsid, int dispId, object value)
		{
			lock (this)
				m_notification[handlerClsid + ":" + dispId] = value;
		}

		/// <summary>Sends a test notification to every enabled handler; one without an address or server fails.</summary>
		internal void Notify(string subject, string source)
		{
			lock (this)
			{
				foreach (DictionaryEntry entry in m_notification)
				{
					string key = (string)entry.Key;
					if (!key.EndsWith(":" + DISPID_ENABLED) || Convert.ToUInt32(entry.Value) == 0)
						continue;
					string handler = key.Substring(0, key.LastIndexOf(':'));
					string address = (string)GetNotificationProperty(handler, DISPID_ADDRESS);
					string server = (string)GetNotificationProperty(handler, DISPID_SERVER);
					if (address.Length == 0 || server.Length == 0)
						throw new COMException("The notification has no address or server to send to.", unchecked((int)0x80070057));
					Record("Information", source, string.Format("Test notification \"{0}\" sent to {1} through {2}.", subject, address, server));
				}
			}
		}

		#endregion
	}
}
