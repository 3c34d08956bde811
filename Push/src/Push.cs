/*
 * Distributes a package to the remote machines of a PushTask. Machines are split into groups, and
 * each machine is handed to Execute as an asynchronous delegate call that connects, copies and
 * runs the package, deletes it and may reboot. When a config variable file is set, a script is
 * generated into TEMP once per group and swapped into the script and file lists first. Progress,
 * machine status and log entries come back from thread-pool threads through the Progress callback,
 * the status delegate and LogIt, which counts errors. Callers construct it with a task, set
 * callbacks, then call Apply; Cancel only stops further dispatch.
 */
using System;
using System.Threading;
using System.IO;
using System.Text;
using System.Collections;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization.Formatters.Soap;
using PqConfigGenerator;
using NOTIFICATIONHANDLERLib;
using RemoteCommand;



namespace Push
{
	public delegate void ProgressCallback(String str, Int32 percent);

	public class Push
	{

		//
		// Members
		//

		private const string DEFAULT_LOG_FILE_NAME = " PushLog.txt"; // Pad the filename to assure that this file stays at the top of sorted directory listings.
		private const int MillisecondsPerSecond = 1000;
		/// <summary>
		/// Poll interval in milliseconds while ProcessTask waits for ThreadCount to drop below
		/// MaxRemoteThreads.
		/// </summary>
		private const int WaitForFreeThread = 100;

		private PushTask		m_currTask;
        /// <summary>
        /// Paths of scripts generated into TEMP, kept so the finalizer can delete them.
        /// </summary>
        private ArrayList       m_tempFiles = null;
		private NotifyLogClass	m_log;
		private String			m_scriptList;
		private String			m_fileList;
		private Int32			m_maxRemoteThreads;
		/// <summary>
		/// Incremented by Execute on pool threads through Interlocked; read through
		/// MachinesProcessed, which clamps it to the machine count.
		/// </summary>
		private Int32			m_machinesProcessed;
		/// <summary>
		/// Incremented inside LogIt for every error-type entry rather than once per machine, so one
		/// machine can add several.
		/// </summary>
		private Int32			m_errorCount;
		/// <summary>
		/// Static, so the in-flight count is shared by every Push instance in the process;
		/// ProcessTask increments it and Execute decrements it through Interlocked.
		/// </summary>
		public  static Int32	m_threadCount;
		private ProgressCallback m_progCallback;
		private ProgressStrType  m_progStyle;
		/// <summary>
		/// Set by Cancel and polled by ProcessTask between machines and between groups; calls
		/// already dispatched still run to completion.
		/// </summary>
		private bool m_bCancelRequested;
		/// <summary>
		/// Accumulates each error message followed by a newline; it starts as null, which string
		/// concatenation treats as empty.
		/// </summary>
		private string m_sPushErrors;
		/// <summary>
		/// Each entry is a string array of machine names built by CreateMachineGroups; trailing
		/// slots of the last group may be null.
		/// </summary>
		private ArrayList m_machineGroups;

		//
		// Delegates
		//

		public delegate void ProcessMachineDelegate( RemoteCmdClass r);

		/// <summary>
		/// Raised through UpdateMachineStatus from pool threads as a machine moves to PROCESSING
		/// and then COMPLETED or FAILED; a failure after COMPLETED reports FAILED as well.
		/// </summary>
		public delegate void MachineStatusDelegate( String name, ProgressStatus status);

		public MachineStatusDelegate m_machineStatusDelegate = null;

		public enum ProgressStatus
			{
				FAILED = 0,
				PROCESSING,
				COMPLETED
			}

		/// <summary>
		/// Chooses the text CurrentProgressStr builds; an unknown value falls back to
		/// PERCENT_COMPLETED.
		/// </summary>
		public enum ProgressStrType
			{
				PERCENT_COMPLETED = 0,		// Makes this the default
				MACHINES_PROCESSED
			}
		//
		// Constructors
		//

		public Push()
		{
			try
			{
                 // Created first so the finalizer can iterate it even if the rest of construction
                 // fails.
                 m_tempFiles = new ArrayList();
				m_bCancelRequested = false;

				Log = new NotifyLogClass();
				// The filters include the medium priority and the log and error types that every
				// LogIt call sends.
				Log.INotifyHandler_PriorityFilter = ePQ_NOTIFY_PRIORITY.ePQNFY_HIGH | 
					ePQ_NOTIFY_PRIORITY.ePQNFY_MEDIUM | 
					ePQ_NOTIFY_PRIORITY.ePQNFY_LOW;
				Log.INotifyHandler_TypeFilter = ePQ_NOTIFY_TYPE.ePQNTY_ERROR | 
					ePQ_NOTIFY_TYPE.ePQNTY_LOG | 
					ePQ_NOTIFY_TYPE.ePQNTY_WARNING; 
				// High default ceiling on concurrent Execute calls; lower it after construction to
				// throttle dispatch in ProcessTask.
				MaxRemoteThreads = 10000;
				if ( m_machineGroups == null )
				{
					m_machineGroups = new ArrayList();
				}
					
			}
			catch (Exception e)
			{
                // Logging is attempted only if the log object was created before the failure.
                if (Log != null)
				{
					String format = StringTable.GetString( Str.ERR_MSG_EXCEPTION);
					String msg = String.Format( format, e.Message);
					LogIt( "Push", msg, ePQ_NOTIFY_TYPE.ePQNTY_ERROR);
				}
			}
		}
         
        /// <summary>
        /// Runs the parameterless constructor first, so the log and lists exist before the task's
        /// settings are applied to them.
        /// </summary>
        public Push(PushTask currTask)
            : this()
        {

            try
            {
                Task = currTask;
                if ( (Task.RemoteWorkingDir == null) 
                    || (Task.RemoteWorkingDir.Length == 0) )
                {
                    // An empty working directory falls back to the directory the package is copied
                    // to.
                    Task.RemoteWorkingDir = Task.DestinationDir;
                }
                try
                {
                    if ( (Task.LogFileName == null) 
                         || (Task.LogFileName.Length == 0) )
                    {
                        Log.FileName = DEFAULT_LOG_FILE_NAME;
                    }
                    else
                    {
                        Log.FileName = Task.LogFileName;
                    }
                }
                catch (NullReferenceException)
                {
                    Log.FileName = DEFAULT_LOG_FILE_NAME;
                }
                try
                {
                    if ( (Task.LogFilePath == null) 
                        || (Task.LogFilePath.Length == 0) )
                    {
                        // Without a configured path, the log goes to the process's current
                        // directory.
                        Log.FilePath = Directory.GetCurrentDirectory();
                    }
                    else
                    {
                        Log.FilePath = Task.LogFilePath;
                    }
                }
                catch (NullReferenceException)
                {
                    Log.FilePath = Directory.GetCurrentDirectory();
                }
            }
            catch (Exception e)
            {
                String format = StringTable.GetString( Str.ERR_MSG_EXCEPTION);
                String msg = String.Format( format, e.Message);
                // A null task lands here before the log name and path are set, so the log keeps
                // its initial values.
                LogIt( "Push(param)", msg, ePQ_NOTIFY_TYPE.ePQNTY_ERROR);
            }
            try
            {
                String fullPath;
                // backup the old log file
                fullPath = Path.Combine(Log.FilePath, Log.FileName);
                // Keeps the previous run's log as .bak, overwriting any older backup, then removes
                // the original so this run starts a fresh file; a missing log or a bad path is
                // silently ignored.
                File.Copy( fullPath, fullPath + ".bak", true );

                // delete the old log file
                File.Delete( fullPath);
            }
            catch {}
        }

		/// <summary>
		/// Best-effort removal of generated scripts; the first failing delete ends the loop and is
		/// swallowed.
		/// </summary>
		~Push()
		{
            try
            {   	
                foreach(String tempFile in m_tempFiles)
                {
                    File.Delete(tempFile);
                }
                	
            }
            catch{}             

		}


		/// <summary>
		/// Blocking entry point. It logs the start, runs ProcessTask, notes a cancel, and reports
		/// ErrorCount against MachinesProcessed only when an error occurred. It then logs the
		/// finish; any exception is logged rather than thrown.
		/// </summary>
		public void Apply()
		{
			try
			{
				LogIt("", StringTable.GetString(Str.MSG_PUSH_TASK_STARTED), ePQ_NOTIFY_TYPE.ePQNTY_LOG );

				ProcessTask();

				if ( CancelRequested )
				{
					LogIt("", StringTable.GetString(Str.MSG_CANCEL_REQUESTED), ePQ_NOTIFY_TYPE.ePQNTY_LOG );
				}

				// Report number of errors, if any
				if ( ErrorCount > 0 )
				{
					String format = StringTable.GetString(Str.MSG_PUSH_TASK_STATS);
					String msg = String.Format( format, ErrorCount, MachinesProcessed);
					LogIt("", msg, ePQ_NOTIFY_TYPE.ePQNTY_LOG );
				}

				LogIt("", StringTable.GetString(Str.MSG_PUSH_TASK_FINISHED), ePQ_NOTIFY_TYPE.ePQNTY_LOG );
			}
			catch (Exception e)
			{
				String format = StringTable.GetString(Str.ERR_MSG_EXCEPTION);
				String msg = String.Format( format, e.Message);
				LogIt( "Apply", msg, ePQ_NOTIFY_TYPE.ePQNTY_ERROR);
			}
		}

		
		/// <summary>
		/// Runs on the caller's thread. It returns only after every dispatched machine has
		/// finished, unless an exception stops it first, in which case the exception is logged.
		/// </summary>
		private void ProcessTask()
		{
			PqConfigGenerator.ConfigGenerator cfg = null;

			try
			{
				if (  Task.ConfigVariableFile != null
					  && Task.ConfigVariableFile != "" )
				{
					// One generator serves every group; Generate is called on it once per group
					// below.
					cfg = new PqConfigGenerator.ConfigGenerator( Task.ConfigVariableFile, Task.RemoteConfigFile );
				}

				//report initial status
				if ( Progress != null )
				{
					// Reports zero progress before any machine is dispatched.
					Progress( CurrentProgressStr, CurrentProgressPercent);
				}

				IAsyncResult ar = null;
				ArrayList dispatched = new ArrayList();
				CreateMachineGroups();
				int i = 0;
				foreach ( Object o in m_machineGroups)
				{
					// Rebuilt from PackageScripts for each group, so the previous group's name
					// replacement does not carry over.
					ScriptList = CreateDelimitedList( Task.PackageScripts, ',');

					// if a Config Variable File is indeed specified then execute the generation procedure.
					if (  Task.ConfigVariableFile != null
						&& Task.ConfigVariableFile != "" )
					{
						String targetName = "PushTask.generated.script." + i + ".";
						// The generated file goes into the TEMP directory and is recorded so the
						// finalizer can delete it.
						String tempFilePath = Environment.GetEnvironmentVariable("TEMP") + @"\" + targetName;
						cfg.Generate(tempFilePath);
                        m_tempFiles.Add(tempFilePath);

						if ( Task.PackageSource.Length > 0 ) 
						{
							// add to the PackageSource array the scritps generated 
							String[] oldPackageSourceArray = new String[ Task.PackageSource.Length ];
							oldPackageSourceArray = Task.PackageSource;
							// Copying into an array one slot longer guarantees a null for IndexOf
							// to find, e.g. {"a.msi", null} becomes {"a.msi", null, null} and then
							// {"a.msi", path, null}.
							Task.PackageSource = new String[ Task.PackageSource.Length + 1 ];
							oldPackageSourceArray.CopyTo( Task.PackageSource, 0 );
							// into the first free slot, as the file list stops at the first null
							Task.PackageSource[ Array.IndexOf( Task.PackageSource, null ) ] = tempFilePath;
						}
						
						// replace the specified script with the generated script
						ScriptList = ScriptList.Replace( Path.GetFileNameWithoutExtension(Task.RemoteConfigFile), targetName );
					}

					// Built after the generated path is added, so the remote copy includes the
					// generated script.
					FileList = CreateDelimitedList( Task.PackageSource, ',');

					String[] machineNameList = (string[]) o;
					foreach ( String machineName in machineNameList )
					{
						if ( CancelRequested )
						{
							// Leaves this group; the cancel check after the inner loop then ends
							// the outer one.
							break;
						}

						// Skips the null padding in a partly filled last group.
						if (machineName != null)
						{
							// A fresh command object per machine carries that machine's copy of
							// the task settings and lists.
							RemoteCmdClass r = new RemoteCmdClass();
							r.machineName		 = machineName;
							r.packageFiles		 = FileList;
							r.executeList		 = ScriptList;
							r.destinationDir	 = Task.DestinationDir;
							r.remoteWorkingDir	 = Task.RemoteWorkingDir;
							r.remoteResource	 = Task.RemoteResource;
							r.user				 = Task.UserName;
							r.password			 = Task.Password;
							r.domain			 = Task.Domain;
							r.useDefaultConnectContext	= Task.UseDefaultContext;

							// Copies arguments in order up to the first null slot; any later
							// entries are ignored.
							foreach (Argument argument in Task.Arguments)
							{
								if ( argument == null )
								{
									break;
								}

								r.AddArgument(argument.m_sArgument, argument.m_bEncrypt);
							}
				
							ProcessMachineDelegate d = new ProcessMachineDelegate(Execute);
							// Runs Execute on a thread-pool thread; MachineProcessedCallback
							// completes the call, and the handle is kept for the final wait.
							ar = d.BeginInvoke(r, new AsyncCallback(MachineProcessedCallback), null);
							dispatched.Add(ar);
						
							// Throttle: waits in 100 ms steps while the in-flight count is at the
							// ceiling.
							while (ThreadCount >= MaxRemoteThreads)
							{
								Thread.Sleep(WaitForFreeThread);
							}
							// Counted after BeginInvoke; Execute decrements it when it finishes.
							Interlocked.Increment( ref m_threadCount );
							// SinglePushInterval is in seconds, e.g. 2 gives a 2000 ms pause
							// between machines.
							Thread.Sleep(Task.SinglePushInterval * MillisecondsPerSecond);
						}
					}
					if ( CancelRequested )
					{
						break;
					}
					// GroupPushInterval is passed to Sleep unscaled, so it is in milliseconds,
					// unlike the per-machine interval.
					Thread.Sleep(Task.GroupPushInterval);
				}
			
				// Every dispatched call is awaited, so no machine is still running when this returns.
				foreach (IAsyncResult each in dispatched)
				{
					while (each.IsCompleted == false)
					{
						// Waits in one-second slices and rechecks IsCompleted after each.
						each.AsyncWaitHandle.WaitOne( MillisecondsPerSecond, false);
					}
				}
			}
			catch (Exception e)
			{
				String format = StringTable.GetString(Str.ERR_MSG_EXCEPTION);
				String msg = String.Format( format, e.Message);
				LogIt( "ProcessTask", msg, ePQ_NOTIFY_TYPE.ePQNTY_ERROR);
			}
		}

		
		/// <summary>
		/// Runs on a pool thread when Execute returns; EndInvoke ends the asynchronous call and
		/// rethrows any exception that escaped Execute.
		/// </summary>
		private void MachineProcessedCallback(IAsyncResult iar)
		{
			ProcessMachineDelegate cb = (ProcessMachineDelegate)((AsyncResult)iar).AsyncDelegate;
			cb.EndInvoke(iar);

			// Keep Main form updated about our progress
			if ( Progress != null )
			{
				// Reports again after EndInvoke, so progress is raised twice per machine.
				Progress( CurrentProgressStr, CurrentProgressPercent);
			}
		}

		
		/// <summary>
		/// Per-machine worker on a pool thread. It connects, copies and runs the package, logs
		/// success and marks COMPLETED, deletes the package, reboots if requested, then
		/// disconnects. Any exception is logged with the machine name, which also raises
		/// ErrorCount, and the machine is marked FAILED and cleaned up.
		/// </summary>
		private void Execute(RemoteCmdClass r)
		{
			bool bPushSucceeded = false;
			try
			{
				UpdateMachineStatus( r.machineName, ProgressStatus.PROCESSING );
				r.Connect( r.remoteResource );
				r.PushPackage();
				r.ExecutePackage();
					
				String format = StringTable.GetString(Str.MSG_PACKAGE_EXECUTED_SUCCESSFULLY);
				String msg = String.Format("{0} -- {1}", r.machineName, format);
				LogIt( "", msg, ePQ_NOTIFY_TYPE.ePQNTY_LOG );

				UpdateMachineStatus( r.machineName, ProgressStatus.COMPLETED );

                r.DeletePackage();
				bPushSucceeded = true;	// No matter what happens now, we don't want
										// to delete the package a second time.
				
				if ( Task.RebootOnFinish && ErrorCount == 0)
				{
					// Skipped once any error has been logged anywhere in the task, because
					// ErrorCount is shared by all machines.
					r.Reboot( Task.RebootTimeout, Task.RebootMessage);
				}

				r.Disconnect(true);
					
			}
			catch (Exception e)
			{
				String format = StringTable.GetString(Str.ERR_MSG_EXCEPTION);
				String msg = String.Format("{0}, {1}", r.machineName, String.Format(format, e.Message));
				LogIt( "Execute", msg, ePQ_NOTIFY_TYPE.ePQNTY_ERROR );

				UpdateMachineStatus( r.machineName, ProgressStatus.FAILED );
				// Deletes only if the failure came before the normal delete, e.g. during
				// PushPackage; a failure in Reboot or Disconnect does not delete again.
				if ( !bPushSucceeded )
				{
					try
					{
						r.DeletePackage();
					}
					catch {}
				}
				r.Disconnect(true);
					
			}
			// Reached on success and after a handled failure, so each such machine counts toward
			// progress and frees its throttle slot.
			Interlocked.Increment( ref m_machinesProcessed );
			Interlocked.Decrement( ref m_threadCount );
			if ( Progress != null )
			{
				Progress( CurrentProgressStr, CurrentProgressPercent);
			}
		}

		/// <summary>
		/// Joins entries up to the first null, e.g. {"a.bat","b.bat",null} gives "a.bat,b.bat". An
		/// empty or leading-null array gives "", and a null array is logged and also gives "".
		/// </summary>
		private String CreateDelimitedList(String[] strArr, char cDelimiter)
		{
			String strDelimitedList;
			try 
			{
				StringBuilder stbPackageScriptList = new StringBuilder(strArr.Length + cDelimiter*strArr.Length);
				foreach (String s in strArr)
				{
					if (s == null)
					{
						break;
					}
					stbPackageScriptList.Append(s + cDelimiter);
				}

				if (stbPackageScriptList.Length > 0)
				{
					// Drops the delimiter appended after the last entry.
					strDelimitedList =
						stbPackageScriptList.Remove(stbPackageScriptList.Length-1, 1).ToString();
				}
				else 
				{
					strDelimitedList = "";
				}

				return strDelimitedList;
			}
			catch (Exception e)
			{
				String format = StringTable.GetString(Str.ERR_MSG_EXCEPTION);
				String msg = String.Format( format, e.Message);
				LogIt( "CreateDelimitedList", msg, ePQ_NOTIFY_TYPE.ePQNTY_ERROR);
			}

			return string.Empty;
		}


		/// <summary>
		/// A GroupSize of 0 makes one group holding every machine. Otherwise machines are cut into
		/// chunks of GroupSize in order, e.g. five machines with size 2 give {a,b}, {c,d},
		/// {e,null}. A null machine list or a negative size throws; the exception is logged and the
		/// groups built so far are kept.
		/// </summary>
		private void CreateMachineGroups()
		{
			try
			{
				for ( int currIndex = 0; currIndex < Task.DestinationMachines.Length;)
				{
					String[] group;
					if ( Task.GroupSize == 0 )
					{
						group = new String [Task.DestinationMachines.Length];
						Task.DestinationMachines.CopyTo( group, 0 ) ;
						// Ends the outer loop after this single group.
						currIndex = Task.DestinationMachines.Length;
					}
					else
					{
						// create new group array
						group = new String [Task.GroupSize];

						// populate new group
						for ( int newGroupIndex = 0; 
							( (newGroupIndex < Task.GroupSize) && ( currIndex < Task.DestinationMachines.Length ) ); 
							newGroupIndex++)
						{
							group[newGroupIndex] = Task.DestinationMachines[currIndex++];
						}
					}
					// add group to machine group list
					m_machineGroups.Add(group);
				}
			}
			catch (Exception e)
			{
				String format = StringTable.GetString(Str.ERR_MSG_EXCEPTION);
				String msg = String.Format( format, e.Message);
				LogIt( "CreateMachineGroups", msg, ePQ_NOTIFY_TYPE.ePQNTY_ERROR);
			}
		}

		/// <summary>
		/// Also serves as the error counter: each ERROR entry bumps ErrorCount and appends to
		/// PushErrors. The entry is written to the log only when the log has a file name.
		/// Exceptions are swallowed, so a logging failure does not reach the caller.
		/// </summary>
		public void LogIt( String src, String msg, ePQ_NOTIFY_TYPE type)
		{
			try
			{
				// Machines finish on several pool threads at once.
				lock (this)
				if ( type == ePQ_NOTIFY_TYPE.ePQNTY_ERROR )
				{
					ErrorCount += 1;
					PushErrors += msg;
					PushErrors += System.Environment.NewLine; // so that lines of text are seperate
				}

				// The lock covers only the error update above; Notify runs outside it.
				if ( Log.FileName.Length > 0 )
				{
					Log.Notify( ToString(), type, PQ_NOTIFY_PRIORITY.ePQNFY_MEDIUM, 0, msg, src, DateTime.Now );
				}
			}
			catch {}
		}

		/// <summary>
		/// Only stops further dispatch; machines already dispatched finish and are still awaited by
		/// ProcessTask.
		/// </summary>
		public void Cancel()
		{
			CancelRequested = true;
		}

		/// <summary>
		/// Invoked on whichever pool thread is running Execute for that machine.
		/// </summary>
		public void UpdateMachineStatus( String name, ProgressStatus status )
		{
			if ( m_machineStatusDelegate != null )
			{
				m_machineStatusDelegate( name, status );
			}
		}

		//
		// Accessors/Mutators
		//

		public PushTask Task
		{
			get
			{
				return m_currTask;
			}
			
			set
			{
				m_currTask = value;
			}
		}

		public int MaxRemoteThreads
		{
			get
			{
				return m_maxRemoteThreads;
			}
			
			set 
			{ 
				m_maxRemoteThreads = value;
			}
		}

		public NotifyLogClass Log
		{
			get
			{
				return m_log;
			}
			
			set
			{
				m_log = value;
			}
		}

		public ProgressCallback Progress
		{
			get
			{
				return m_progCallback;
			}
			
			set
			{
				m_progCallback = value;
			}
		}

		public ProgressStrType ProgressStyle
		{
			get
			{
				return m_progStyle;
			}
			
			set
			{
				m_progStyle = value;
			}
		}

		/// <summary>
		/// Truncates toward zero, e.g. 3 of 8 machines gives 37.5, returned as 37.
		/// </summary>
		public int CurrentProgressPercent
		{
			get 
			{
				// Prevent division by zero
				if ( Task.DestinationMachines.Length > 0 )
				{
					return (int)( (float)( (float)MachinesProcessed/(float)Task.DestinationMachines.Length) * 100 );
				}
				else
				{
					return 0;
				}
			}
		}

		/// <summary>
		/// MACHINES_PROCESSED shows processed against total while work remains, then successes as
		/// processed minus ErrorCount, e.g. 10 of 10 with 2 errors formats 8 and 10.
		/// </summary>
		public String CurrentProgressStr
		{
			get
			{
				String strProgress;
				switch (ProgressStyle)
				{
					case ProgressStrType.MACHINES_PROCESSED:
						if (m_machinesProcessed < Task.DestinationMachines.Length)
						{
							String format1 = StringTable.GetString(Str.MSG_PROGRESS_MACHINES_PROCESSED);
							strProgress = String.Format(format1, MachinesProcessed, Task.DestinationMachines.Length);
						}
						else
						{
							String format2 = StringTable.GetString(Str.MSG_PROGRESS_MACHINES_COMPLETED);
							strProgress = String.Format(format2, MachinesProcessed-ErrorCount, Task.DestinationMachines.Length);

						}
						break;
					case ProgressStrType.PERCENT_COMPLETED:
                        int percent = CurrentProgressPercent;
                        String format = StringTable.GetString(Str.MSG_PROGRESS_PERCENT_COMPLETED);
                        strProgress = String.Format(format, percent);
						break;
					default:
						goto case ProgressStrType.PERCENT_COMPLETED;
				}
				return strProgress;
			}
		}

		/// <summary>
		/// Clamped to the machine count; the raw counter itself is left unchanged.
		/// </summary>
		public int MachinesProcessed
		{
			get
			{
				if ( m_machinesProcessed <= Task.DestinationMachines.Length)
				{
					return m_machinesProcessed;
				}
				else
				{
					return Task.DestinationMachines.Length;
				}
			}
			
			set
			{
				m_machinesProcessed = value;
			}
		}

		public int ErrorCount
		{
			get
			{
				return m_errorCount;
			}
			
			set
			{
				m_errorCount = value;
			}
		}

		public String ScriptList
		{
			get
			{
				return m_scriptList;
			}
			
			set
			{
				m_scriptList = value;
			}
		}

		public String FileList
		{
			get
			{
				return m_fileList;
			}
			
			set
			{
				m_fileList = value;
			}
		}

		/// <summary>
		/// Static, reading the in-flight count shared by all instances.
		/// </summary>
		public static int ThreadCount
		{
			get
			{
				return m_threadCount;
			}
			
			set
			{
				m_threadCount = value;
			}
		}

		public bool CancelRequested
		{
			get
			{
				return m_bCancelRequested;
			}
			
			set
			{
				m_bCancelRequested = value;
			}
		}

		public String PushErrors
		{
			get
			{
				return m_sPushErrors;
			}
			
			set
			{
				m_sPushErrors = value;
			}
		}

		/// <summary>
		/// Write-only and additive: each assignment adds a handler to m_machineStatusDelegate
		/// instead of replacing it.
		/// </summary>
		public MachineStatusDelegate StatusDelegate
		{
			set
			{
				m_machineStatusDelegate += value;
			}
		}
	}
}
