using System;
using System.Collections;
using System.IO;
using Push;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>The push job through Push.Apply against the RemoteCommand stand-in's machine folders.</summary>
	public class PushTests : IDisposable
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so each test gets its own root folder and
		/// leaves no files behind for the next.
		/// </summary>
		private readonly string m_root = Path.Combine(Path.GetTempPath(), "push-test-" + Guid.NewGuid().ToString("N"));
		private readonly string m_package;
		private readonly ArrayList m_statuses = ArrayList.Synchronized(new ArrayList());

		public PushTests()
		{
			// Machine creates folders under this same "machines" path, so RemoteCmdClass.Connect
			// finds them by name.
			Environment.SetEnvironmentVariable("PUSH_REMOTE_ROOT", Path.Combine(m_root, "machines"));
			m_package = Path.Combine(m_root, "package");
			Directory.CreateDirectory(m_package);
			File.WriteAllText(Path.Combine(m_package, "payload.txt"), "payload\n");
			// install.sh copies the payload into installed.txt at the machine's root, then appends
			// its arguments, so a run with USER=admin leaves "payload\nUSER=admin\n".
			File.WriteAllText(Path.Combine(m_package, "install.sh"),
				"cat payload.txt > \"$PUSH_MACHINE_ROOT/installed.txt\"\necho \"$@\" >> \"$PUSH_MACHINE_ROOT/installed.txt\"\n");
			// Exit code 3 and the "broken" text on stderr are what
			// FailingScriptFailsTheMachineAndRemovesThePackage looks for in PushErrors.
			File.WriteAllText(Path.Combine(m_package, "fail.sh"), "echo broken >&2\nexit 3\n");
		}

		public void Dispose()
		{
			Directory.Delete(m_root, true);
		}

		private string Machine(string name)
		{
			return Directory.CreateDirectory(Path.Combine(m_root, "machines", name)).FullName;
		}

		/// <summary>
		/// Assigns into the task's own PackageSource, PackageScripts and Arguments arrays by index,
		/// so those arrays hold at least three, one and one entries.
		/// </summary>
		private Push.Push Apply(string script, params string[] machines)
		{
			PushTask task = new PushTask();
			task.PackageSource[0] = Path.Combine(m_package, "payload.txt");
			task.PackageSource[1] = Path.Combine(m_package, "install.sh");
			task.PackageSource[2] = Path.Combine(m_package, "fail.sh");
			task.PackageScripts[0] = script;
			task.Arguments[0] = new Argument("USER=admin", false);
			// RemoteCmdClass maps this to <machine>/C/Push/Agent, the folder the tests check for
			// leftover package files.
			task.DestinationDir = @"C:\Push\Agent";
			task.LogFilePath = m_root;
			task.DestinationMachines = machines;
			Push.Push push = new Push.Push(task);
			push.StatusDelegate = delegate(string name, Push.Push.ProgressStatus status) { m_statuses.Add(name + ":" + status); };
			push.Apply();
			return push;
		}

		[Fact]
		public void PushRunsThePackageOnEachMachine()
		{
			string one = Machine("one"), two = Machine("two");
			Push.Push push = Apply("sh install.sh [Arguments]", "one", "two");

			Assert.Equal(0, push.ErrorCount);
			Assert.Equal(2, push.MachinesProcessed);
			foreach (string machine in new string[] { one, two })
			{
				Assert.Equal("payload\nUSER=admin\n", File.ReadAllText(Path.Combine(machine, "installed.txt")));
				// The package copy is expected to be gone after a successful run.
				Assert.False(File.Exists(Path.Combine(machine, "C", "Push", "Agent", "payload.txt")));
			}
			Assert.Contains("one:PROCESSING", m_statuses.ToArray());
			Assert.Contains("two:COMPLETED", m_statuses.ToArray());
			string log = File.ReadAllText(Path.Combine(m_root, " PushLog.txt"));
			Assert.Contains("Push task started.", log);
			Assert.Contains("two -- Package executed successfully.", log);
			Assert.Contains("Push task finished.", log);
		}

		[Fact]
		public void UnknownMachineFailsAndIsCounted()
		{
			Machine("one");
			Push.Push push = Apply("sh install.sh", "one", "nowhere");

			Assert.Equal(1, push.ErrorCount);
			// The text after "Error:" is the message of the exception RemoteCmdClass.Connect
			// throws when no folder matches.
			Assert.Contains("nowhere, Error: Cannot connect to nowhere", push.PushErrors);
			Assert.Contains("nowhere:FAILED", m_statuses.ToArray());
			Assert.Contains("one:COMPLETED", m_statuses.ToArray());
		}

		[Fact]
		public void FailingScriptFailsTheMachineAndRemovesThePackage()
		{
			string one = Machine("one");
			Push.Push push = Apply("sh fail.sh", "one");

			Assert.Equal(1, push.ErrorCount);
			Assert.Contains("exited with code 3", push.PushErrors);
			Assert.Contains("broken", push.PushErrors);
			// The exact sequence shows that a failing machine reports only PROCESSING, then
			// FAILED.
			Assert.Equal(new object[] { "one:PROCESSING", "one:FAILED" }, m_statuses.ToArray());
			Assert.False(File.Exists(Path.Combine(one, "C", "Push", "Agent", "payload.txt")));
		}

		[Fact]
		public void ConfigScriptGeneratedFromTheVariablesIsPushedBesideThePackage()
		{
			string one = Machine("one");
			File.WriteAllText(Path.Combine(m_root, "configure.sh"), "echo [GREETING] > \"$PUSH_MACHINE_ROOT/configured.txt\"\n");
			File.WriteAllText(Path.Combine(m_root, "variables.txt"), "GREETING=hello\n");
			Environment.SetEnvironmentVariable("TEMP", m_root);
			PushTask task = new PushTask();
			task.PackageSource = new string[] { Path.Combine(m_package, "payload.txt"), Path.Combine(m_package, "install.sh") };
			task.PackageScripts[0] = "sh install.sh";
			task.PackageScripts[1] = "sh configure";
			task.RemoteConfigFile = Path.Combine(m_root, "configure.sh");
			task.ConfigVariableFile = Path.Combine(m_root, "variables.txt");
			task.DestinationDir = @"C:\Push";
			task.LogFilePath = m_root;
			task.DestinationMachines = new string[] { "one" };
			Push.Push push = new Push.Push(task);
			push.Apply();

			Assert.Equal(0, push.ErrorCount);
			Assert.StartsWith("payload\n", File.ReadAllText(Path.Combine(one, "installed.txt")));
			// The generator replaced [GREETING] in the template with hello from variables.txt
			// before the script ran, so echo wrote "hello".
			Assert.Equal("hello\n", File.ReadAllText(Path.Combine(one, "configured.txt")));
		}

		[Fact]
		public void CancelStopsBeforeTheNextMachine()
		{
			Machine("one");
			string two = Machine("two");
			PushTask task = new PushTask();
			task.PackageSource[0] = Path.Combine(m_package, "install.sh");
			task.PackageSource[1] = Path.Combine(m_package, "payload.txt");
			task.PackageScripts[0] = "sh install.sh";
			task.DestinationDir = @"C:\Push";
			task.LogFilePath = m_root;
			task.SinglePushInterval = 1;
			task.DestinationMachines = new string[] { "one", "two" };
			Push.Push push = new Push.Push(task);
			// Cancelling from the first status callback lets machine one finish; the test expects
			// machine two never to start.
			push.StatusDelegate = delegate(string name, Push.Push.ProgressStatus status) { push.Cancel(); };
			push.Apply();

			Assert.Equal(1, push.MachinesProcessed);
			Assert.False(File.Exists(Path.Combine(two, "installed.txt")));
			Assert.Contains("Cancel requested.", File.ReadAllText(Path.Combine(m_root, " PushLog.txt")));
		}
	}
}
