// Stand-in for the console shell program: starts the shell window.
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ConsoleShell
{
	public class Program
	{
		/// <summary>The preferences file the shell keeps for the view.</summary>
		public static string PreferencesFile
		{
			get
			{
				return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BackupConsole"), "preferences.xml");
			}
		}

		/// <summary>
		/// Registers the stand-in image viewer for image files, where the view looks for the
		/// program that opens an image to retrieve files from it.
		/// </summary>
		public static void RegisterImageViewer()
		{
			string viewer = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ImageViewer.exe");
			using (RegistryKey key = Registry.ClassesRoot.CreateSubKey("pqiFile\\Shell\\open\\command"))
				key.SetValue("", "\"" + viewer + "\" \"%1\"");
		}

		[STAThread]
		public static void Main(string[] args)
		{
			RegisterImageViewer();
			Application.EnableVisualStyles();
			Application.Run(new ShellWindow(args, PreferencesFile));
		}
	}
}
