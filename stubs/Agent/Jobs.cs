// Stand-in for the backup agent's type library (PQV2IOBJLib): the jobs the view builds and the
// agent runs. Each job gets its ID when it is made, so its progress can be told apart.
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace PQV2IOBJLib
{
	[ComImport, Guid("5B3B2F10-6E1C-4C57-9A11-0C5B6A1D3E20"), CoClass(typeof(CommandFileClass))]
	public interface CommandFile
	{
		string Filename { get; set; }
		string Folder { get; set; }
		string Name { get; set; }
		int Timeout { get; set; }
	}

	public class CommandFileClass : CommandFile
	{
		public CommandFileClass()
		{
			Timeout = 60;
		}

		public string Filename { get; set; }
		public string Folder { get; set; }
		public string Name { get; set; }
		public int Timeout { get; set; }
	}

	internal class JobIds
	{
		private static int s_next;

		internal static string Next(string kind)
		{
			return kind + "-" + System.Threading.Interlocked.Increment(ref s_next);
		}
	}

	[ComImport, Guid("5B3B2F10-6E1C-4C57-9A11-0C5B6A1D3E21"), CoClass(typeof(ImageJobClass))]
	public interface ImageJob
	{
		string ID { get; }
		string DisplayName { get; set; }
		string Description { get; set; }
		bool Enabled { get; }
		bool RunOnce { get; }
		eIMAGE_TYPE Type { get; set; }
		bool IncrementalSupport { get; set; }
		eIMAGE_REASON Reason { get; set; }
		eIMAGE_COMPRESSION Compression { get; set; }
		int Quota { get; set; }
		int SpanSizeMB { get; set; }
		bool VerifyImage { get; set; }
		bool PasswordProtected { get; }
		bool SkipBadSectors { get; set; }
		bool SmartSector { get; set; }
		string Password { set; }
		string EncryptedPassword { get; }
		bool ForceNextBase { get; set; }
		object Task { get; set; }
		object IncrementalTask { get; set; }
		object[] Volumes { get; set; }
		IImageLocation get_Location(string volumeId);
		void set_Location(string volumeId, IImageLocation location);
		string get_Filename(string volumeId);
		string get_DisplayFilename(string volumeId);
		CommandFile get_CommandFile(string phase);
		void set_CommandFile(string phase, CommandFile commandFile);
	}

	public class ImageJobClass : ImageJob
	{
		private Hashtable m_locations = new Hashtable();
		private Hashtable m_commandFiles = new Hashtable();
		private string m_password = "";

		public ImageJobClass()
		{
			ID = JobIds.Next("job");
			DisplayName = "";
			Description = "";
			Enabled = true;
			SmartSector = true;
			Compression = eIMAGE_COMPRESSION.IMAGE_COMPRESSION_LOW;
			Volumes = new object[0];
		}

		public string ID { get; internal set; }
		public string DisplayName { get; set; }
		public string Description { get; set; }
		public bool Enabled { get; internal set; }
		public eIMAGE_TYPE Type { get; set; }
		public bool IncrementalSupport { get; set; }
		public eIMAGE_REASON Reason { get; set; }
		public eIMAGE_COMPRESSION Compression { get; set; }
		public int Quota { get; set; }
		public int SpanSizeMB { get; set; }
		public bool VerifyImage { get; set; }
		public bool SkipBadSectors { get; set; }
		public bool SmartSector { get; set; }
		public bool ForceNextBase { get; set; }
		public object Task { get; set; }
		public object IncrementalTask { get; set; }
		public object[] Volumes { get; set; }

		/// <summary>A job with no schedule, or one that runs at one time only.</summary>
		public bool RunOnce
		{
			get { return Task == null || ((PQSCHEDULERLib.Task)Task).RepeatInterval == PQSCHEDULERLib.eINTERVAL.ONCE; }
		}

		public string Password { set { m_password = value == null ? "" : value; } }
		public string EncryptedPassword { get { return m_password; } }
		public bool PasswordProtected { get { return m_password.Length > 0; } }

		public IImageLocation get_Location(string volumeId)
		{
			return (IImageLocation)m_locations[volumeId];
		}

		public void set_Location(string volumeId, IImageLocation location)
		{
			m_locations[volumeId] = location;
		}

		public string get_Filename(string volumeId)
		{
			IImageLocation location = get_Location(volumeId);
			return location == null ? "" : location.NextFilename;
		}

		public string get_DisplayFilename(string volumeId)
		{
			IImageLocation location = get_Location(volumeId);
			return location == null ? "" : location.DisplayFilename;
		}

		public CommandFile get_CommandFile(string phase)
		{
			return (CommandFile)m_commandFiles[phase];
		}

		public void set_CommandFile(string phase, CommandFile commandFile)
		{
			if (commandFile == null)
				m_commandFiles.Remove(phase);
			else
				m_commandFiles[phase] = commandFile;
		}

		internal ImageJobClass Clone()
		{
			ImageJobClass copy = (ImageJobClass)MemberwiseClone();
			copy.m_locations = (Hashtable)m_locations.Clone();
			copy.m_commandFiles = (Hashtable)m_commandFiles.Clone();
			copy.Volumes = (object[])Volumes.Clone();
			return copy;
		}
	}

	public interface IRestoreJob
	{
		object[] Destinations { get; set; }
	}

	[ComImport, Guid("5B3B2F10-6E1C-4C57-9A11-0C5B6A1D3E22"), CoClass(typeof(RestoreJobClass))]
	public interface RestoreJob : IRestoreJob
	{
		string ID { get; }
		IImageLocation Source { get; set; }
		bool FillDestination { get; set; }
		bool CheckForSystemErrors { get; set; }
		bool PreVerifyImage { get; set; }
		bool SetActive { get; set; }
		bool MakeLogical { get; set; }
		string NewMountPoint { get; set; }
		bool DismountDestination { get; set; }
		string EncryptedPassword { get; }
		string Password { set; }
		string Filename { get; }
	}

	public class RestoreJobClass : RestoreJob
	{
		private string m_password = "";

		public RestoreJobClass()
		{
			ID = JobIds.Next("restore");
			NewMountPoint = "";
		}

		public string ID { get; internal set; }
		public object[] Destinations { get; set; }
		public IImageLocation Source { get; set; }
		public bool FillDestination { get; set; }
		public bool CheckForSystemErrors { get; set; }
		public bool PreVerifyImage { get; set; }
		public bool SetActive { get; set; }
		public bool MakeLogical { get; set; }
		public string NewMountPoint { get; set; }
		public bool DismountDestination { get; set; }
		public string Password { set { m_password = value == null ? "" : value; } }
		public string EncryptedPassword { get { return m_password; } }
		public string Filename { get { return Source == null ? "" : Source.DisplayFilename; } }
	}

	[ComImport, Guid("5B3B2F10-6E1C-4C57-9A11-0C5B6A1D3E23"), CoClass(typeof(CopyJobClass))]
	public interface CopyJob
	{
		string ID { get; }
		string SourceVolumeID { get; set; }
		object Destinations { get; set; }
		bool FillDestination { get; set; }
		bool CheckSourceFileSystem { get; set; }
		bool CheckDestinationFileSystem { get; set; }
		bool MakeDestinationLogical { get; set; }
		bool SetDestinationActive { get; set; }
		bool SmartSector { get; set; }
		bool SkipBadSectors { get; set; }
		bool CopyMasterBootRecord { get; set; }
		string DestinationMountPoint { get; set; }
		bool DismountDestination { get; set; }
	}

	public class CopyJobClass : CopyJob
	{
		public CopyJobClass()
		{
			ID = JobIds.Next("copy");
			DestinationMountPoint = "";
			SmartSector = true;
		}

		public string ID { get; internal set; }
		public string SourceVolumeID { get; set; }
		public object Destinations { get; set; }
		public bool FillDestination { get; set; }
		public bool CheckSourceFileSystem { get; set; }
		public bool CheckDestinationFileSystem { get; set; }
		public bool MakeDestinationLogical { get; set; }
		public bool SetDestinationActive { get; set; }
		public bool SmartSector { get; set; }
		public bool SkipBadSectors { get; set; }
		public bool CopyMasterBootRecord { get; set; }
		public string DestinationMountPoint { get; set; }
		public bool DismountDestination { get; set; }
	}

	[ComImport, Guid("5B3B2F10-6E1C-4C57-9A11-0C5B6A1D3E24"), CoClass(typeof(RollbackJobClass))]
	public interface RollbackJob
	{
		string ID { get; }
		string VolumeID { get; set; }
		string ImageID { get; set; }
		bool ForceDismount { get; set; }
	}

	public class RollbackJobClass : RollbackJob
	{
		public RollbackJobClass()
		{
			ID = JobIds.Next("rollback");
		}

		public string ID { get; internal set; }
		public string VolumeID { get; set; }
		public string ImageID { get; set; }
		public bool ForceDismount { get; set; }
	}
}
