// Stand-in for the backup agent's type library (PQV2IOBJLib): volumes, the images taken of
// them, their segments on disk, and the places a restore or copy can write to.
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace PQV2IOBJLib
{
	public interface IImage
	{
		DateTime Timestamp { get; }
	}

	public interface Image : IImage
	{
		string ID { get; }
		eIMAGE_TYPE Type { get; }
		string Description { get; }
		string DisplayFilename { get; }
		IImageLocation Location { get; }
		eIMAGE_COMPRESSION Compression { get; }
		eIMAGE_REASON Reason { get; }
	}

	public class ImageClass : Image
	{
		public string ID { get; internal set; }
		public DateTime Timestamp { get; internal set; }
		public eIMAGE_TYPE Type { get; internal set; }
		public string Description { get; internal set; }
		public IImageLocation Location { get; internal set; }
		public eIMAGE_COMPRESSION Compression { get; internal set; }
		public eIMAGE_REASON Reason { get; internal set; }
		public string DisplayFilename { get { return Location.DisplayFilename; } }
		/// <summary>The volume as it was imaged: what a restore or rollback puts back.</summary>
		internal string Label, FileSystem, Password;
		internal int UsedMB;
	}

	public interface IVolume
	{
		Image LastImage { get; }
		string TrackingJob { get; }
		bool Valid { get; }
	}

	[ComImport, Guid("5B3B2F10-6E1C-4C57-9A11-0C5B6A1D3E10"), CoClass(typeof(VolumeClass))]
	public interface Volume : IVolume
	{
		string ID { get; }
		string DisplayName { get; }
		string MountPoint { get; set; }
		ulong Size { get; set; }
		ulong FreeSpace { get; set; }
		int SizeMB { get; }
		int FreeSpaceMB { get; }
		string FileSystem { get; set; }
		int FileSystemId { get; set; }
		bool Mounted { get; }
		int State { get; }
		object Images { get; }
		object[] ActiveImageSet { get; }
		object Segments { get; }
		Image get_Image(string imageId);
	}

	public class VolumeClass : Volume
	{
		private const ulong BytesPerMB = 1024 * 1024;

		internal ArrayList m_images = new ArrayList();
		internal SegmentClass m_segment;
		internal string Label = "";

		public VolumeClass()
		{
			ID = "";
			MountPoint = "";
			FileSystem = "";
			Valid = true;
		}

		public string ID { get; internal set; }
		public string MountPoint { get; set; }
		public ulong Size { get; set; }
		public ulong FreeSpace { get; set; }
		public string FileSystem { get; set; }
		public int FileSystemId { get; set; }
		public string TrackingJob { get; internal set; }
		public bool Valid { get; internal set; }
		public int State { get; internal set; }

		public string DisplayName
		{
			get { return (Label.Length > 0 ? Label : "Local Disk") + (Mounted ? " (" + MountPoint.TrimEnd('\\') + ")" : ""); }
		}

		public int SizeMB { get { return (int)(Size / BytesPerMB); } }
		public int FreeSpaceMB { get { return (int)(FreeSpace / BytesPerMB); } }
		public bool Mounted { get { return MountPoint.Length > 0; } }
		public object Images { get { return m_images.ToArray(); } }
		public object[] ActiveImageSet { get { return m_images.ToArray(); } }
		public object Segments { get { return new object[] { m_segment }; } }

		public Image LastImage
		{
			get { return m_images.Count == 0 ? null : (Image)m_images[m_images.Count - 1]; }
		}

		public Image get_Image(string imageId)
		{
			foreach (Image image in m_images)
			{
				if (image.ID == imageId)
					return image;
			}
			throw new COMException("There is no image " + imageId + " of this volume.", unchecked((int)0x80070002));
		}

		internal int UsedMB
		{
			get { return SizeMB - FreeSpaceMB; }
			set { FreeSpace = Size - (ulong)value * BytesPerMB; }
		}

		internal static int FileSystemIdOf(string fileSystem)
		{
			switch (fileSystem)
			{
				case "NTFS": return 7;
				case "FAT32": return 11;
				case "FAT": return 6;
				default: return 0;
			}
		}

		internal VolumeClass Snapshot()
		{
			VolumeClass copy = (VolumeClass)MemberwiseClone();
			copy.m_images = (ArrayList)m_images.Clone();
			return copy;
		}
	}

	public interface Segment
	{
		string ID { get; }
		int DiskNumber { get; }
	}

	public class SegmentClass : Segment
	{
		public string ID { get; internal set; }
		public int DiskNumber { get; internal set; }
	}

	public interface Destination
	{
		string ID { get; }
		string DisplayName { get; }
		string MountPoint { get; }
		bool Allocated { get; }
		bool CanCreatePrimary { get; }
		bool CanCreateLogical { get; }
		bool Logical { get; }
		bool Dynamic { get; }
		int Disk { get; }
	}

	/// <summary>A partition (the volume on it) or an unallocated space on a disk.</summary>
	public class DestinationClass : Destination
	{
		internal VolumeClass m_volume;
		internal int SizeMB;

		public string ID { get; internal set; }
		public int Disk { get; internal set; }
		public bool Logical { get { return false; } }
		public bool Dynamic { get { return false; } }
		public bool Allocated { get { return m_volume != null; } }
		public bool CanCreatePrimary { get { return m_volume == null; } }
		public bool CanCreateLogical { get { return m_volume == null; } }

		public string MountPoint
		{
			get { return m_volume == null ? "*:\\" : m_volume.MountPoint; }
		}

		public string DisplayName
		{
			get
			{
				return string.Format("Disk {0}: {1} ({2} MB)", Disk,
					m_volume == null ? "Unallocated space" : m_volume.DisplayName, SizeMB);
			}
		}
	}
}
