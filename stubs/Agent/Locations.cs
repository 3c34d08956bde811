// Stand-in for the backup agent's type library (PQV2IOBJLib): the places images are saved to or
// read from. A location holds a folder (or server) and the image file name within it.
using System;
using System.Runtime.InteropServices;

namespace PQV2IOBJLib
{
	public interface ImageLocation
	{
		string Name { get; }
		bool SupportsRemote { get; }
	}

	public interface IImageLocation : ImageLocation
	{
		string DisplayName { get; set; }
		string DisplayFilename { get; }
		string NextFilename { get; }
		bool SupportsCountQuota { get; }
		object Copy();
	}

	public interface IFolderLocation : IImageLocation
	{
		string Path { get; }
		void Parse(string path);
	}

	[ComImport, Guid("5B3B2F10-6E1C-4C57-9A11-0C5B6A1D3E01"), CoClass(typeof(FolderLocationClass))]
	public interface FolderLocation : IFolderLocation
	{
	}

	[ComImport, Guid("5B3B2F10-6E1C-4C57-9A11-0C5B6A1D3E02"), CoClass(typeof(NetworkLocationClass))]
	public interface NetworkLocation : FolderLocation
	{
		string NetworkUser { get; set; }
		string NetworkPassword { set; }
		string EncryptedPassword { get; }
	}

	public interface OpticalLocation : IImageLocation
	{
	}

	public interface TsmLocation : IImageLocation
	{
		string Server { get; set; }
		string NodeName { get; set; }
		string ObjectName { get; set; }
		bool GeneratePassword { get; }
		string Password { set; }
	}

	/// <summary>What every kind of location shares: its kind's name, caption and file name.</summary>
	public abstract class ImageLocationBase : IImageLocation
	{
		private string m_name;
		private bool m_supportsRemote;
		protected string m_folder = "";
		protected string m_file = "";

		protected ImageLocationBase(string name, string displayName, bool supportsRemote)
		{
			m_name = name;
			DisplayName = displayName;
			m_supportsRemote = supportsRemote;
		}

		public string Name { get { return m_name; } }
		public bool SupportsRemote { get { return m_supportsRemote; } }
		public string DisplayName { get; set; }
		public virtual bool SupportsCountQuota { get { return true; } }
		public string NextFilename { get { return m_file; } }

		/// <summary>The image file's full path: the folder and the file name.</summary>
		public virtual string DisplayFilename
		{
			get
			{
				if (m_folder.Length == 0 || m_file.Length == 0)
					return m_folder + m_file;
				char separator = m_folder.IndexOf('/') < 0 && m_folder.IndexOf('\\') >= 0 ? '\\' : '/';
				return m_folder.TrimEnd('/', '\\') + separator + m_file;
			}
		}

		public object Copy()
		{
			return MemberwiseClone();
		}

		/// <summary>Splits a full image path into its folder and file name.</summary>
		public void Parse(string path)
		{
			int cut = Math.Max(path.LastIndexOf('/'), path.LastIndexOf('\\'));
			m_folder = cut < 0 ? "" : path.Substring(0, cut);
			m_file = path.Substring(cut + 1);
		}

		public string Path { get { return m_folder; } }
	}

	public class FolderLocationClass : ImageLocationBase, FolderLocation
	{
		public FolderLocationClass() : base("Folder", "&Folder on this computer", true)
		{
		}

		protected FolderLocationClass(string name, string displayName) : base(name, displayName, true)
		{
		}
	}

	public class NetworkLocationClass : FolderLocationClass, NetworkLocation
	{
		private string m_password = "";

		public NetworkLocationClass() : base("Network", "&Network folder")
		{
			NetworkUser = "";
		}

		public string NetworkUser { get; set; }
		public string NetworkPassword { set { m_password = value == null ? "" : value; } }
		public string EncryptedPassword { get { return m_password; } }
	}

	public class OpticalLocationClass : ImageLocationBase, OpticalLocation
	{
		public OpticalLocationClass() : base("Optical", "&Optical media (CD or DVD)", false)
		{
			m_folder = "Optical media";
		}

		public override bool SupportsCountQuota { get { return false; } }
	}

	public class TsmLocationClass : ImageLocationBase, TsmLocation
	{
		public TsmLocationClass() : base("TSM", "&Storage server", true)
		{
			Server = NodeName = ObjectName = "";
		}

		public string Server { get; set; }
		public string NodeName { get; set; }
		public string ObjectName { get { return m_file; } set { m_file = value == null ? "" : value; } }
		public bool GeneratePassword { get { return false; } }
		public string Password { set {} }

		public override string DisplayFilename
		{
			get { return Server + ":" + NodeName + "/" + ObjectName; }
		}
	}

	[ComImport, Guid("5B3B2F10-6E1C-4C57-9A11-0C5B6A1D3E03"), CoClass(typeof(LocationConstraintsClass))]
	public interface LocationConstraints
	{
		eLOCATION_CONTEXT Context { get; set; }
		int RequiredSizeMB { get; set; }
		string Filename { get; set; }
		string ID { get; set; }
		string EncryptedPassword { get; set; }
	}

	public class LocationConstraintsClass : LocationConstraints
	{
		public eLOCATION_CONTEXT Context { get; set; }
		public int RequiredSizeMB { get; set; }
		public string Filename { get; set; }
		public string ID { get; set; }
		public string EncryptedPassword { get; set; }
	}
}
