using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

using V2iConsoleControls;
using System.IO;
using System.Threading;
using System.Globalization;
using System.Diagnostics;

using System.Resources;

using PQSCHEDULERLib;
using System.Windows.Forms.Design;

namespace V2iProtectorView
{
	/// <summary>
	/// Summary description for ProtectorUtils.
	/// </summary>
	public class ProtectorUtils
	{
		public ProtectorUtils()
		{
		}
	
		/*===========================================================
		* NAME: GetNextRunTimeString
		*
		* DESCRIPTION: Returns string indicating the next run time for
		* a schedule task in the local time zone.
		*
		* PARAMETERS: Schedule task 
		*
		* RETURNS:  String with the next run time
		*
		*=================================================================*/
		public static string GetNextRunTimeString(PQSCHEDULERLib.Task task)
		{
			string sRunTime = StringTable.GetString(Str.IMAGEJOB_NOT_SCHEDULED);
		
			try
			{
				// Reading NextRunTime throws for a task with no valid schedule, which leaves the
				// "not scheduled" text in place.
				System.DateTime dtNextRunTimeUTC = ((IPQTask)task).NextRunTime;
			
				// Returned Universal Coordinated Time (UTC), so convert to local time zone
				dtNextRunTimeUTC = dtNextRunTimeUTC.ToLocalTime();
				// The current culture's default date and time format is used.
				sRunTime = dtNextRunTimeUTC.ToString();
			}
			catch (Exception)
			{
				/* illegal value don't display*/;
			}

			return sRunTime;
		}

		public static bool IsNextRunTimeValid(PQSCHEDULERLib.Task task)
		{
			bool bRunTimeValid = false;
		
			try
			{
				// Only whether this read throws matters. The value itself is not used.
				System.DateTime dtNextRunTimeUTC = ((IPQTask)task).NextRunTime;
				bRunTimeValid = true;
			}
			catch (Exception)
			{
				// Exception will occur when checking a task that's not valid	
			}

			return bRunTimeValid;
		}


		// SHARED_RES_FOLDER is the path to the shared resource folder
		// within the Protector installation
		public static string SHARED_RES_FOLDER = System.Environment.CurrentDirectory + "\\..\\Shared";
		private static Process helpProcess = null;

		/// <summary>
		/// This is captured once, from the thread that first uses this class. Later changes to the
		/// thread's UI culture do not change the folder chosen.
		/// </summary>
		private static CultureInfo CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
	
		//*****************************************************************************
		// GetLocaleFolder
		//
		// This static method returns the sub-folder that contains the localized contents
		// of a particular system folder
		//*****************************************************************************
		public static string GetLocaleFolder()
		{
			return GetLocaleFolder(SHARED_RES_FOLDER);
		}

		public static string GetLocaleFolder(string sLocaleBase)
		{
			if (sLocaleBase.EndsWith("\\") == false)
				sLocaleBase += "\\";

			// Path with just the 2-letter language code
			string path = sLocaleBase + CurrentCulture.TwoLetterISOLanguageName;

			// If we're not using a generic locale, e.g. "fr")
			if (!CurrentCulture.IsNeutralCulture)
			{
				// Check if a locale-specific folder exists, e.g. "en\US"
				string path2 = sLocaleBase + CurrentCulture.Name.Replace("-", "\\");

				// A region folder such as "fr\CA" for culture "fr-CA" is used only if it exists.
				// Otherwise the plain "fr" folder is tried.
				if (System.IO.Directory.Exists(path2))
				{
					path = path2;
				}
			}

			// If the language folder doesn't exist, use the default "en"
			if (System.IO.Directory.Exists(path) == false)
			{
				// The "en" fallback is returned without checking that it exists.
				return sLocaleBase + "en";
			}
			else
			{
				return path;
			}
		}

		//*****************************************************************************
		// BrowseImage
		//
		// This function will launch the viewer registered for image files
		//*****************************************************************************
		public static void BrowseImage(string sImageFileName)
		{
			RegistryKey key = null;
			
			try
			{
				// When we open the pqi key see if we can find where windows has the shell
				// commands to open windows viewer, if we can then we can be reasonably sure
				// the viewer exists
				key = Registry.ClassesRoot.OpenSubKey("pqiFile\\Shell\\open\\command");
				// A missing key is turned into an exception so it shows the same error message as
				// any other launch failure.
				if (key == null)
					throw new FileNotFoundException();

				// Get the value for the default key
				string command = (string)key.GetValue("");

				// Extract the filename from the shell command line
				int pos1 = command.IndexOf("\"",1);
				// The command must start with a quoted program path. For "\"C:\V\view.exe\"
				// \"%1\"" the closing quote is at 14, giving Substring(1, 13) = C:\V\view.exe. An
				// unquoted command gives pos1 = -1, and the exception lands in the error box
				// below.
				string sPgmPath = command.Substring(1, pos1 - 1);

				// The image path is quoted so that names with spaces reach the viewer as one
				// argument.
				Process.Start(sPgmPath, "\"" + sImageFileName + "\"");
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(StringTable.Format(Str.ERR_LAUNCH_IMAGE_BROWSER, ex.Message),
					StringTable.GetString(Str.LINK_BASIC_RESTOREFILES),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if (key != null)
					key.Close();
			}
		}


		/* Following functions used to retrieve real path when a mapped drive is selected using save image wizard.
         * This is done because during imaging pqrdisk APi prepends "\Device\LanmanRedirector" to the path and 
         * as result user ends up saving the image file in device path. 
         * (Defect # s9956,  s9888 and s9260) 
         */
        #region MappedDriveResolverEx

        //<summary>
        //  Takes a path and returns the unmapped version
        // If path is a mapped drive letter, the UNC format is returned
        // otherwise an ArgumentException is thrown.
        //</summary>
        public static string NetGetConnection(string localName)
        {
            int length = 300;
            System.Text.StringBuilder sb = new System.Text.StringBuilder(length);
            // length is in characters and is updated by the call. Any nonzero result, such as an
            // unmapped name or a buffer shorter than 300, becomes an ArgumentException.
            int rc = WNetGetConnection(localName, sb, ref length);
            if (rc != 0)
            {
                throw new ArgumentException();
            }

            return sb.ToString();
        }

        //<summary>
        // P/Invoke for GetDriveType and WNetGetConnection.
        // GetDriveType determines whether a disk drive is a removable, fixed, CD-ROM, RAM disk, or network drive.
        //</summary>
        #region Unmanaged Implementation
        [DllImport("mpr.dll", EntryPoint = "WNetGetConnection")]
        private static extern int WNetGetConnection(string localName, System.Text.StringBuilder remoteName, ref int remoteNameLength);

        [DllImport("Kernel32.dll", EntryPoint = "GetDriveType")]
        private static extern int GetDriveType(string sRootPathName);
        #endregion Unmanaged Implementation

        /// <summary>
        /// Returns true if objSaveImage's root path on a disk drive is a network drive i.e., Mapped to local drive or a valid UNC path . 
        /// This check is added instead of CPQRDisk::DriveType() as the save path is getting pre-pended. 
        /// Defect # s9956, s9888 and s9260
        /// </summary>
        /// <param name="sRootPathName"> Save Image path. </param>
        /// <returns></returns>
        public static bool IsFileLocationOnNetwork(string sRootPathName)
        {
            bool bOnNetwork = false; 
            try
            {
                #region UnManaged implementation to work on Win98 aswell as Win2K
                // Paths shorter than two characters count as local. A null path throws and is
                // caught, which also returns false.
                if (sRootPathName.Length >= 2)
                {
                    // Get first two charaters of the  this is sued with sRootPathName member parameter
                    if (sRootPathName[1] == ':')
                    {
                        // drive letter
                        
                        sRootPathName = sRootPathName.Substring(0, 2) + "\\";
                        int driveType = GetDriveType(sRootPathName);
                        // 4 is DRIVE_REMOTE.
                        if (driveType == 4)
                        {
                            bOnNetwork = true;
                        }
                    }

                    // UNC path 
                    else if (sRootPathName.Substring(0, 2) == "\\\\")
                    {
                        bOnNetwork = true;
                    }
                }

                #endregion UnManaged Implementation to work on Win98 aswell as Win2K
            }
            catch (System.Exception)
            {
                // No need to do issue a file; Safe not to do anything as bOnNetwork will return false. 
            }
            return bOnNetwork;
        }
        #endregion MappedDriveResolverEx

		public static void DisplayHelp(string topic)
		{		
			try
			{
				string helpFile = ProtectorUtils.GetLocaleFolder() + "\\Help.chm";

				// Check if process is not active then add handler so in case a crash occurs
				// the mapped file will be closed and cleaned up.
				if (helpProcess == null)
				{
					// The exit handler is added only while helpProcess is null, which is the first
					// call or after HelpWindowClose has reset it. This keeps it from being added
					// on every call.
					Application.ApplicationExit += new EventHandler(HelpWindowClose);
				}
				// Only one help window is kept. An open one is closed before opening another for
				// the new topic.
				if (helpProcess != null && !helpProcess.HasExited)
				{
					helpProcess.Kill();
					helpProcess = null;
				}
				helpProcess = new Process();
				// Invoke the html help engine by passing in the path to the help file as an argument
				helpProcess.StartInfo.FileName = "hh.exe";
				if (topic != null)
				{
					// hh.exe takes "file.chm::topic" to open a topic inside the help file.
					helpProcess.StartInfo.Arguments = helpFile + "::" + topic;
				}
				else
				{
					helpProcess.StartInfo.Arguments = helpFile;
				}
				// Any failure to start help is ignored, with no message shown.
				helpProcess.Start();
			}
			catch (Exception)
			{
			}
		}

		//*****************************************************************************
		// HelpWindowClose
		//
		// Called when the application exit event is fired
		//*****************************************************************************
		public static void HelpWindowClose(System.Object sender, EventArgs x)
		{
			try
			{
				if (helpProcess != null && !helpProcess.HasExited)
				{
					helpProcess.Kill();
					// Reset to null so the next DisplayHelp adds the exit handler again.
					helpProcess = null;
				}
			}
			catch (Exception e)
			{
				e.GetType();
			}
		}

		const string S_REG_PATH_EXPLORER	= @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";
		const string S_REG_VALUE_HIDDEN		= "Hidden";
		const int N_REG_DATA_SHOW_HIDDEN_FILES		= 1; 
		const int N_REG_DATA_HIDE_HIDDEN_FILES		= 2; 

		//*****************************************************************************
		// ShellSetShowHiddenFiles
		//
		// Shell function to set whether hidden files will be shown or not when opening
		// up a shell browse dialog.  

		// Parameters:
		//		bShow:		True if hidden files will be displayed in shell dialog browsing window
		//
		//	Returns:		Current display state before function called
		//
		//*****************************************************************************
		public static bool ShellSetShowHiddenFiles(bool bShow)
		{
			RegistryKey keyExplorer = Registry.CurrentUser.OpenSubKey(S_REG_PATH_EXPLORER, true); // open with write access
		
			// The key and a DWORD "Hidden" value must exist. Otherwise this throws to the caller.
			int nRegValue = (int)keyExplorer.GetValue(S_REG_VALUE_HIDDEN);
			int nNewRegValue = (bShow == true) ? N_REG_DATA_SHOW_HIDDEN_FILES : N_REG_DATA_HIDE_HIDDEN_FILES;
			if (nNewRegValue != nRegValue)
			{
				// only set registry if it needs to be changed
				keyExplorer.SetValue(S_REG_VALUE_HIDDEN, nNewRegValue);
			}
			keyExplorer.Close();

			// return the current state before it  was changed
			return (nRegValue == N_REG_DATA_SHOW_HIDDEN_FILES);
		}
		

		//*****************************************************************************
		// ShellBrowseForFolder
		//
		// Utility function to launch the BrowseForFolder window from COM SH dll. 
		// Common browse for folder function used throughout the console application

		// Parameters:
		//		frmParent	:	Parent form that the shell window is to be launched from
		//		sCaption	:	Window caption of the shell dialog window
		//		nFlags		:	Flags enumeration for the different styles that the Shell dialog make use of
		//		nRootFolder	:	ID of the root folder that the browse window will start from
		//	
		//	Returns:		String containing the selected folder, or null if the dialog was cancelled
		//
		//***************************************************************************** 
		public static string ShellBrowseForFolder(Form frmParent, string sCaption, BrowseFlags nFlags, 
			FolderID nFolder, bool bShowHidden, string sDefaultFolder)
		{			
			ShellFolderBrowser  folderBrowser = new ShellFolderBrowser();

			folderBrowser.Title			= sCaption;
			// NewDialogStyle and ValidateSelection are always added to the caller's flags.
			folderBrowser.BrowseFlags	= nFlags | BrowseFlags.NewDialogStyle | BrowseFlags.ValidateSelection;
			folderBrowser.RootFolder	= nFolder;


			// sDefaultFolder must not be null. An empty value starts at the last folder chosen for
			// that root: MyComputer uses the local folder, any other root uses the network folder.
			if (sDefaultFolder.Length > 0)
				folderBrowser.InitFolderPath = sDefaultFolder;
			else // use last selection
				{
				if (nFolder == FolderID.MyComputer)
					folderBrowser.InitFolderPath = SAVE_IMAGE_LOCAL_FOLDER;
				else
					folderBrowser.InitFolderPath = SAVE_IMAGE_NETWORK_FOLDER;
				}

			// launch the browse dialog
			bool bOk = folderBrowser.ShowDialog();
			if (bOk == true)
			{
				// don't allow network root to be selected
				if (folderBrowser.SelectedPath.Length == 0)
				{
					// An empty SelectedPath is rejected, and the remembered folder is left
					// unchanged.
					MessageBox.Show(StringTable.GetString(Str.ERR_INVALID_FOLDER), frmParent.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return null;
				}

				// save the result
				if (nFolder == FolderID.MyComputer)
					SAVE_IMAGE_LOCAL_FOLDER = folderBrowser.SelectedPath;
				else
					SAVE_IMAGE_NETWORK_FOLDER = folderBrowser.SelectedPath;

				
				// The remembered folder is updated only after a non-empty selection.
				return folderBrowser.SelectedPath;
				}
			else return null;
			}


			
		// SAVE_IMAGE_NETWORK_FOLDER and SAVE_IMAGE_LOCAL_FOLDER maintain the last used save image
		// path on local and network folders. Having separate variables for the local and network
		// folders helps to provide a better user experience as only one dialog needs to be shown
		public static string SAVE_IMAGE_LOCAL_FOLDER	= "";
		/// <summary>
		/// These statics are shared by every caller in the process. An empty string means nothing
		/// has been chosen yet.
		/// </summary>
		public static string SAVE_IMAGE_NETWORK_FOLDER	= "";	
	
		// RESTORE_IMAGE_*_FOLDER serves the same purpose for remembering the path to the last
		// restored image
		public static string RESTORE_IMAGE_LOCAL_FOLDER	= "";
		public static string RESTORE_IMAGE_NETWORK_FOLDER = "";

		//	fixLineFeeds fixes strings that are missing their carriage returns
		//
		//	PARAMETERS:
		//		sIn		:	string to fix
		//
		//	RETURNS:
		//		string with carrige return followed by line feed
		//
		public static string FixLineFeeds(string sIn)
		{
			string sOut="";
			int loc=0;

			sOut = sIn;
			// Each lone '\n' gets a '\r' inserted before it, so "a\nb\r\nc" becomes "a\r\nb\r\nc".
			// Existing "\r\n" pairs are left as they are, an empty string comes back unchanged,
			// and sIn must not be null.
			while( (loc = sOut.IndexOf('\n',loc)) != -1)
			{
				if (loc != -1)
				{
					// Checking loc == 0 first keeps sOut[loc-1] from indexing before the start of
					// the string.
					if (loc == 0 || sOut[loc-1] != '\r')
					{
						sOut = sOut.Insert(loc,"\r");
						// After an insert, loc points at the new '\r'. This step and the one below
						// move past both it and the '\n', so the same newline is not found again.
						loc++;
					}
					loc++;
				}
			}
			return sOut;
		}
	}
}
