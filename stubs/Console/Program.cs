// Stand-in for the console shell program: starts the shell window.
using System;
using System.IO;
using System.Windows.Forms;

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

		[STAThread]
		public static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.Run(new ShellWindow(args, PreferencesFile));
		}
	}
}
