/*
 * Serializable description of one push job: package sources, scripts, target machines, remote
 * config and directories, log location, credentials, grouping and pacing, reboot options and
 * arguments. Push reads it and may change it, filling RemoteWorkingDir and growing PackageSource.
 * The constructor presizes the argument, source and script arrays to 32 null slots, and consumers
 * stop at the first null, so entries must be packed from index 0. Two tasks are equal when their
 * Name and Description match.
 */
using System;

namespace Push
{
	[Serializable()]
	public class PushTask
	{
		//
		// Members
		//

        
        private String              m_name;
        private String              m_description;
		/// <summary>
		/// Used up to the first null; Push may replace this array with a longer one that holds a
		/// generated script.
		/// </summary>
		private String[]			m_pkgSource;
		/// <summary>
		/// Not preallocated: it stays null until set, and Push's progress properties read its
		/// Length.
		/// </summary>
		private String[]			m_destMachines;
		private String[]			m_pkgScripts;
		/// <summary>
		/// Its file name without extension is replaced in the script list by the generated script's
		/// name.
		/// </summary>
		private String				m_remoteConfigFile;
		private String				m_configVariableFile;
		private String				m_destinationDir;
		/// <summary>
		/// When empty, Push copies DestinationDir into it.
		/// </summary>
		private String				m_remoteWorkingDir;
		private String				m_remoteResource;
        /// <summary>
        /// Null or empty means the process's current directory.
        /// </summary>
        private String				m_logFilePath;
        /// <summary>
        /// Null or empty means the padded default log name.
        /// </summary>
        private String				m_logFileName;
		private String				m_rebootMessage;
		private String				m_userName;
		private String				m_password;
		private String				m_domain;
		/// <summary>
		/// 0 puts every machine in one group; a positive value cuts the list into groups of that
		/// size.
		/// </summary>
		private Int32				m_groupSize;
		/// <summary>
		/// Passed straight to Thread.Sleep between groups, so it is in milliseconds.
		/// </summary>
		private Int32				m_groupPushInterval;
		/// <summary>
		/// In seconds; Push multiplies it by 1000 before sleeping after each machine.
		/// </summary>
		private Int32				m_singlePushInterval;
		private Boolean             m_rebootOnFinish;
		private Int32				m_rebootTimeout;
		/// <summary>
		/// Filled from index 0; the first null ends the list Push passes to each machine.
		/// </summary>
		private Argument[]			m_aArguments = null;
		/// <summary>
		/// True unless changed; copied to each machine's command object.
		/// </summary>
		private bool				m_bUseDefaultContext = true;

		/// <summary>
		/// Slot count for the argument, source and script arrays.
		/// </summary>
		private const int MAX_ARGUMENTS = 32;

		//
		// Constructors
		//

		public PushTask()
		{
			m_rebootOnFinish = false;
			m_aArguments = new Argument[MAX_ARGUMENTS];
			m_pkgSource = new String[MAX_ARGUMENTS];
			m_pkgScripts = new String[MAX_ARGUMENTS];
		}

		public String Name 
		{
			get 
			{
				return m_name; 
			}
			
			set 
			{
				m_name = value;
			}
		}

		public String Description 
		{
			get 
			{
				return m_description; 
			}
			
			set 
			{
				m_description = value;
			}
		}

		public String[] PackageSource 
		{
			get 
			{
				return m_pkgSource; 
			}
			
			set 
			{
				m_pkgSource = value;
			}
		}

		public String[] DestinationMachines 
		{
			get 
			{
				return m_destMachines; 
			}
			
			set 
			{
				m_destMachines = value;
			}
		}

		public String[] PackageScripts 
		{
			get 
			{
				return m_pkgScripts; 
			}
			
			set 
			{
				m_pkgScripts = value;
			}
		}

		public String RemoteConfigFile 
		{
			get 
			{
				return m_remoteConfigFile; 
			}
			
			set 
			{
				m_remoteConfigFile = value;
			}
		}

		public String LogFilePath 
		{
			get 
			{
				return m_logFilePath; 
			}
			
			set 
			{
				m_logFilePath = value;
			}
		}

		public String LogFileName 
		{
			get 
			{
				return m_logFileName; 
			}
			
			set 
			{
				m_logFileName = value;
			}
		}

		public Int32 GroupSize 
		{
			get 
			{
				return m_groupSize; 
			}
			
			set 
			{
				m_groupSize = value;
			}
		}

		public Int32 GroupPushInterval 
		{
			get 
			{
				return m_groupPushInterval; 
			}
			
			set 
			{
				m_groupPushInterval = value;
			}
		}

		public Int32 SinglePushInterval 
		{
			get 
			{
				return m_singlePushInterval; 
			}
			
			set 
			{
				m_singlePushInterval = value;
			}
		}

		public String DestinationDir
		{
			get 
			{
				return m_destinationDir; 
			}
			
			set 
			{
				m_destinationDir = value;
			}
		}

		public String RemoteWorkingDir
		{
			get 
			{
				return m_remoteWorkingDir; 
			}
			
			set 
			{
				m_remoteWorkingDir = value;
			}
		}

		public String RemoteResource
		{
			get 
			{
				return m_remoteResource; 
			}
			
			set 
			{
				m_remoteResource = value;
			}
		}

		public Boolean RebootOnFinish
		{
			get 
			{
				return m_rebootOnFinish; 
			}
			
			set 
			{
				m_rebootOnFinish = value;
			}
		}

		public String RebootMessage
		{
			get 
			{
				return m_rebootMessage; 
			}
			
			set 
			{
				m_rebootMessage = value;
			}
		}

		public Int32 RebootTimeout
		{
			get 
			{
				return m_rebootTimeout; 
			}
			
			set 
			{
				m_rebootTimeout = value;
			}
		}

		public String ConfigVariableFile
		{
			get 
			{
				return m_configVariableFile; 
			}
			
			set 
			{
				m_configVariableFile = value;
			}
		}



		public String UserName
		{
			get 
			{
				return m_userName; 
			}
			
			set 
			{
				m_userName = value;
			}
		}

		public String Password
		{
			get 
			{
				return m_password; 
			}
			
			set 
			{
				m_password = value;
			}
		}

		public Argument[] Arguments
		{
			get 
			{
				return m_aArguments; 
			}
			
			set 
			{
				m_aArguments = value;
			}
		}

		public String Domain
		{
			get 
			{
				return m_domain; 
			}
			
			set 
			{
				m_domain = value;
			}
		}

		public bool UseDefaultContext
		{
			get 
			{
				return m_bUseDefaultContext; 
			}
			
			set 
			{
				m_bUseDefaultContext = value;
			}
		}

        public override String ToString()
        {
            // May be null when Name was never set.
            return this.Name;
        }

        /// <summary>
        /// Identity is Name and Description only. A null obj is never equal; otherwise obj must be
        /// a PushTask, or the cast throws.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if ( obj == null )
            {
                return false;
            }
            PushTask pushTask = (PushTask) obj;

            if ( this.Name == pushTask.Name
                 && this.Description == pushTask.Description )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Calls Equals on pt1 when both operands are non-null; null operands compare by reference.
        /// </summary>
        public static bool operator == (PushTask pt1, PushTask pt2)
        {
            return Object.Equals(pt1, pt2);
        }

        public static bool operator != ( PushTask pt1, PushTask pt2)
        {
            // Same comparison as ==, negated.
            return ! Object.Equals(pt1, pt2);
        }

        /// <summary>
        /// Consistent with Equals, since equal Name and Description give equal sums. When both are
        /// null or empty, a fixed string's hash is used; otherwise null parts add 0, e.g. Name "A"
        /// with a null Description hashes as "A".GetHashCode().
        /// </summary>
        public override int GetHashCode()
        {
            if ( Name == null || Name.Length == 0 )
            {
                if ( Description == null || Description.Length == 0 )
                {
                    return "PushTask".GetHashCode();
                }
            } 
            return ( Name == null ? 0 : Name.GetHashCode() )
                 + ( Description == null ? 0 : Description.GetHashCode() );
        }
	}
}
