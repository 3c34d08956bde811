// Stand-in for the backup agent's automation library (PQV2IAUTOLib): connects to the in-process
// stand-in agent of a computer named in computers.txt (or this machine) and drives it.
using System;
using System.Runtime.InteropServices;
using PQV2IOBJLib;

namespace PQV2IAUTOLib
{
	public interface IProtectorAuto
	{
		void Connect(string host);
		string ConnectedComputer { get; }
		object Status { get; }
		object About { get; }
		object Abilities { get; }
		object get_License(string serialNumber);
		void ActivateProduct(string serialNumber, string activationCode);
		void Resume();
		void Cancel();
		object Volumes { get; }
		object get_Volume(string volumeId);
		void ForgetVolume(string volumeId);
		void Rescan();
		object ImageJobs { get; }
		object get_ImageJob(string jobId);
		void AddImageJob(ImageJob job);
		void RemoveImageJob(string jobId);
		void EnableImageJob(string jobId);
		void DisableImageJob(string jobId);
		void CleanImageHistory();
		object DefaultImageLocation { get; set; }
		object[] ImageLocations { get; }
		void ValidateLocation(IImageLocation location, LocationConstraints constraints);
		object Destinations { get; }
		Destination get_Destination(string destinationId);
		object[] AvailableDriveLetters { get; }
		void ValidateCopyDestination(string sourceVolumeId, object[] destinationIds);
		void ValidateRestoreDestination(RestoreJob job, object[] destinationIds);
		string CommandFilesFolder { get; }
		object CommandFiles { get; }
		object GetNotificationProperty(string handlerClsid, int dispId);
		void SetNotificationProperty(string handlerClsid, int dispId, object value);
		void Notify(ePQ_NOTIFY_TYPE type, PQ_NOTIFY_PRIORITY priority, int code, string subject, string source);
		void RebootToRestore(string networkUser, string encryptedPassword, string imageFilename, bool flag);
		void DisableGoBack();
		object Events { get; }
		object WaitForStatusChange();
		object WaitForJobCompletedChange();
		void WaitForVolumeChange();
		void WaitForJobChange();
		void DoImageJob(ImageJob job);
		void RestoreImage(RestoreJob job);
		void DoCopyJob(CopyJob job);
		void Rollback(RollbackJob job);
	}

	[ComImport, Guid("5B3B2F10-6E1C-4C57-9A11-0C5B6A1D3E40"), CoClass(typeof(ProtectorAutoClass))]
	public interface ProtectorAuto : IProtectorAuto
	{
	}

	/// <summary>
	/// One connection to a computer's agent. Every connection to the same computer shares its
	/// state; each one keeps its own place in the change notifications it waits for.
	/// </summary>
	public class ProtectorAutoClass : ProtectorAuto
	{
		private AgentComputer m_computer;
		private string m_connectedName;
		private int[] m_seen = { -1, -1, -1, -1 };

		private AgentComputer Computer
		{
			get
			{
				if (m_computer == null)
					throw new COMException("Not connected to an agent.", unchecked((int)0x800706BA));
				return m_computer;
			}
		}

		public void Connect(string host)
		{
			m_computer = AgentComputer.Find(host);
			m_connectedName = host;
		}

		public string ConnectedComputer { get { Computer.ToString(); return m_connectedName; } }
		public object Status { get { return Computer.Status; } }
		public object About { get { Computer.ToString(); return new AgentInfoClass(); } }
		public object Abilities { get { Computer.ToString(); return new AgentAbilitiesClass(); } }
		public object get_License(string serialNumber) { Computer.ToString(); return new AgentLicenseClass(); }

		/// <summary>No licence server can be reached, so activation always fails.</summary>
		public void ActivateProduct(string serialNumber, string activationCode)
		{
			Computer.ToString();
			throw new COMException("The product could not be activated: no licence server can be reached.", unchecked((int)0x80072EE7));
		}

		public void Resume() { Computer.Resume(); }
		public void Cancel() { Computer.Cancel(); }
		public object Volumes { get { return Computer.GetVolumes(); } }
		public object get_Volume(string volumeId) { return Computer.GetVolume(volumeId); }
		public void ForgetVolume(string volumeId) { Computer.ForgetVolume(volumeId); }
		public void Rescan() { Computer.Rescan(); }
		public object ImageJobs { get { return Computer.GetJobs(); } }
		public object get_ImageJob(string jobId) { return Computer.GetJob(jobId); }
		public void AddImageJob(ImageJob job) { Computer.AddJob((ImageJobClass)job); }
		public void RemoveImageJob(string jobId) { Computer.RemoveJob(jobId); }
		public void EnableImageJob(string jobId) { Computer.EnableJob(jobId, true); }
		public void DisableImageJob(string jobId) { Computer.EnableJob(jobId, false); }
		public void CleanImageHistory() { Computer.CleanImageHistory(); }

		public object DefaultImageLocation
		{
			get { return Computer.DefaultLocation; }
			set { Computer.DefaultLocation = (IImageLocation)value; }
		}

		public object[] ImageLocations { get { return Computer.ImageLocations(); } }
		public void ValidateLocation(IImageLocation location, LocationConstraints constraints) { Computer.ValidateLocation(location, constraints); }
		public object Destinations { get { return Computer.GetDestinations(); } }
		public Destination get_Destination(string destinationId) { return Computer.GetDestination(destinationId); }
		public object[] AvailableDriveLetters { get { return Computer.AvailableDriveLetters(); } }
		public void ValidateCopyDestination(string sourceVolumeId, object[] destinationIds) { Computer.ValidateCopyDestination(sourceVolumeId, destinationIds); }
		public void ValidateRestoreDestination(RestoreJob job, object[] destinationIds) { Computer.ValidateRestoreDestination(job, destinationIds); }
		public string CommandFilesFolder { get { return Computer.CommandFilesFolder; } }
		public object CommandFiles { get { return Computer.CommandFiles(); } }
		public object GetNotificationProperty(string handlerClsid, int dispId) { return Computer.GetNotificationProperty(handlerClsid, dispId); }
		public void SetNotificationProperty(string handlerClsid, int dispId, object value) { Computer.SetNotificationProperty(handlerClsid, dispId, value); }
		public void Notify(ePQ_NOTIFY_TYPE type, PQ_NOTIFY_PRIORITY priority, int code, string subject, string source) { Computer.Notify(subject, source); }

		public void RebootToRestore(string networkUser, string encryptedPassword, string imageFilename, bool flag)
		{
			Computer.Record("Information", "Restore", "A restart into the recovery environment was requested to restore " + imageFilename + ".");
		}

		public void DisableGoBack()
		{
			Computer.Record("Information", "Restore", "Going back to the previous system state was turned off.");
		}

		public object Events { get { return Computer.Events; } }
		public object WaitForStatusChange() { Computer.WaitForChange(AgentComputer.StatusChannel, ref m_seen[0]); return Computer.Status; }
		public object WaitForJobCompletedChange() { Computer.WaitForChange(AgentComputer.JobCompletedChannel, ref m_seen[1]); return Computer.Status; }
		public void WaitForVolumeChange() { Computer.WaitForChange(AgentComputer.VolumeChannel, ref m_seen[2]); }
		public void WaitForJobChange() { Computer.WaitForChange(AgentComputer.JobChannel, ref m_seen[3]); }
		public void DoImageJob(ImageJob job) { Computer.RunImageJob((ImageJobClass)job); }
		public void RestoreImage(RestoreJob job) { Computer.RunRestore(job); }
		public void DoCopyJob(CopyJob job) { Computer.RunCopy(job); }
		public void Rollback(RollbackJob job) { Computer.RunRollback(job); }
	}
}
