using System;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;

namespace V2iProtectorView
{
	/// <summary>
	/// This enumeration contains a list of string ids assoicated with the language neutral strings
	/// stored in the language neutral resource file.
	/// </summary>
	internal enum Str
	{
		/// <summary>
		/// The members have no explicit values, so the first one is 0 and each later member is one
		/// more than the one before. Adding, removing or reordering a member changes the number of
		/// every member after it, so any place that stores or compares these numbers will then
		/// point at a different key.
		/// </summary>
		TB_ROLLBACK_WELCOME_INTRO,
		/// <summary>
		/// Each wizard has a welcome title and an intro text. For rollback and restore the TB intro
		/// comes first, but for create job, create image and copy volume the title comes first. No
		/// code can reach one from the other by a fixed offset for all wizards.
		/// </summary>
		LABEL_ROLLBACK_WELCOME_TITLE,
		/// <summary>
		/// Keys are grouped by page. The prefix names the control kind: LABEL, COL, CB for check
		/// box, RB for radio button, GB or GROUP for group box, and TB for text box.
		/// </summary>
		LABEL_ROLLBACK_VOLUME_VOLUMES,				//"V&olumes:"
		/// <summary>
		/// The rollback, create image and volumes pages each note the same column texts: Name,
		/// Capacity, Used Space and Last Image. Each page has its own keys, so a wording change
		/// must be made in every key it should reach.
		/// </summary>
		COL_ROLLBACK_VOLUME_NAME,					//"Name"
		COL_ROLLBACK_VOLUME_SIZE,					//"Capacity"
		COL_ROLLBACK_VOLUME_USEDSPACE,				//"Used Space"
		COL_ROLLBACK_VOLUME_LASTIMAGE,				//"Last Image"
		LABEL_ROLLBACK_VOLUME_TITLE,				//"Volumes"
		LABEL_ROLLBACK_VOLUME_SUBTITLE,				//"Select a volume to restore with."
		LABEL_ROLLBACK_IMAGE_IMAGES,				//"&Images:"
		COL_ROLLBACK_IMAGE_VOLUME,					//"Volume"
		COL_ROLLBACK_IMAGE_TYPE,					//"Type"
		COL_ROLLBACK_IMAGE_DATECREATED,				//"Date Created"
		COL_ROLLBACK_IMAGE_LOCATION,				//"Location"
		LABEL_ROLLBACK_IMAGE_TITLE,					//"Images"
		LABEL_ROLLBACK_IMAGE_SUBTITLE,				//"Select an image to restore as the new partition."
		LABEL_ROLLBACK_FINISH_TITLE,				//"Completing the Rollback Wizard"
		/// <summary>
		/// The same restart note is noted for the rollback, restore, create image and copy volume
		/// finish pages. Each is its own key, so editing one leaves the other three as they were.
		/// </summary>
		LABEL_ROLLBACK_FINISH_NOTE,					//"Note: Before changes can take effect, the computer must be restarted. If other software is running or files are open, please save your work and close open files before restarting."
		LABEL_ROLLBACK_FINISH_SUMMARY,				//"You have chosen to perform the following roll back:"
		TB_RESTORE_WELCOME_INTRO,
		LABEL_RESTORE_WELCOME_TITLE,
		CB_RESTORE_OPTIONS_SETACTIVE,				//"Set created partition active"
		CB_RESTORE_OPTIONS_FILLDESTINATION,			//"Fill destination drive space if necessary"
		CB_RESTORE_OPTIONS_PREVERIFY,				//"Verify image file before restore"
		CB_RESTORE_OPTIONS_CHECKFORERRORS,			//"Check for errors after restore"
		LABEL_RESTORE_OPTIONS_PARTITIONTYPE,		//"Partition t&ype:"
		RB_RESTORE_OPTIONS_PRIMARYPARTITION,		//"&Primary"
		RB_RESTORE_OPTIONS_LOGICALPARTITION,		//"&Logical"
		LABEL_RESTORE_OPTIONS_DRIVELETTER,			//"Drive &letter:"
		LABEL_RESTORE_OPTIONS_TITLE,				//"Options"
		LABEL_RESTORE_OPTIONS_SUBTITLE,				//"Select the options to use during the restore operation."
		LABEL_RESTORE_OPTIONS_SELECT_OPTIONS,		//"Select &common options"
		LABEL_RESTORE_OPTIONS_ADVANCED_OPTIONS,		//"Select &advanced options"
		LABEL_RESTORE_LOCATION_LOCATIONTYPE,		//"Location selection"
		LABEL_RESTORE_LOCATION_TITLE,				//"Image Location"
		LABEL_RESTORE_LOCATION_SUBTITLE,			//"Select the type of location from which you are restoring an image."
		/// <summary>
		/// ImagePasswordForm shows this check box text as its instruction line. New wording has to
		/// read well both as a check box and as a plain statement.
		/// </summary>
		CB_RESTORE_LOCATION_PASSWORD_PROTECTED,		//"The image file is password protected."
		LABEL_RESTORE_FINISH_TITLE,					//"Completing the Restore Wizard"
		LABEL_RESTORE_FINISH_NOTE,					//"Note: Before changes can take effect, the computer must be restarted. If other software is running or files are open, please save your work and close open files before restarting."
		LABEL_RESTORE_FINISH_SUMMARY,				//"You have chosen to perform the following operations:"
		LABEL_RESTORE_DESTINATION_SELECT,			//"&Destinations:"
		COL_RESTORE_DESTINATION_VOLUME,				//"Destination"
		COL_RESTORE_DESTINATION_DISK,				//"Hard Disk"
		COL_RESTORE_DESTINATION_FILESYSTEM,			//"File System"
		COL_RESTORE_DESTINATION_SIZE,				//"Size (MB)"
		COL_RESTORE_DESTINATION_TYPE,				//"Type"
		/// <summary>
		/// The restore note lets the user pick one or more areas, while the copy volume note asks
		/// for one area only. The two notes are not interchangeable.
		/// </summary>
		LABEL_RESTORE_DESTINATION_NOTE,			//"Select destination space by selecting one or more unallocated or free space areas that are equal or larger than the original source space."
		LABEL_RESTORE_DESTINATION_TITLE,			//"Destinations"
		LABEL_RESTORE_DESTINATION_SUBTITLE,			//"Select destinations to use for the restore."
		LABEL_CREATEJOB_WELCOME_TITLE,
		TB_CREATEJOB_WELCOME_INTRO,
		LABEL_CREATEJOB_TYPE_TITLE,					//"Job Type"
		LABEL_CREATEJOB_TYPE_SUBTITLE,				//"Select the type of image job that you want to create."
		RB_CREATEJOB_TYPE_FULL,						//"&Full"
		RB_CREATEJOB_TYPE_INCREMENTAL,				//"&Incremental"
		LABEL_CREATEJOB_TYPE_FULLDESCR,				//"Full image jobs include entire volumes protected during the job (e.g., do not store only the changes)."
		LABEL_CREATEJOB_TYPE_INCREMENTALDESCR,		//"Incremental image jobs only contain the changes made to the previous image, which reduces the overall storage requirements."
		LABEL_CREATEJOB_TYPE_SELECT,				//"&Please select the type of image job to create:"
		LABEL_CREATEJOB_TYPE_NOTE,					//"Note: Incremental image jobs must match destinations and settings from their corresponding full image jobs."
		LABEL_CREATEJOB_FINISH_TITLE,				//"Completing the Create Job Wizard"
		LABEL_CREATEJOB_FINISH_SUMMARY,				//"You have chosen to create the following job:"
		/// <summary>
		/// The same text is noted again for LABEL_CREATEIMAGE_FINISH_COMMANDFILES. They are
		/// separate keys, so one can change without the other.
		/// </summary>
		LABEL_CREATEJOB_FINISH_COMMANDFILES,		//"Command files may be used to launch certain processes before and after the best uncorrupted image. For example, a virus scanner command file could be executed before the image is created. Another example would be creating a disk snapshot immediately before creating the image."
		LABEL_CREATEJOB_FINISH_NONE,				//"&None"
		LABEL_CREATEJOB_FINISH_INC_SCHEDULE,		//"An incremental image job can only be scheduled after a full image job has been created."
		CB_CREATEJOB_FINISH_RUNJOBNOW,				//"&Run the created job now"
		LABEL_CREATEIMAGE_WELCOME_TITLE,
		TB_CREATEIMAGE_WELCOME_INTRO,
		LABEL_CREATEIMAGE_VOLUME_VOLUMESTOBACKUP,	//"V&olumes to backup:"
		COL_CREATEIMAGE_VOLUME_NAME,				//"Name"
		COL_CREATEIMAGE_VOLUME_SIZE,				//"Capacity"
		COL_CREATEIMAGE_VOLUME_USEDSPACE,			//"Used Space"
		COL_CREATEIMAGE_VOLUME_LASTIMAGE,			//"Last Image"
		LABEL_CREATEIMAGE_VOLUME_TITLE,				//"Volumes"
		LABEL_CREATEIMAGE_VOLUME_SUBTITLE,			//"Select a volume to capture with the image."
		LABEL_CREATEIMAGE_SCRIPTS_CMDFILES,			//"Command files to execute during image job:"
		/// <summary>
		/// The five minutes is stated in plain text. Any timeout applied to command files has to be
		/// kept in step with it by hand.
		/// </summary>
		LABEL_CREATEIMAGE_SCRIPTS_TIMEOUT,			//"Command files will timeout after 5 minutes."
		/// <summary>
		/// The three script labels follow the job's order: pre-job, post-snapshot, post-job.
		/// </summary>
		LABEL_CREATEIMAGE_SCRIPTS_PREIMAGE,			//"Pre-job"
		LABEL_CREATEIMAGE_SCRIPTS_POSTSNAP,			//"Post-snapshot"
		LABEL_CREATEIMAGE_SCRIPTS_POSTIMAGE,		//"Post-job"
		LABEL_CREATEIMAGE_SCRIPTS_NOTE,				//"Note: Command files require additional software and may be used to set up pre and post scripts or command files to launch client software."
		LABEL_CREATEIMAGE_SCRIPTS_TITLE,			//"Command Files"
		LABEL_CREATEIMAGE_SCRIPTS_SUBTITLE,			//"Select command files to run before and after the image job."
		LABEL_CREATEIMAGE_SCHEDULE_CREATEBACKUPS,	//"Create &backups:"
		/// <summary>
		/// The incremental monthly choice comes before the incremental weekly one, the reverse of
		/// the weekly and monthly pair above it. Code that maps a choice to a key by offset has to
		/// follow this declared order.
		/// </summary>
		RB_CREATEIMAGE_SCHEDULE_ONCE,				//"Only once"
		RB_CREATEIMAGE_SCHEDULE_WEEKLY,				//"Weekly"
		RB_CREATEIMAGE_SCHEDULE_MONTHLY,			//"Monthly"
		RB_CREATEIMAGE_SCHEDULE_INCREMENTALMONTHLY,	//"Incremental monthly"
		RB_CREATEIMAGE_SCHEDULE_INCREMENTALWEEKLY,	//"Incremental weekly"
		RB_CREATEIMAGE_SCHEDULE_SAVEFORLATER,		//"Save for later by me"
		/// <summary>
		/// This has the same text as RB_CREATEIMAGE_SCHEDULE_SAVEFORLATER. It is kept as a separate
		/// key so the incremental page can change its wording without affecting the full-job page.
		/// </summary>
		RB_CREATEIMAGE_SCHEDULE_INCRSAVEFORLATER,	//"Save for later by me"
		LABEL_CREATEIMAGE_SCHEDULE_TITLE,			//"Schedule"
		LABEL_CREATEIMAGE_SCHEDULE_SUBTITLE,		//"Specify when to run the image job according to a schedule."
		CB_CREATEIMAGE_OPTIONS_VERIFYIMAGE,			//"Verify image file after creation"
		CB_CREATEIMAGE_OPTIONS_SPANIMAGE,			//"Span image over files of approximately equal size"
		LABEL_CREATEIMAGE_OPTIONS_MEGABYTES,			//"MB:"
		LABEL_CREATEIMAGE_OPTIONS_QUOTANOTE,		//"Note: Incrementals count toward the storage quota."
		CB_CREATEIMAGE_OPTIONS_QUOTA,				//"Limit sto&rage quota to approximately:"
		LABEL_CREATEIMAGE_OPTIONS_COMPRESSION,		//"&Compression:"
		LABEL_CREATEIMAGE_OPTIONS_DESCRIPTION,		//"Image job &description (optional):"
		LABEL_CREATEIMAGE_OPTIONS_MAXQUOTA,			//"Maximum image file size:"
		LABEL_CREATEIMAGE_OPTIONS_SPANIMAGESIZE,	//"Image file size:"
		LABEL_CREATEIMAGE_OPTIONS_TITLE,			//"Options"
		LABEL_CREATEIMAGE_OPTIONS_SUBTITLE,			//"Select the options that you want to use for the image job."
		LINK_CREATEIMAGE_OPTIONS_ADVANCEDOPTIONS,	//"Show advanced options"
		LABEL_CREATEIMAGE_LOCATION_TITLE,			//"Image Location"
		LABEL_CREATEIMAGE_LOCATION_SUBTITLE,		//"Select the type of location where the image is to be stored."
		LABEL_CREATEIMAGE_LOCATION_LOCATIONTYPE,	//"Select a location type:"
		LABEL_CREATEIMAGE_FINISH_TITLE,				//"Completing the Create Image Wizard"
		LABEL_CREATEIMAGE_FINISH_NOTE,				//"Note: Before changes can take effect, the computer must be restarted. If other software is running or files are open, please save your work and close open files before restarting."
		LABEL_CREATEIMAGE_FINISH_SUMMARY,			//"You have chosen to perform the following operations:"
		LABEL_CREATEIMAGE_FINISH_COMMANDFILES,		//"Command files may be used to launch certain processes before and after the best uncorrupted image. For example, a virus scanner command file could be executed before the image is created. Another example would be creating a disk snapshot immediately before creating the image."
		LABEL_CREATEIMAGE_FINISH_TO,				//"&to:"
		LABEL_COPYVOLUME_WELCOME_TITLE,
		TB_COPYVOLUME_WELCOME_INTRO,
		COL_COPYVOLUME_SOURCE_NAME,					//"Source"
		COL_COPYVOLUME_SOURCE_SIZE,					//"Capacity"
		COL_COPYVOLUME_SOURCE_USEDSPACE,			//"Used Space"
		LABEL_COPYVOLUME_SOURCE_TITLE,				//"Source"
		LABEL_COPYVOLUME_SOURCE_SUBTITLE,			//"Select the source to copy from."
		LABEL_COPYVOLUME_SOURCE_SOURCEVOLUME,		//"Source V&olume:"
		CB_COPYVOLUME_OPTIONS_SETACTIVE,			//"Set created partition active"
		CB_COPYVOLUME_OPTIONS_FILLDESTINATION,		//"Fill destination drive space if necessary"
		CB_COPYVOLUME_OPTIONS_CHECKFORSRCERRORS,	//"Check for errors on source after copy"
		CB_COPYVOLUME_OPTIONS_CHECKFORDESTERRORS,	//"Check for errors on destination after copy"
		LABEL_COPYVOLUME_OPTIONS_PARTITIONTYPE,			//"Partition t&ype:"
		RB_COPYVOLUME_OPTIONS_PRIMARY,				//"&Primary"
		RB_COPYVOLUME_OPTIONS_LOGICAL,				//"&Logical"
		LABEL_COPYVOLUME_OPTIONS_DRIVELETTER,		//"Drive &letter:"
		LABEL_COPYVOLUME_OPTIONS_TITLE,				//"Options"
		LABEL_COPYVOLUME_OPTIONS_SUBTITLE,			//"Select the options to use during the copy operation."
		CB_COPYVOLUME_OPTIONS_SMARTSECTOR,		//"Use Smart Sector Copy"
		CB_COPYVOLUME_OPTIONS_BADSECTORS,		//"Ignore bad source sectors after copy"
		LABEL_COPYVOLUME_OPTIONS_ADVANCED,		//"Select advanced options"
		RB_COPYVOLUME_OPTIONS_COPYMBR,
		LABEL_COPYVOLUME_FINISH_TITLE,				//"Completing the Copy Volume Wizard"
		LABEL_COPYVOLUME_FINISH_NOTE,				//"Note: Before changes can take effect, the computer must be restarted. If other software is running or files are open, please save your work and close open files before restarting."
		LABEL_COPYVOLUME_FINISH_SUMMARY,			//"You have chosen to perform the following copy:"
		LABEL_COPYVOLUME_FINISH_BACKUP,				//"Back up destination volume to:"
		LABEL_COPYVOLUME_FINISH_NONE,				//"&None"
		/// <summary>
		/// These column keys repeat COL in the middle of their names, as in
		/// COL_COPYVOLUME_DESTINATION_COL_DEST, and must be written that way. The matching restore
		/// keys do not repeat it.
		/// </summary>
		COL_COPYVOLUME_DESTINATION_COL_DEST,		//"Destination"
		COL_COPYVOLUME_DESTINATION_COL_DISK,		//"Hard Disk"
		COL_COPYVOLUME_DESTINATION_COL_FILESYSTEM,	//"File System"
		COL_COPYVOLUME_DESTINATION_COL_SIZE,		//"Size (MB)"
		COL_COPYVOLUME_DESTINATION_COL_TYPE,		//"Type"
		LABEL_COPYVOLUME_DESTINATION_NOTE,			//"Select destination space by selecting one free space or unallocated space area that is equal to or larger than the source volume."
		LABEL_COPYVOLUME_DESTINATION_TITLE,			//"Destinations"
		LABEL_COPYVOLUME_DESTINATION_SUBTITLE,		//"Select a destination space to use for the copy."
		LABEL_COPYVOLUME_DESTINATION_DESTVOLUME,	//"Destination V&olume:"
		/// <summary>
		/// This key has no text noted here, unlike its neighbours.
		/// </summary>
		LABEL_WIZ_PROGRESS_ELAPSED_TIME,
		LABEL_VOLUMES_INSTRUCTIONS,		    		//"Select a sub-node to view volume properties, or select the V2i Protector node to view all volumes."
		COL_VOLUMES_DRIVENAME,			    		//"Name"
		COL_VOLUMES_SIZE,				    		//"Capacity"
		COL_VOLUMES_USEDSPACE,			    		//"Used Space"
		COL_VOLUMES_LASTIMAGE,			    		//"Last Image"
		LABEL_VOLUMES_TITLE,			    		//"Volumes"
		GROUP_VOLUMEPROPERTY_PROPERTIES,    		//"Properties"
		LABEL_VOLUMEPROPERTY_LASTIMAGELOCATION, 	//"Last Image Location:"
		LABEL_VOLUMEPROPERTY_LASTIMAGEDATE,		    //"Last Image Date:"
		LABEL_VOLUMEPROPERTY_FILESYSTEM,		    //"File System:"
		LABEL_VOLUMEPROPERTY_VOLUME,				//"Volume:"
		/// <summary>
		/// Three sets of server and node labels note the same texts: this one, the
		/// RESTOREJOBTSMEDITOR set and the IMAGEJOBTSMEDITOR set. ImageJobTSMEditor reads only the
		/// IMAGEJOBTSMEDITOR pair, so changing this pair leaves that editor alone.
		/// </summary>
		LABEL_TSMLOCATIONEDITOR_NODE,		    	//"No&de Name:"
		LABEL_TSMLOCATIONEDITOR_SERVER,		    	//"&Server Name:"
		GB_SCHEDPAGEINCREMWEEKLY_BASEBACKUPS,	    //"Base Backups"
		/// <summary>
		/// Names in this block mix SCHEDULEPAGE with SCHEDPAGE and INCREMENTAL with INCREM. The
		/// spelling is part of the key, so each name has to be typed as declared.
		/// </summary>
		LABEL_SCHEDULEPAGEINCREMENTALWEEKLY_STARTTIMEBASE,  //"&Daily at:"
		GB_SCHEDPAGEINCREMWEEKLY_INCREMBACKUPS,	    //"Incremental Backups"
		LABEL_SCHEDULEPAGEINCREMENTALWEEKLY_HOURS,		    //"hours"
		LABEL_SCHEDULEPAGEINCREMENTALWEEKLY_LASTBACKUPTIME,  //"Last backup at:"
		LABEL_SCHEDULEPAGEINCREMENTALWEEKLY_INTERVAL,		//"&Backup every:"
		LABEL_SCHEDPAGEINCREMWEEKLY_FIRSTBACKUPTIME,	//"&First backup at:"
		/// <summary>
		/// The same text is noted again for ERR_SCHEDULE_SELECT_VALID_DAYS_OF_MONTH. The full
		/// weekly page has its own wording under ERR_SCHEDULE_SELECT_VALID_DAYS_OF_WEEK.
		/// </summary>
		ERR_SCHEDULE_SELECT_VALID_DOW_INCREM,       //"You must select at least one valid day to backup."
		LABEL_SCHEDPAGEINCREMWEEKLY_TOTAL_INCS, 				//"Total number of Incrementals:"
		GB_SCHEDPAGEINCREMMONTHLY_BASEBACKUPS,	    //"Base Backups"
		LABEL_SCHEDPAGEINCREMMONTHLY_STARTTIMEBASE,	//"&Daily at:"
		LABEL_SCHEDPAGEINCREMMONTHLY_DOM,	        //"&Days of the Month to Backup:"
		GB_SCHEDPAGEINCREMMONTHLY_INCREMBACKUPS,	//"Incremental Backups"
		LABEL_SCHEDPAGEINCREMMONTHLY_STARTTIMEINC,	//"&Daily at:"
		ERR_SCHEDULE_SELECT_VALID_MONTHLY_INCREMENTAL,  //"You must select at least one valid day to incidentally backup."
		GB_SCHEDULEPAGEFULLWEEKLY_FULLBACKUPS,	    //"Backups"
		LABEL_SCHEDULEPAGEFULLWEEKLY_STARTTIME,	    //"&Daily at:"
		ERR_SCHEDULE_SELECT_VALID_DAYS_OF_WEEK,		//"You must select at least one day of the week to backup."
		/// <summary>
		/// "&lt;Next&gt;" is literal text that names a wizard button. It is not a placeholder.
		/// </summary>
		LABEL_SCHEDULEPAGENONE_INSTRUCT,		    //"Press <Next> to continue."
		LABEL_SCHEDULEPAGEFULLONCE_DATE,		    //"&Run on this da&te:"
		LABEL_SCHEDULEPAGEFULLONCE_TIME,		    //"&Runs at this &time:"
		GB_SCHEDULEPAGEFULLONCE_FULLBACKUPS,	    //"Backups"
		GB_SCHEDULEPAGEFULLMONTHLY_FULLBACKUP,	    //"Backups"
		LABEL_SCHEDULEPAGEFULLMONTHLY_STARTTIME,	//"&Daily at:"
		LABEL_SCHEDULEPAGEFULLMONTHLY_DAYSOFTHEMONTH, //"&Days of the Month to Backup:"
		ERR_SCHEDULE_SELECT_VALID_DAYS_OF_MONTH,     //"You must select at least one valid day to backup."
		/// <summary>
		/// This holds the days 1 to 31 as one string separated by '|', so splitting on '|' gives 31
		/// items in order. For example, item 0 is "1" and item 30 is "31". Dropping or reordering
		/// an entry shifts every day after it in the drop-down.
		/// </summary>
		SCHEDULE_DAYS_OF_MONTH_LIST,				//"1|2|3|4|5|6|7|8|9|10|11|12|13|14|15|16|17|18|19|20|21|22|23|24|25|26|27|28|29|30|31" Pipe separated list of days of month for the schedule list box drop down
		LABEL_ROLLBACK_TITLE,				        //"Roll Back"
		LABEL_RESTORE_TITLE,				        //"Restore Image"
		/// <summary>
		/// Here confirm password comes before password, but in the IMAGEJOBTSMEDITOR set it comes
		/// after. The two sets cannot be walked by the same offsets.
		/// </summary>
		LABEL_RESTOREJOBTSMEDITOR_OBJECT,		    //"Obje&ct:"
		LABEL_RESTOREJOBTSMEDITOR_PWDCONFIRM,		//"Confirm pa&ssword:"
		LABEL_RESTOREJOBTSMEDITOR_PASSWORD,		    //"Pas&sword:"
		LABEL_RESTOREJOBTSMEDITOR_NODE,		    	//"No&de Name:"
		LABEL_RESTOREJOBTSMEDITOR_SERVER,		    //"&Server Name:"
		/// <summary>
		/// RestoreJobFoldersEditor uses this as the title of its open file dialog, which picks an
		/// image file.
		/// </summary>
		LABEL_RESTOREJOBFOLDERSEDITOR_BROWSE_TITLE,  //"Locate the Image Folder"
		/// <summary>
		/// RestoreJobFoldersEditor shows this above its file box. The &amp; marks the access key
		/// for that label.
		/// </summary>
		LABEL_RESTOREJOBFOLDERSEDITOR_LOCATION,	    // "Location of image &folder:"
		LABEL_PROTECTORGROUPVIEW_INSTRUCTIONS,		//"Select a sub-node to view the related programs, messages, and tools for the selected node. Select the top node to view all available programs, messages, and tools."
		COL_PROTECTORGROUPVIEW_NAME,		        //"Name"
		COL_PROTECTORGROUPVIEW_STATUS,
		COL_PROTECTORGROUPVIEW_PROGRESS,			//"Progress"
		LABEL_NETWORKFOLDERLOCATIONEDITOR_LOCATION,	//"Locati&on of shared resource"
		LABEL_WAITING,								//"Waiting..."
		OPERATION_REQUIRES_RECOVERY_ENVIRONMENT,	//"Performing this operaiton from within the operating system may result in unexpected results and is not recommended.  Please restart in Recovery Environment mode and re-perform this operation."
		INSERT_CD_TO_COMPLETE_OPERATION,			//"Please insert a recovery CD now.  If you do not please recover using one of the automatic recovery methods below."
		DESTINATION_IN_USE,							//"The destination partition selected is in use by other software (such as mounted on protected) and therefore cannot be protected."
		OPERATION_REQUIRES_DISABLING_GOBACK,		//"While the operation is in process, Go-Back recording will be disabled and Go-Back will be unable to roll back the volume.  Prior to that, the computer will need to be restarted in order to complete the operation.  If you choose not to complete the operation now, it will be resceduled to occur the next time you start your system or you can be cancell it."
		LABEL_IMAGES_INSTRUCTIONS,		    		//"Select a sub-node to view products that contain additional information or tools for the selected node.  Select the product node to display all available programs, messages, and tools."
		COL_IMAGES_VOLUME,			    			//"Volume"
		COL_IMAGES_TYPE,				    		//"Type"
		COL_IMAGES_DATE,				    		//"Date Created"
		COL_IMAGES_LOCATION,			    		//"Location"
		LABEL_IMAGES_TITLE,			    			//"Images"
		/// <summary>
		/// Yes-or-no prompts use both QUESTION_ and QUES_ as prefixes. Search for both when looking
		/// for every confirmation text.
		/// </summary>
		QUESTION_DELETE_HISTORY,					//"You are about to erase all history.  This means that each volume will be treated as if your programs were just installed and therefore may result in a complete reprotect of the volume. Are you sure that you want to clear volume history?"
		GROUP_IMAGEPROPERTY_PROPERTIES,    			//"Properties"
		LABEL_IMAGEPROPERTY_TYPE,			    	//"Type:"
		LABEL_IMAGEPROPERTY_DESCRIPTION, 			//"Description:"
		LABEL_IMAGEPROPERTY_COMPRESSION,		    //"Compression:"
		LABEL_IMAGEPROPERTY_LOCATION,			    //"Location:"
		LABEL_IMAGEPROPERTY_DATE,			    	//"Date created:"
		/// <summary>
		/// The type form's keys are not contiguous. The TYPE label sits among the radio buttons,
		/// giving the order base, full, label, incremental, then TITLE.
		/// </summary>
		RB_IMAGEJOBTYPEFORM_BASE,					//"Base"
		RB_IMAGEJOBTYPEFORM_FULL,					//"Full"
		LABEL_IMAGEJOBTYPEFORM_TYPE,				//"&Type:"
		RB_IMAGEJOBTYPEFORM_INCREMENTAL,			//"Incremental"
		LABEL_IMAGEJOBTYPEFORM_TITLE,				//"Job Type"
		/// <summary>
		/// ImageJobTSMEditor reads this key and the next one for its server and node labels. It
		/// does not read the password pair that follows.
		/// </summary>
		LABEL_IMAGEJOBTSMEDITOR_SERVER,		    	//"&Server Name:"
		LABEL_IMAGEJOBTSMEDITOR_NODE,		    	//"No&de Name:"
		LABEL_IMAGEJOBTSMEDITOR_PASSWORD,		    //"Pas&sword:"
		LABEL_IMAGEJOBTSMEDITOR_PWDCONFIRM,		    //"Confirm pa&ssword:"
		COL_IMAGEJOBTSMEDITOR_FILE,				    //"Files"
		COL_IMAGEJOBTSMEDITOR_VOLUME,				//"Volumes"
		LABEL_IMAGEJOB_INSTRUCTIONS,		    	//"Select the sub-node to show the scheduled jobs for the selected node only. Select the top node to show all scheduled jobs."
		COL_IMAGEJOB_NAME,			    			//"Name"
		COL_IMAGEJOB_NEXT,			    			//"Next Run Time"
		LABEL_IMAGEJOB_TITLE,			    		//"Jobs"
		GROUP_IMAGEJOBPROPERTY_PROPERTIES,			//"Properties"
		LABEL_IMAGEJOBPROPERTY_DESCRIPTION,		    //"Description:"
		COL_IMAGEJOBPROPERTY_VOLUME,				//"Volume"
		COL_IMAGEJOBPROPERTY_LOCATION,				//"Location"
		LABEL_IMAGEJOBPROPERTY_COMPRESSION,			//"Compression:"
		LABEL_IMAGEJOBPROPERTY_TYPE,				//"Type:"
		LABEL_IMAGEJOBPROPERTY_QUOTA,				//"Storage quota:"
		LABEL_IMAGEJOBPROPERTY_NAME,				//"Name:"
		/// <summary>
		/// ImageJobFoldersEditor shows this as its label. It also passes the same text, with every
		/// &amp; removed, as the folder browser prompt, so the noted text becomes "Location of
		/// image file folder:".
		/// </summary>
		LABEL_IMAGEJOBFOLDERSEDITOR_LOCATION,		//"Location of &image file folder:"
		COL_IMAGEJOBFOLDERSEDITOR_FILE,				//"Files"
		COL_IMAGEJOBFOLDERSEDITOR_VOLUME,		    //"Volumes"
		BTN_IMAGEJOBFOLDERSEDITOR_RENAME,			//"Ren&ame"
		/// <summary>
		/// Both optical editors append a space and the location's display name to this text, for
		/// example "&amp;Burn to: " followed by the name. The &amp; here stays as the label's
		/// access key. Only the display name has its &amp; removed.
		/// </summary>
		LABEL_IMAGEJOBOPTICALEDITOR_LOCATION,		//"&Burn to:"
		LABEL_FOLDERLOCATIONEDITOR_LOCATION,		//"Location of &image file folder:"
		LABEL_EVENTS_INSTRUCTIONS,		    		//"Select the State sub-node to display current operations being performed on selected volumes. Select the History sub-node to display all events performed on selected volumes."
		COL_EVENTS_TYPE,			    			//"Type"
		COL_EVENTS_DATE,			    			//"Date"
		COL_EVENTS_TIME,			    			//"Time"
		LABEL_EVENTS_TITLE,			    			//"Events"
		TITLE_INFORMATION,							//"Information"
		TITLE_WARNING,								//"Warning"
		GROUP_EVENTPROPERTY_PROPERTIES,				//"Properties"
		LABEL_EVENTPROPERTY_DATE,			    	//"Date:"
		LABEL_EVENTPROPERTY_TYPE,			    	//"Type:"
		LABEL_EVENTPROPERTY_SOURCE,				    //"Source:"
		LABEL_EVENTPROPERTY_DESCRIPTION,		    //"Description:"
		LABEL_CREATEJOB_WIZARD_TITLE,		    	//"Create Image Job"
		LABEL_COPYVOLUME_TITLE,				    	//"Copy Volume"
		LABEL_COPYVOLUME_JOB,				    	//"Copy"
		LABEL_CREATEIMAGE_TITLE,			    	//"Create Image"
		GROUP_AGENTPROPERTY_PROPERTIES,		    	//"Properties"
		LABEL_AGENTPROPERTY_VERSION,		    	//"Version:"
		LABEL_AGENTPROPERTY_SERIALNUMBER,	    	//"Serial number:"
		LABEL_AGENTPROPERTY_STATUS,			    	//"Status:"
		TAB_AGENTPP_DEFAULTS,				    	//"Defaults"
		LABEL_AGENTPP_LOCATION,				    	//"&Location of Images:"
		TAB_AGENTPP_NOTIFICATIONS,			    	//"Notifications"
		LABEL_AGENTPP_NOTIFYNOTE,			    	//"(Notify if any event)"
		LABEL_AGENTPP_EMAILSERVER,			    	//"S&MTP e-mail server:"
		LABEL_AGENTPP_FROMADDRESS,			    	//"&From e-mail address:"
		CB_AGENTPP_NOTIFYEMAIL,				    	//"&Notify by e-mail:"
		LABEL_AGENTPP_TITLE,				    	//"Agent Preferences"
		/// <summary>
		/// The noted text refers to a folder listed below, so the folder name has to be shown after
		/// the message for it to read correctly.
		/// </summary>
		ERR_INVALID_FOLDER,					  	    //"V2i Protector cannot find the folder listed below.  Please specify a valid folder."
		/// <summary>
		/// The text in this comment contains a stray "\byte" sequence between words. It reads as
		/// part of the message, not as a placeholder.
		/// </summary>
		ERR_INVALID_EMAIL_ADDRESS,			    	//"The V2i Protector Agent Preferences window detected one or more invalid \byte email address(es).  Please correct the invalid e-mail address(es) and attempt the operation again."
		ERR_INVALID_SMTP_SERVER,			    	//"The V2i Protector Agent Preferences window cannot find the SMTP e-mail server that was indicated.  Please correct the SMTP e-mail server name and attempt the operation again."
		ERR_VALIDATING_SETTINGS,			    	//"An unexpected error occurred while attempting to validate the settings you provided.  Please verify the settings you provided and attempt the operation again."
		ERR_UPDATING_SETTINGS,				    	//"An unexpected error has occurred while attempting to update your agent preferences."
		ERR_TESTING_NOTIFY_SETTINGS,		    	//"An unexpected error has occurred while attempting to test the notification settings you provided.  Please verify those settings and attempt the test again."
		/// <summary>
		/// The ERR_..._PROPERTIES messages share the lead "V2i Protector Error-initializing" and
		/// differ only in the page they name.
		/// </summary>
		ERR_COMPUTER_PROPERTIES,			    	//"V2i Protector Error-initializing Computer Properties page."
		ERR_EVENT_PROPERTIES,				    	//"V2i Protector Error-initializing Event properties page."
		ERR_IMAGE_PROPERTIES,				    	//"V2i Protector Error-initializing Image properties page."
		ERR_DEFAULT_IMAGE_FOLDER,			    	//"V2i Protector Error-retrieving the default image location."
		ERR_VOLUME_PROPERTIES,				    	//"V2i Protector Error-initializing Volume properties page."
		/// <summary>
		/// The 64 in this message states a limit. Any check on file name length has to be kept in
		/// step with it by hand.
		/// </summary>
		ERR_FILENAME_TOO_LONG,				    	//"The image file name is longer than 64 characters.  Please enter a name that is no longer than 64 characters and retry this operation."
		/// <summary>
		/// The text in this comment contains backslashes and an escaped quote. Wherever the text is
		/// stored, it must survive the escaping rules of that storage.
		/// </summary>
		ERR_FILENAME_INVALID_CHARACTERS,	    	//"The image file name contains invalid characters.  Image file names cannot contain / \ : \* ? \" < > | or any extended ASCII characters.  Please specify a different file name and attempt the operation again."
		ERR_FILENAME_INVALID,				    	//"The image file name is invalid.  Please specify a different image file name and attempt the operation again."
		ERR_IMAGEJOB_PROPERTIES,			    	//"V2i Protector Error-initializing Image Job properties page."
		ERR_CANCEL,							    	//"V2i Protector Error-attempting to cancel operation."
		ERR_STARTING_IMAGEJOB,				    	//"An unexpected error occurred while attempting to start the job.  Please review the event log for more information and attempt the operation again."
		ERR_VOLUME_HISTORY,					    	//"There is no image data available for this job.  Either a new image has not been taken for this volume, or the volume has been taken out of protection (i.e. volume has been formatted)."
		ERR_CONNECTING,						    	//"There was an error connecting to the V2i Protector Agent."
		ERR_DESTINATION_PROPERTIES,			    	//"V2i Protector Error-initializing Destination properties page."
		ERR_DESTINATION_REQUIRED,			    	//"Please select a partition to overwrite and try the operation again."
		ERR_DESTINATION_INVALID,			    	//"Though there is enough unallocated space on the disk selected as the destination, that space is not contiguous.  Please select a different destination."
		ERR_AVAILABLE_DRIVE_LETTERS,		    	//"No available drive letters for assignment to partitions."
		ERR_VOLUME_REQUIRED,				    	//"Please select a volume to process and try the operation again."
		ERR_LOCATION_PROPERTIES,			    	//"V2i Protector Error-initializing Location properties page."
		ERR_TASK_PROPERTIES,				    	//"V2i Protector Error-initializing Task properties page."
		ERR_COMMANDFILE_PROPERTIES,			    	//"V2i Protector Error-initializing Commandfile properties pages."
		ERR_VOLUME_ALREADY_TRACKED,			    	//"V2i Protector is triggering new images automatically for the volume you selected.  If you would like to trigger new images of this volume manually, please create a backup job specifically for this volume and try the operation again."
		ERR_DESTINATIONS_DIFF_DISK,			    	//"V2i Protector has detected that you have selected multiple destination partitions with different parent hard disks.  Please select destination partitions that reside on the same parent hard disk and try the operation again."
		ERR_DESTINATIONS_NOT_CONTIGUOUS,	    	//"V2i Protector has detected that you have selected multiple destination partitions that are not contiguous.  Please select destination partitions that are contiguous and try the operation again."
		ERR_STARTING_ROLLBACK,				    	//"An unexpected error occurred while attempting to start the roll back.  Please review the event log for more information and attempt the operation again."
		ERR_STARTING_RESTORE,				    	//"An unexpected error occurred while attempting to start the restore.  Please review the event log for more information and attempt the operation again."
		ERR_IMAGE_REQUIRED,					    	//"Please select an image to process and try the operation again."
		ERR_ADDING_IMAGEJOB,				    	//"V2i Protector found that another image job with the same name already exists.  Please enter a different image job name and try the operation again."
		ERR_REMOVING_IMAGEJOB,				    	//"An unexpected error occurred while attempting to remove the image job.  Please review the event log for more information and attempt the operation again."
		ERR_DEPLOY_INVALID_NAME,			    	//"The computer name you entered could not be found.  Please verify the computer name and try the operation again."
		ERR_CANT_COPY_TO_ITSELF,			    	//"The destination you selected is the same partition selected for the source of the copy.  Please select a different partition to be used as the destination."
		ERR_DESTINATION_UNAVAILABLE,		    	//"The destination selected for the copy is in use by other software (such as mounted Go-Back) and therefore cannot be protected."
		ERR_STARTING_COPY_JOB,				       	//"An unexpected error occurred while attempting to start the copy operation.  Please review the event log for more information and attempt the operation again."
		/// <summary>
		/// The text ends with "these values:", so the names of the existing files are meant to
		/// follow it in the same message.
		/// </summary>
		ERR_FILE_ALREADY_EXISTS_OVERWRITE,	    	//"An image file to be created already exists.  The existing image file will be overwritten when the image is created.  If this is not desirable, choose OK and then modify the Location of Image Folder so that it differs from these values:"
		ERR_INSUFFICIENT_SPACE_CONTINUE,    		//"The location selected does not have enough room to store the number of images specified.  Retention may be lowered.  Would you like to continue?"
		ERR_SAVING_LOCATION_INFO,			    	//"V2i Protector encountered an unexpected error while attempting to save the location information you specified.  Please attempt the operation again."
		ERR_AGENT_PROPERTIES,				    	//"There was an error retrieving the agent properties"
		ERR_INVALID_LOCATION,				    	//"The given location cannot be reached."
		ERR_CANT_DISPLAY_WIZARD,			    	//"V2i Protector Error: Unable to display this wizard."
		ERR_INVALID_MACHINE_NAME_SPECIFY,	    	//"V2i Protector could not locate the computer name that was specified.  Please verify that you are specifying a valid computer name and attempt the operation again."
		ERR_VERSION_HAS_EXPIRED,
		/// <summary>
		/// OnDoImageJob passes this to StringTable.Format with the job's display name and the
		/// exception message. Any slots added to the text receive those two values in that order.
		/// </summary>
		ERR_JOB_FAILED,						    	//"The operation failed, please see your event log for details."
		ERR_COULDNT_COMPLETE_OP,			    	//"There was an error initializing the operation"
		ERR_DISPLAYING_PAGES,				    	//"There was an error displaying the pages contained in this wizard."
		ERR_NO_PATH,						    	//"V2i Protector cannot locate the folder the folder specified.  Please specify a valid folder and try the operation again."
		ERR_COMMANDFILE_FOLDER,				    	//"Using the path and filename you specified, V2i Protector cannot locate the folder specified in that path.  Please specify a valid folder for the file and try the operation again."
		ERR_DESTINATIONS_CREATE_PARTITION,	    	//"The destination space you have selected is partially used.  Each partition can represent only one agent protected volume.  Remove the unwanted volume or overwrite the partition before performing this operation."
		ERR_LAUNCH_IMAGE_BROWSER,			    	//"V2i Protector cannot launch a browser window to interface with the image you selected.  Please install Internet Explorer 4.0 or higher."
		ERR_SCANNING_DISKS,					    	//"There was a problem scanning your disks"
		ERR_IMAGE_UNAVAILABLE,				    	//"The image you selected is not available.  Please verify the image exists at the globally universal resource locator."
		ERR_PASSWORD_REQUIRED,				    	//"You must select a password if you wish to protect the image file you are creating with a password.  Please enter a password for the image file and attempt the operation again." 
		ERR_PASSWORD_MISMATCH,				    	//"The passwords entered for the image file do not match.  Please enter the same password and attempt the operation again."
		/// <summary>
		/// RestoreJobFoldersEditor.Save shows this when the typed file fails the image file check.
		/// It shows ERR_FOLDER_REQUIRED when the box is empty.
		/// </summary>
		ERR_NOT_IMAGE_FILE,					    	//"The file you have selected was not created by V2i Protector.  Restore can only be called with an image file created with V2i Protector."
		ERR_FOLDER_REQUIRED,				    	//"Please select a folder to process and try the operation again."
		ERR_ENABLING_IMAGEJOB,				    	//"An unexpected error occurred while attempting to enable the image job.  Please review the event log for more information and attempt the operation again."
		ERR_DISABLING_IMAGEJOB,				    	//"An unexpected error occurred while attempting to disable the image job.  Please review the event log for more information and attempt the operation again."
		ERR_UNIQUE_FILENAMES,				    	//"V2i Protector requires that at a minimum each volume being protected with a particular image job has a unique image file name.  Please specify a different file name and attempt the operation again."
		/// <summary>
		/// This message names no range itself. The range must come from the control it is shown
		/// for.
		/// </summary>
		ERR_INVALID_NUMBER,					    	//"You must enter an integer value within the specified range for this operation."
		ERR_LAUNCH_LIVE_UPDATE,					    	//"An unexpected error occurred while attempting to launch LiveUpdate.  Please consult your event log for more details."
		/// <summary>
		/// Most task group keys are followed by their _DESC key. TASK_GROUP_JOBS is the exception:
		/// its description is declared later as TASK_GROUP_JOBS_DESC. TASK_GROUP_STATUS has none. A
		/// group's description is not always the group's value plus one.
		/// </summary>
		TASK_GROUP_HELP,					    	//"Help"
		TASK_GROUP_HELP_DESC,
		TASK_GROUP_JOBS,				    		//"Jobs"
		TASK_GROUP_IMAGES,				    		//"Images"
		/// <summary>
		/// This text, TASK_GROUP_AGENT_DESC and TASK_GROUP_JOBS_DESC all end on "in". More text has
		/// to be appended after them to finish the sentence.
		/// </summary>
		TASK_GROUP_IMAGES_DESC,				    	//"Tasks you can perform on the images highlighted in"
		TASK_GROUP_IMAGING,				    		//"Backup"
		TASK_GROUP_IMAGING_DESC,
		TASK_GROUP_MANAGE,				    		//"Advanced"
		TASK_GROUP_MANAGE_DESC,
    	TASK_GROUP_VIEW,				    		//"View"
		TASK_GROUP_VIEW_DESC, 				    	//"Change the way the volumes are displayed"
		TASK_GROUP_AGENT,					    	//"Agent"
		TASK_GROUP_AGENT_DESC,					  		//"Tasks you can perform on the computer highlighted in"
		TASK_GROUP_JOBS_DESC,						  	//"Tasks you can perform on the jobs folder selected in"
		TASK_GROUP_STATUS, 				    		//"Status"
		/// <summary>
		/// From here to TASK_CANCEL_OPERATION_DESC, each task is followed directly by its _DESC
		/// key. In this range a description is always the task's value plus one.
		/// </summary>
		TASK_GETTING_STARTED,			    		//"Getting Started with DataCenter V2i Protector"
		TASK_GETTING_STARTED_DESC,				  	//"Introduces DataCenter V2i Protector user interface and foundation functionality"
		TASK_BEST_PRACTICES,				    	//"Best Practices for Recovery"
		TASK_BEST_PRACTICES_DESC,			    	//"Presents best practices for recovering lost or corrupt data"
		TASK_ADD_IMAGEJOB,				    		//"Add Job"
		TASK_ADD_IMAGEJOB_DESC,				    	//"Assign volumes to images and set their respective schedule"
		TASK_EDIT_IMAGEJOB,				    		//"Modify Job"
		TASK_EDIT_IMAGEJOB_DESC,			    	//"Change destination folder and re-assign volumes"
		TASK_REMOVE_IMAGEJOB,				    	//"Remove Job"
		TASK_REMOVE_IMAGEJOB_DESC,			    	//"Stop protecting volumes"
		TASK_DO_IMAGEJOB_NOW,				    	//"Run Job Now"
		TASK_DO_IMAGEJOB_NOW_DESC,			    	//"Run a job and capture files according to its definition"
		TASK_RESTORE_VOLUME,				    	//"Restore an Image"
		TASK_RESTORE_VOLUME_DESC,			    	//"Erase destination and restore an image to the destination"
		TASK_RESTORE_FILES,				    		//"Retrieve Files from an Image"
		TASK_RESTORE_FILES_DESC,			    	//"Copy the files from an image to any destination"
		TASK_ROLLBACK_VOLUME,				    	//"Undo Changes to this Volume"
		TASK_ROLLBACK_VOLUME_DESC,			    	//"Roll back the volume to its previous state"
		TASK_COPY_VOLUME,					    	//"Make a Copy of this Volume"
		TASK_COPY_VOLUME_DESC,				    	//"Copy volume to another free space on the any hard disk"
		TASK_RECONNECT,						    	//"Reconnect with the V2i Protector Agent"
		TASK_RECONNECT_DESC,				    	//"Reestablish communication to the agent"
		TASK_VIEW_SIMPLEVIEW,				    	//"Basic View"
		TASK_VIEW_SIMPLEVIEW_DESC,			    	//"Changes user interface to be more tasked-based"
		TASK_VIEW_ADVANCEDVIEW,				    	//"Advanced View"
		TASK_VIEW_ADVANCEDVIEW_DESC,		    	//"Changes user interface to show more detailed information"
		TASK_DEPLOY_AGENT,					    	//"Deploy on Another Computer"
		TASK_DEPLOY_AGENT_DESC,				    	//"Copy V2i Protector Agent remotely to another system"
		TASK_CONFIGURE_AGENT,				    	//"Change Agent Preferences"
		TASK_CONFIGURE_AGENT_DESC,			    	//"Modify set options and notifications"
		TASK_DO_IMAGEJOB,					    	//"Run Image Job"
		TASK_DO_IMAGEJOB_DESC,				    	//"Capture an image of these volumes"
		TASK_CANCEL_OPERATION,				    	//"Cancel Current Operation"
		TASK_CANCEL_OPERATION_DESC,			    	//"Stop protecting the selected volumes"
		STATUS_CONNECTING,					    	//"Connecting to DataCenter V2i Protector Agent..."
		STATUS_ERROR,						    	//"Error"
		PROGRESS_PERCENT,
		TITLE_OPTIONS,						    	//"Options"
		NOTIFY_TEST_SUBJECT,				    	//"Test Connection"
		TITLE_WIZARD_CREATE_IMAGE,			    	//"Create Image Job"
		/// <summary>
		/// UNALLOCATED and PRIMARY sit together here, but DESTINATION_TYPE_LOGICAL is declared much
		/// later. The three destination types cannot be reached by offset from one another.
		/// </summary>
		DESTINATION_TYPE_UNALLOCATED,		    	//"Free"
		DESTINATION_TYPE_PRIMARY,			    	//"Primary"
		/// <summary>
		/// EVENT_SOURCE and MSG_TITLE note the same text. They are separate keys, so one can change
		/// without the other.
		/// </summary>
		EVENT_SOURCE,						    	//"V2i Protector"
		/// <summary>
		/// The full, base and incremental image type keys are contiguous. IMAGE_TYPE_DISPLAY_FORMAT
		/// combines one of these with one of the IMAGE_REASON texts.
		/// </summary>
		IMAGE_TYPE_FULL,					    	//"Full"
		IMAGE_TYPE_BASE,					    	//"Base"
		IMAGE_TYPE_INCREMENTAL,				    	//"Incremental"
		/// <summary>
		/// The reason texts are lowercase so they can follow a type name inside
		/// IMAGE_TYPE_DISPLAY_FORMAT, for example "Full scheduled".
		/// </summary>
		IMAGE_REASON_MANUAL,				    	//"on demand"
		IMAGE_REASON_AUTOMATIC,				    	//"scheduled"
		IMAGE_REASON_TRIGGERED,				    	//"triggered"
		/// <summary>
		/// This uses C-style %s placeholders. String.Format leaves %s untouched, so the code that
		/// fills the two slots must replace them itself, in order.
		/// </summary>
		IMAGE_TYPE_DISPLAY_FORMAT,			    	//"%s %s"
		/// <summary>
		/// Both folder editors read this for their browse button. The &amp; gives the button its
		/// access key.
		/// </summary>
		BTN_BROWSE,							    	//"&Browse"
		JOB_SUCCEEDED,						    	//"Job Succeeded"
		/// <summary>
		/// Each confirmation prompt is declared next to its caption: QUES_CANCEL with TITLE_CANCEL,
		/// QUES_REMOVE_IMAGEJOB with TITLE_REMOVE_IMAGEJOB, and MSG_RESTART_APPLICATION with
		/// TITLE_RESTART_APPLICATION. Each caption notes "Confirm" on its own key.
		/// </summary>
		QUES_CANCEL,						    	//"Are you sure that you want to cancel the current operation?"
		TITLE_CANCEL,						    	//"Confirm"
		/// <summary>
		/// The four compression keys run from highest to none. A list built by walking these
		/// members in order shows them in that order.
		/// </summary>
		IMAGE_COMPRESSION_HIGH,				    	//"High compression"
		IMAGE_COMPRESSION_MEDIUM,			    	//"Medium compression"
		IMAGE_COMPRESSION_LOW,				    	//"Low compression"
		IMAGE_COMPRESSION_NONE,				    	//"No compression"
		/// <summary>
		/// The leading space lets this be appended straight after a compression name, for example
		/// "Medium compression (Recommended)".
		/// </summary>
		STR_RECOMMENDED,					    	//" (Recommended)"
		/// <summary>
		/// IMAGEJOB_TYPE_FULL and IMAGEJOB_TYPE_INCREMENTAL are not adjacent, unlike the IMAGE_TYPE
		/// keys. They note the same words as IMAGE_TYPE_FULL and IMAGE_TYPE_INCREMENTAL but are
		/// separate keys.
		/// </summary>
		IMAGEJOB_TYPE_FULL,					    	//"Full"
		QUES_REMOVE_IMAGEJOB,				    	//"Are you sure that you want to remove the specified job, its history, and the associated destinations?"
		TITLE_REMOVE_IMAGEJOB,				    	//"Confirm"
		DESTINATION_TYPE_LOGICAL,			    	//"Logical"
		QUES_FORGET_VOLUME,					    	//"Frequently reverting back to a previous state can slow down your computer's performance, therefore you should only revert when you really need to solve a problem.  Only revert back when you have exhausted other troubleshooting tasks, or if you need to free up disk space.   Are you sure that you want to revert back now?"
		/// <summary>
		/// There is one %s slot before " MB". The size arrives already formatted as text, not as a
		/// number.
		/// </summary>
		SIZE_MB,							    	//"%s MB"
		NOTIFY_TEST_SOURCE,					    	//"Test connection from V2i Protector Agent"
		DRIVE_LETTER_NONE,					    	//"None"
		IMAGEJOB_TYPE_INCREMENTAL,			    	//"Incremental"
		WARNING_DESTINATIONS_OVERWRITE,		    	//"V2i Protector has detected that you have selected one or more preferred destinations that are partially used.  Those destinations will be overwritten with data from the volume being backed up.  Existing Go-Back backups for volumes you no longer protect will be removed and space will be reclaimed.  Are you sure that you want to do this?"
		IMAGEJOB_NAME_UNKNOWN,				    	//"Unknown"
		FILE_SYSTEM_MULTIPLE,				    	//"(multiple)"
		LAST_IMAGE_NEVER,					    	//"Never"
		/// <summary>
		/// There are two %s slots, source first and destination second.
		/// </summary>
		COPYJOB_DISPLAY_NAME,				    	//"Copy: %s to %s"
		/// <summary>
		/// There are two %s slots in the same order as COPYJOB_DISPLAY_NAME, the current state
		/// first and the target second.
		/// </summary>
		ROLLBACKJOB_DISPLAY_NAME,			    	//"Revert: %s to %s"
		/// <summary>
		/// ImagePasswordForm labels its buttons from this key and BUTTON_CANCEL. Neither noted text
		/// carries an &amp; access key.
		/// </summary>
		BUTTON_OK,							    	//"OK"
		BUTTON_CANCEL,						    	//"Cancel"
		IMAGEJOB_NOT_SCHEDULED, 						//"(Not Scheduled)"
		/// <summary>
		/// The placeholders run %s, %s, %d, and the third must be an integer count. For example,
		/// two names and 3 give "... Containing 3 Volume(s)". Translations must keep the same
		/// placeholders in the same order.
		/// </summary>
		IMAGEJOB_DISPLAYNAME_FORMAT,			    	//"%s on %s Containing %d Volume(s)"
		/// <summary>
		/// %% is a literal percent sign after the %d value. For example, a name and 40 give "name
		/// (40% Complete)". A single % would be read as the start of another placeholder.
		/// </summary>
		JOB_STATUS_FORMAT,					    	//"%s (%d%% Complete)"
		/// <summary>
		/// This is the same as SIZE_MB but wrapped in parentheses. The two keys must keep the same
		/// single %s slot.
		/// </summary>
		SIZE_MB_INPARENTHESIS,				    	//"(%s MB)"
		/// <summary>
		/// The seven day keys run Sunday first and are declared next to each other, which matches
		/// System.DayOfWeek numbering. DAYOFWEEK_SUN plus (int)DayOfWeek.Wednesday (3) lands on
		/// DAYOFWEEK_WED, but only while no member is inserted between them.
		/// </summary>
		DAYOFWEEK_SUN,						    	//"Sun"
		DAYOFWEEK_MON,						    	//"Mon"
		DAYOFWEEK_TUE,						    	//"Tue"
		DAYOFWEEK_WED,						    	//"Wed"
		DAYOFWEEK_THU,						    	//"Thu"
		DAYOFWEEK_FRI,						    	//"Fri"
		DAYOFWEEK_SAT,						    	//"Sat"
		/// <summary>
		/// This is the description that goes with IMAGE_FILE_FILTER. A Windows Forms filter pairs a
		/// description with a pattern, separated by '|'.
		/// </summary>
		IMAGE_FILE_FILTER_DESCRIPTION,		    	//"Image Files"
		/// <summary>
		/// This is a file dialog wildcard. It matches any extension that ends in "i".
		/// </summary>
		IMAGE_FILE_FILTER,					    	//"*.*i"
		STATUS_EXPIRED,				    		    	//"Expired"
		STATUS_RETRIEVING,							//"Determining status..."
		/// <summary>
		/// The base schedule type shows the text "Full", while IMAGE_TYPE_BASE shows "Base". These
		/// are separate keys with different texts.
		/// </summary>
		SCHEDULE_TYPE_BASE,				    		//"Full"
		SCHEDULE_TYPE_INCREMENTAL,			    		//"Incremental"
		/// <summary>
		/// The text contains a \r\n line break and then three %s slots separated by a space and " -
		/// ". The first line repeats the description label text.
		/// </summary>
		SCHEDULE_DESCRIPTION_FORMAT,		    		//"Image job &description (optional):\r\n%s %s - %s"
		/// <summary>
		/// "(Disabled)" and "(Not Scheduled)" carry their own parentheses but no leading space.
		/// Joining either one to a name needs a separator added.
		/// </summary>
		IMAGEJOB_DISABLED,					    	//"(Disabled)"
		MSG_TITLE,						    		//"V2i Protector"
		WARNING_UNMOUNTED_NO_INCREMENTALS,	    		//"V2i Protector does not provide incremental image jobs for this type of destination.  The job you are creating will not have incremental image jobs available after it is created."
		/// <summary>
		/// This key has no text noted here. Its neighbour PARTITION_PRODUCT_WEBPAGE is noted as
		/// "Not Applicable".
		/// </summary>
		PARTITION_PRODUCT_NAME,
		PARTITION_PRODUCT_WEBPAGE,			    	//"Not Applicable"
		TITLE_ERROR,						    	//"Error"
		MSG_NO_PERMISSIONS,					    	//"You do not have the appropriate Windows permissions to execute V2i Protector Console on this computer."
		MSG_RESTART_APPLICATION,			    	//"This configuration change requires that you close and reopen the console.  If you've recently modified volumes or jobs, you may want to click Cancel and save your changes prior to restarting the console.  Would you like to restart the console now?"
		TITLE_RESTART_APPLICATION,		    		//"Confirm"
		/// <summary>
		/// The example file name in this text uses the same .gho extension noted for
		/// IMAGE_FILE_EXTENSION. The two have to be changed together.
		/// </summary>
		MSG_RESTORE_GHO_FILES,				    	//"In order to restore a .gho image, you must enter the name of the file as it appears in the folder where the .gho file is contained.  Ex. Image000.gho"
		MSG_RECOVERY_ENVIRONMENT,		    			//"This computer is not running the V2i Protector Recovery Environment.  The chosen Volume History option requires use of the V2i Protector Recovery Environment.  Would you like more details on how to boot to the V2i Protector Recovery Environment?"
		TITLE_APPLICATION_EXPIRED,		    		//"Software Expired"
		MSG_NORTON_SYSTEM_WORKS_EXPIRED,
		/// <summary>
		/// From here to ERR_AGENT_DEPLOY_FAILED_EXCEPTION, the words after the closing quote in
		/// each note say where the text is used. They are not part of the text.
		/// </summary>
		LABEL_CREDENTIALS_DESCRIPTION,		    		//"Supply the user name and password that will be used to log on to each computer.  These settings will be used at Windows logon only." Text for DeployCredentialsDlg
		/// <summary>
		/// The \n\n pairs put a blank line between the three paragraphs of this text.
		/// </summary>
		LABEL_DEPLOY_AGENT_DESCRIPTION,		    		//"This tasks deploys the V2i Protector Agent remotely to another computer.  Information will be copied from the current computer that is being used to configure the Agent.  (This is the recommended way to configure an new installation of the Agent.)  The Agent will be remotely copied, installed and configured to the specified computer, and then it will be started automatically.\n\nPrior to performing this action, please verify that the object you select or the computer name you type is indeed running Windows 2000 or Windows XP and is on your network.\n\nSelect your method of finding a computer to deploy to:" Text for DeployAgentDlg
		BUTTON_CREDENTIALS,			    		//"C&redentials..." Text for DeployAgentDlg
		CHECKBOX_LABEL_REBOOT,				    	//"Allow agent to safely reboot target computer as necessary" Text for DeployAgentDlg
		TITLE_DEPLOY_AGENT, 				    	//"Deploy Agent" Text for DeployAgentDlg
		/// <summary>
		/// The text ends with a space. It reads as the start of a sentence that continues with the
		/// computer name, and AGENT_SUCCESSFULLY_DEPLOYED_REBOOTING can follow it, which begins
		/// with its own leading space.
		/// </summary>
		AGENT_SUCCESSFULLY_DEPLOYED_TO,	    		//"The agent was successfully deployed to " Text for title of DeployAgentDlg
		ERR_AGENT_OPEN_PACKAGES_FAILED,		    	//"An error occurred while trying to open agent packages." Deployment error for DeployAgentDlg
		ERR_AGENT_INVALID_MACHINE_NAME,		    	//"The given machine name could not be found." Deployment error for DeployAgentDlg
		/// <summary>
		/// The noted text ends with a colon, so the failure detail is meant to follow it in the
		/// same message.
		/// </summary>
		ERR_AGENT_DEPLOY_FAILED,			    		//"An error occurred while trying to deploy agent:" Deployment error for DeployAgentDlg
		ERR_AGENT_DEPLOY_FAILED_EXCEPTION,	    		//"DataCenter V2i Protector agent install has failed due to an exception" Used for internal reason that deployment failed
		/// <summary>
		/// DEPLOY_WARN_REDEPLOY_TITLE, declared next, is the caption for this prompt.
		/// </summary>
		DEPLOY_WARN_REDEPLOY,				    		//"V2i Protector may already have been deployed to the computer.  Attempting to deploy again will replace the existing installation.  Would you like to continue anyway?"
		DEPLOY_WARN_REDEPLOY_TITLE,			    	//"Warning"
		GB_ADMIN_CREDENTIALS,				    		//"Administrative credentials"
		/// <summary>
		/// The leading space and the lowercase start make this text a continuation. It is meant to
		/// be appended after another text, not shown alone.
		/// </summary>
		AGENT_SUCCESSFULLY_DEPLOYED_REBOOTING,  		//" and the target system will now restart."
		/// <summary>
		/// The noted text ends with a space after the dots, so anything appended after it follows
		/// with a gap.
		/// </summary>
		LABEL_DEPLOY_PLEASE_WAIT,			    		//"Please wait... "
		LABEL_CREDENTIALS_DLG,			        		//"Administrative Credentials"
		/// <summary>
		/// LABEL_USER_NAME and LABEL_PASSWORD note the same texts as LABEL_NETWORK_USER and
		/// LABEL_NETWORK_PASSWORD. ImagePasswordForm reads the network key, so editing this pair
		/// does not change that form.
		/// </summary>
		LABEL_USER_NAME,				        		//"&User name:"
		LABEL_PASSWORD,					        		//"&Password:"
		LABEL_DOMAIN,					        		//"&Domain:"
		LABEL_BASIC_PICKTASK,			        		//"Select the further information you need about what the V2i Protector offers:"
		LINK_BASIC_BACKUP,				        		//"General Backup Information"
		LABEL_BASIC_BACKUP_DESC,		        		//"Creates a backup to capture the current state of a volume and explains how to do so."
		LINK_BASIC_RESTOREFILES,		        		//"Restoring Files from a Backup"
		LABEL_BASIC_RESTOREFILES_DESC,	        		//"Retrieving a copy of a file or files that are currently unavailable and explains how to do so."
		LINK_BASIC_RESTORE,				        		//"Restoring an Image"
		LABEL_BASIC_RESTORE_DESC,		        		//"Restoring a volume that is in need of a restore and explains how to do so."
		/// <summary>
		/// The escaped quotes mark a menu item name inside the text, and \n\n puts a blank line
		/// before the second sentence.
		/// </summary>
		LABEL_BASIC_UPGRADE,			        		//"V2i Protector allows you convert from the basic mode to the advanced one at any time without any penalty.\n\nFrom the Toolbar, click View and then \"Switch to Advanced View\"."
		LINK_BASIC_COPY,				        		//"Volume Copying"
		LABEL_BASIC_COPY_DESC,			        		//"Copy a volume to a new destination and explains how to copy a volume."
		LINK_BASIC_CREATEBACKUPJOB,		        		//"To create a new backup job:"
		LINK_BACKUP_JOB,				        		//"Full Backups"
		/// <summary>
		/// The \n in this text and in LABEL_BACKUP_JOB_INC_DESC breaks the description at a fixed
		/// point. A translation has to place its own break.
		/// </summary>
		LABEL_BACKUP_JOB_DESC,			        		//"Choose this option if you want to capture all the information on your\nvolumes every time you run this job."
		LINK_BACKUP_JOB_INC,			        		//"Assigning Incremental Backups to Full Backups"
		LABEL_BACKUP_JOB_INC_DESC,		        		//"Choose this option if you want to capture less data which speeds up the job,\nbut requires you to set up separate Incremental backup job."
		CB_ADVANCEDOPTIONS_USEPASSWORD,			        //"Specify a &password for the selected image"
		LABEL_ADVANCEDOPTIONS_PASSWORD,			        //"Pas&sword:"
		LABEL_ADVANCEDOPTIONS_CONFIRMPASSWORD,	        //"Co&nfirm Password:"
		CB_ADVANCEDOPTIONS_BADSECTORS,					//"Ignore bad sectors after restore"
		CB_ADVANCEDOPTIONS_SMARTSECTOR,			        //"Use smart sector"
		CB_ADVANCEDOPTIONS_TITLE,				        //"Advanced Options"
		/// <summary>
		/// The MENU_ keys mirror many TASK_ keys but have their own wording and &amp; access keys.
		/// For example, MENU_DO_IMAGEJOB_NOW notes "Run Job Now" with no &amp;, while
		/// MENU_DO_IMAGEJOB notes "&amp;Run Job Now".
		/// </summary>
		MENU_CANCEL_OPERATION,				        	//"Cancel Current Operation"
		MENU_RESCAN_DISKS,					        	//"Rescan Disks"
		MENU_VIEW_OPTIONS,					        	//"View &Options"
		MENU_FORGET_VOLUME,					        	//"Revert Back to &Original"
		MENU_ABOUT,							        	//"About DataCenter V2i Protector"
		MENU_COMPANY_WEBPAGE,
		MENU_PRODUCT_WEBPAGE,				        	//"DataCenter V2i Protector on the Web"
		MENU_HELP_CONTENTS,					        	//"DataCenter V2i Protector Help &Topics"
		MENU_GETTING_STARTED,				        	//"Getting Started"
		MENU_BEST_PRACTICES,				    	    //"Best Practices"
		MENU_ADD_IMAGEJOB,					        	//"Add &Job"
		MENU_EDIT_IMAGEJOB,					        	//"&Modify Job"
		MENU_REMOVE_IMAGEJOB,				        	//"Re&move Job"
		MENU_DO_IMAGEJOB_NOW,				        	//"Run Job Now"
		MENU_RESTORE_VOLUME,				        	//"&Restore Image"
		MENU_RESTORE_FILES,					        	//"Retrieve &Files from Image"
		MENU_ROLLBACK_VOLUME,				        	//"&Roll Back Volume"
		MENU_COPY_VOLUME,					        	//"Copy Volume"
		MENU_RECONNECT,						        	//"Aut&o-Reconnect"
		MENU_VIEW_SIMPLEVIEW,				        	//"&Basic View"
		MENU_VIEW_ADVANCEDVIEW,				        	//"&Advanced View"
		MENU_DEPLOY_AGENT,					        	//"&Deploy Agent"
		MENU_CONFIGURE_AGENT,				        	//"Agent Pre&ferences"
		MENU_DO_IMAGEJOB,					        	//"&Run Job Now"
		MENU_ACTIVATE_PRODUCT,				        	//"Activate Product"
		MENU_HELP_FLASH_TOUR,				        	//"DataCenter V2i Protector Flash Tour"
		MENU_REFRESH,						        	//"Re&fresh"
		MENU_ENABLE_IMAGEJOB,				        	//"Enable Job"
		MENU_DISABLE_IMAGEJOB,				        	//"Disable Job"
		MENU_SETUP_INCREMENTALS,			        	//"Set Up Incremental Jobs"
		MENU_UPGRADE_PRODUCT,				        	//"Upgrade Product"
		MENU_UNLOCK_PRODUCT,				        	//"Unlock Product with Activation Code"
		MENU_UPDATE_SERIAL_NUMBER,			        	//"Update Serial Number"
		MENU_HELP_LIVE_UPDATE,				        	//"Product Updates"
		LABEL_ABOUT_VERSION,				        	//"Version:"
		LABEL_ABOUT_SERIALNUMBER,			        	//"Serial number:"
		LABEL_ABOUT_EXPIRATIONDATE,			        	//"Expiration date:"
		LABEL_ABOUT_TITLE,					        	//"About"
		BTN_ABOUT_TECHSUPPORT,				        	//"Technical Support"
		LABEL_ABOUT_WARNINGMSG,
		FILE_ABOUT_GRAPHIC,
		LABEL_GENERAL,						        	//"General"
		LABEL_ACTIVATION_TITLE,
		LABEL_ACTIVATION_ACCEPT_EULA,
		/// <summary>
		/// The 20 is a count of serial number characters stated in plain text. Validation elsewhere
		/// has to use the same length.
		/// </summary>
		LABEL_ACTIVATION_INSTRUCTIONS,		        	//"Please enter your 20-digit Alphanumeric serial number without any hyphens."
		LABEL_ACTIVATION_PURCHASE_NOW,		        	//"Purchase Now"
		LABEL_ACTIVATION_SERIAL_NUMBER,		        	//"Serial number:"
		LABEL_ACTIVATION_PRIVACY_POLICY,	        	//"Privacy Policy"
		LABEL_ACTIVATION_METHOD_PROMPT,		        	//"Please select one of the following methods of activation."
		/// <summary>
		/// The three steps are declared in the order they are offered: automatic, manual phone,
		/// later. BUTTON_AUTOMATIC and BUTTON_MANUAL, declared after them, match the first two.
		/// </summary>
		LABEL_ACTIVATION_STEP1,				        	//"Automatically Activate Now (requires Internet connection)"
		LABEL_ACTIVATION_STEP2,				        	//"Manual Phone Activation"
		LABEL_ACTIVATION_STEP3,				        	//"Later"
		BUTTON_AUTOMATIC,					        	//"Automatic"
		BUTTON_MANUAL,						        	//"Manual"
		LABEL_ACTIVATION_SUCCESS,			        	//"DataCenter V2i Protector was successfully activated."
		LABEL_ACTIVATION_MANUAL_TITLE,		        	//"Manual Activation"
		LABEL_ACTIVATION_MANUAL_PROMPT,
		LABEL_ACTIVATION_ERROR_TITLE,		        	//"Product Activation Error"
		BUTTON_RETRY,						        	//"&Retry"
		BUTTON_BUYNOW,						        	//"&Buy Now"
		BUTTON_CONTINUE_UNACTIVATED,		        	//"Proceed without Activation"
		MENU_CLEAN_HISTORY,					        	//"Clear Volume &History"
		ERR_CLEANING_HISTORY,				        	//"V2i Protector encountered an unexpected error while attempting to clear volume history."
		LABEL_NETWORK_INSTRUCTIONS,					    //"Enter domain, user name, and password information below.  Once that information is provided V2i Protector attempt to connect to the network resource at the specified location."
		LABEL_NETWORK_USER,							    //"&User name:"
		/// <summary>
		/// ImagePasswordForm reads this key for its password label. A change here shows there as
		/// well as wherever the network credentials use it.
		/// </summary>
		LABEL_NETWORK_PASSWORD,						    //"&Password:"
		LABEL_NETWORK_CREDENTIALS_TITLE,			    //"Network Resource Credentials"
		/// <summary>
		/// The extension includes its leading dot, so it can be appended directly to a base file
		/// name.
		/// </summary>
		IMAGE_FILE_EXTENSION,						    //".gho"
		/// <summary>
		/// The four size unit labels follow the order Bytes, GB, MB, KB, not ascending size. Code
		/// that picks a unit by offset from LABEL_VAC_BYTES has to follow this declared order.
		/// </summary>
		LABEL_VAC_BYTES,							    //"Bytes"
		LABEL_VAC_GB,									//"GB"
		LABEL_VAC_MB,									//"MB"
		LABEL_VAC_KB,									//"KB"
		/// <summary>
		/// LABEL_VAC_FORMAT_DRIVE sits between the unit labels and the space labels and belongs to
		/// neither group.
		/// </summary>
		LABEL_VAC_FORMAT_DRIVE,							//"Format drive"
		LABEL_VAC_USEDSPACE,						    //"Used Space"
		LABEL_VAC_FREESPACE,						    //"Free Space"
		LABEL_VAC_CAPACITY,							    //"Capacity"
		/// <summary>
		/// The date fills a single %s slot.
		/// </summary>
		LABEL_ABOUT_CAPEXPIRATIONDATE,				//"Expires on %s"
		LABEL_CREATEIMAGE_FINISH,
		LABEL_CONFIGIMAGE_FINISH,
		CREATEIMAGE_SUMMARY,
		CREATEIMAGE_SUMMARY_CMDFILES,
		/// <summary>
		/// SPAN_SIZE_MSG notes the same "%s MB" as SIZE_MB, with one %s slot, but it is a separate
		/// key.
		/// </summary>
		SPAN_SIZE_MSG,								//"%s MB"
		/// <summary>
		/// This is the last member. Adding new members after it is the only change that leaves
		/// every existing number as it is.
		/// </summary>
		TB_ROLLBACK_FINISH_INFO,
	} //enum Str
}//namespace
