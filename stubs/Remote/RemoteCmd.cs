// Stand-in for the remote command library (RemoteCommand). A "remote machine" is a folder named
// after the machine under the root folder named by the environment variable PUSH_REMOTE_ROOT
// (default: <temp>/push-remote). Its drives and folders are folders inside it; scripts run
// there with /bin/sh on this machine.
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;

namespace RemoteCommand
{
	public class RemoteCmdClass
	{
		public string machineName;
		public string packageFiles;
		public string executeList;
		public string destinationDir;
		public string remoteWorkingDir;
		public string remoteResource;
		public string user;
		public string password;
		public string domain;
		public bool useDefaultConnectContext;

		private ArrayList m_arguments = new ArrayList();
		private ArrayList m_copied = new ArrayList();
		private string m_machineFolder;

		public static string Root
		{
			get
			{
				string root = Environment.GetEnvironmentVariable("PUSH_REMOTE_ROOT");
				return root != null && root.Length > 0 ? root : Path.Combine(Path.GetTempPath(), "push-remote");
			}
		}

		public void AddArgument(string argument, bool encrypt)
		{
			m_arguments.Add(argument);
		}

		/// <summary>Finds the machine's folder, ignoring case; throws when there is none.</summary>
		public void Connect(string resource)
		{
			if (Directory.Exists(Root))
			{
				foreach (string dir in Directory.GetDirectories(Root))
				{
					if (string.Compare(Path.GetFileName(dir), machineName, true) == 0)
					{
						m_machineFolder = dir;
						return;
					}
				}
			}
			throw new Exception(string.Format("Cannot connect to {0}: no folder for it under {1}.", machineName, Root));
		}

		/// <summary>Maps a Windows-style folder such as C:\Push\Agent into the machine's folder.</summary>
		private string Map(string dir)
		{
			string relative = (dir == null ? "" : dir).Replace('\\', '/').Replace(":", "").Trim('/');
			return Path.Combine(m_machineFolder, relative.Length > 0 ? relative : "push");
		}

		public void PushPackage()
		{
			string destination = Map(destinationDir);
			Directory.CreateDirectory(destination);
			foreach (string file in packageFiles.Split(','))
			{
				if (file.Trim().Length == 0)
					continue;
				string target = Path.Combine(destination, Path.GetFileName(file.Trim()));
				File.Copy(file.Trim(), target, true);
				m_copied.Add(target);
			}
		}

		/// <summary>
		/// Runs each script of executeList with /bin/sh in the working folder. The added arguments
		/// take the place of an [Arguments] token, or are appended where there is none.
		/// </summary>
		public void ExecutePackage()
		{
			string workingDir = Map(remoteWorkingDir);
			Directory.CreateDirectory(workingDir);
			string arguments = string.Join(" ", (string[])m_arguments.ToArray(typeof(string)));
			foreach (string script in executeList.Split(','))
			{
				if (script.Trim().Length == 0)
					continue;
				string command = script.IndexOf("[Arguments]") >= 0 ? script.Replace("[Arguments]", arguments) : (script + " " + arguments).Trim();
				string commandFile = Path.GetTempFileName();
				File.WriteAllText(commandFile, command + "\n");
				try
				{
					ProcessStartInfo info = new ProcessStartInfo("/bin/sh", "\"" + commandFile + "\"");
					info.WorkingDirectory = workingDir;
					info.UseShellExecute = false;
					info.RedirectStandardError = true;
					info.EnvironmentVariables["PUSH_MACHINE"] = machineName;
					info.EnvironmentVariables["PUSH_MACHINE_ROOT"] = m_machineFolder;
					using (Process process = Process.Start(info))
					{
						string error = process.StandardError.ReadToEnd();
						process.WaitForExit();
						if (process.ExitCode != 0)
							throw new Exception(string.Format("'{0}' exited with code {1} on {2}: {3}", command, process.ExitCode, machineName, error.Trim()));
					}
				}
				finally
				{
					File.Delete(commandFile);
				}
			}
		}

		public void DeletePackage()
		{
			foreach (string file in m_copied)
			{
				try { File.Delete(file); }
				catch {}
			}
			m_copied.Clear();
		}

		/// <summary>Records the reboot request in the machine's folder instead of rebooting.</summary>
		public void Reboot(int timeout, string message)
		{
			File.WriteAllText(Path.Combine(m_machineFolder, "REBOOT_REQUESTED"), timeout + " " + message + "\n");
		}

		public void Disconnect(bool force)
		{
			m_machineFolder = null;
		}
	}
}
