// Stand-in for the outside programs the view starts: the help viewer (hh.exe), online update
// (LUALL.EXE), the viewer registered for image files (ImageViewer.exe) and the web browser (at
// http:/localhost/<page> beside them) are copies of this program. Each records what it was asked to do as one line, "<program> <arguments>", in the
// log named by OUTSIDE_PROGRAMS_LOG (default: outside-programs.log beside the program).
using System;
using System.IO;

namespace OutsidePrograms
{
	public class Program
	{
		public static void Main(string[] args)
		{
			string location = System.Reflection.Assembly.GetEntryAssembly().Location;
			string program = Path.GetFileName(location);
			if (location.Contains("/http:/"))
				program = "web page http://" + location.Substring(location.IndexOf("/http:/") + 7);
			string log = Environment.GetEnvironmentVariable("OUTSIDE_PROGRAMS_LOG");
			if (log == null || log.Length == 0)
				log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "outside-programs.log");
			File.AppendAllText(log, program + " " + string.Join(" ", args) + Environment.NewLine);
		}
	}
}
