/*
 * Lets the user pick the storage type and place where a backup image job writes its files, then
 * checks those places before the wizard moves on. On load, each image location that the protector
 * offers and that fits the context gets a radio button in one panel and a hidden editor in
 * another, linked through the button's Tag. Clicking a button saves the previous editor and shows
 * the new one. Activate hands the job's volumes to every editor and selects the location type used
 * by the first volume. Next saves the chosen editor, writes each volume's location into the job
 * and retries validation until it passes or the user backs out.
 */
using System;
using System.Windows.Forms; 
using System.ComponentModel;

namespace V2iProtectorView
{
	/// <summary>
	/// Wizard page for choosing where created backup images are stored.
	/// </summary>
	public class WizPageCreateImageLocation : V2iConsoleControls.WizardPage
	{ 
		private System.Windows.Forms.Label m_labelLocationType;
		/// <summary>
		/// Holds every location editor, docked to fill, stacked on top of each other; only the
		/// selected one is left visible and enabled.
		/// </summary>
		private System.Windows.Forms.Panel m_panelLocationEditor;
		private System.Windows.Forms.GroupBox m_gbDivider;
		/// <summary>
		/// Holds one radio button per offered location type, each created by AddLocation.
		/// </summary>
		private System.Windows.Forms.Panel m_panelBackupTo;
		/// <summary>
		/// The checked location button, whose Tag is its editor; set by OnLoad and Activate,
		/// switched by the click handler and read by Next.
		/// </summary>
		private System.Windows.Forms.RadioButton m_rbCurrentSelected;
    private PQV2IAUTOLib.ProtectorAuto m_Protector = null;
    private PQV2IOBJLib.ImageJob m_ImageJob = null; 
		private System.ComponentModel.IContainer components = null;

    public WizPageCreateImageLocation(PQV2IAUTOLib.ProtectorAuto protector, PQV2IOBJLib.ImageJob ij)
		{      
  		// This call is required by the Windows. Forms Designer.
			InitializeComponent();
      m_Protector = protector;
      m_ImageJob = ij;
			// Set Page Title and Subtitle
			HeaderTitle = StringTable.GetString(Str.LABEL_CREATEIMAGE_LOCATION_TITLE);
			HeaderDescription = StringTable.GetString(Str.LABEL_CREATEIMAGE_LOCATION_SUBTITLE);
			m_labelLocationType.Text = StringTable.GetString(Str.LABEL_CREATEIMAGE_LOCATION_LOCATIONTYPE);
		} 

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Designer Generated Code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizPageCreateImageLocation));
      this.m_labelLocationType = new System.Windows.Forms.Label();
      this.m_panelLocationEditor = new System.Windows.Forms.Panel();
      this.m_gbDivider = new System.Windows.Forms.GroupBox();
      this.m_panelBackupTo = new System.Windows.Forms.Panel();
      this.SuspendLayout();
      // 
      // m_labelLocationType
      // 
      this.m_labelLocationType.AccessibleDescription = ((string)(resources.GetObject("m_labelLocationType.AccessibleDescription")));
      this.m_labelLocationType.AccessibleName = ((string)(resources.GetObject("m_labelLocationType.AccessibleName")));
      this.m_labelLocationType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelLocationType.Anchor")));
      this.m_labelLocationType.AutoSize = ((bool)(resources.GetObject("m_labelLocationType.AutoSize")));
      this.m_labelLocationType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelLocationType.Dock")));
      this.m_labelLocationType.Enabled = ((bool)(resources.GetObject("m_labelLocationType.Enabled")));
      this.m_labelLocationType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.m_labelLocationType.Font = ((System.Drawing.Font)(resources.GetObject("m_labelLocationType.Font")));
      this.m_labelLocationType.Image = ((System.Drawing.Image)(resources.GetObject("m_labelLocationType.Image")));
      this.m_labelLocationType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelLocationType.ImageAlign")));
      this.m_labelLocationType.ImageIndex = ((int)(resources.GetObject("m_labelLocationType.ImageIndex")));
      this.m_labelLocationType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelLocationType.ImeMode")));
      this.m_labelLocationType.Location = ((System.Drawing.Point)(resources.GetObject("m_labelLocationType.Location")));
      this.m_labelLocationType.Name = "m_labelLocationType";
      this.m_labelLocationType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelLocationType.RightToLeft")));
      this.m_labelLocationType.Size = ((System.Drawing.Size)(resources.GetObject("m_labelLocationType.Size")));
      this.m_labelLocationType.TabIndex = ((int)(resources.GetObject("m_labelLocationType.TabIndex")));
      this.m_labelLocationType.Text = resources.GetString("m_labelLocationType.Text");
      this.m_labelLocationType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelLocationType.TextAlign")));
      this.m_labelLocationType.Visible = ((bool)(resources.GetObject("m_labelLocationType.Visible")));
      // 
      // m_panelLocationEditor
      // 
      this.m_panelLocationEditor.AccessibleDescription = ((string)(resources.GetObject("m_panelLocationEditor.AccessibleDescription")));
      this.m_panelLocationEditor.AccessibleName = ((string)(resources.GetObject("m_panelLocationEditor.AccessibleName")));
      this.m_panelLocationEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_panelLocationEditor.Anchor")));
      this.m_panelLocationEditor.AutoScroll = ((bool)(resources.GetObject("m_panelLocationEditor.AutoScroll")));
      this.m_panelLocationEditor.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_panelLocationEditor.AutoScrollMargin")));
      this.m_panelLocationEditor.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_panelLocationEditor.AutoScrollMinSize")));
      this.m_panelLocationEditor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_panelLocationEditor.BackgroundImage")));
      this.m_panelLocationEditor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_panelLocationEditor.Dock")));
      this.m_panelLocationEditor.Enabled = ((bool)(resources.GetObject("m_panelLocationEditor.Enabled")));
      this.m_panelLocationEditor.Font = ((System.Drawing.Font)(resources.GetObject("m_panelLocationEditor.Font")));
      this.m_panelLocationEditor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_panelLocationEditor.ImeMode")));
      this.m_panelLocationEditor.Location = ((System.Drawing.Point)(resources.GetObject("m_panelLocationEditor.Location")));
      this.m_panelLocationEditor.Name = "m_panelLocationEditor";
      this.m_panelLocationEditor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_panelLocationEditor.RightToLeft")));
      this.m_panelLocationEditor.Size = ((System.Drawing.Size)(resources.GetObject("m_panelLocationEditor.Size")));
      this.m_panelLocationEditor.TabIndex = ((int)(resources.GetObject("m_panelLocationEditor.TabIndex")));
      this.m_panelLocationEditor.Text = resources.GetString("m_panelLocationEditor.Text");
      this.m_panelLocationEditor.Visible = ((bool)(resources.GetObject("m_panelLocationEditor.Visible")));
      // 
      // m_gbDivider
      // 
      this.m_gbDivider.AccessibleDescription = ((string)(resources.GetObject("m_gbDivider.AccessibleDescription")));
      this.m_gbDivider.AccessibleName = ((string)(resources.GetObject("m_gbDivider.AccessibleName")));
      this.m_gbDivider.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_gbDivider.Anchor")));
      this.m_gbDivider.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_gbDivider.BackgroundImage")));
      this.m_gbDivider.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_gbDivider.Dock")));
      this.m_gbDivider.Enabled = ((bool)(resources.GetObject("m_gbDivider.Enabled")));
      this.m_gbDivider.Font = ((System.Drawing.Font)(resources.GetObject("m_gbDivider.Font")));
      this.m_gbDivider.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_gbDivider.ImeMode")));
      this.m_gbDivider.Location = ((System.Drawing.Point)(resources.GetObject("m_gbDivider.Location")));
      this.m_gbDivider.Name = "m_gbDivider";
      this.m_gbDivider.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_gbDivider.RightToLeft")));
      this.m_gbDivider.Size = ((System.Drawing.Size)(resources.GetObject("m_gbDivider.Size")));
      this.m_gbDivider.TabIndex = ((int)(resources.GetObject("m_gbDivider.TabIndex")));
      this.m_gbDivider.TabStop = false;
      this.m_gbDivider.Text = resources.GetString("m_gbDivider.Text");
      this.m_gbDivider.Visible = ((bool)(resources.GetObject("m_gbDivider.Visible")));
      // 
      // m_panelBackupTo
      // 
      this.m_panelBackupTo.AccessibleDescription = ((string)(resources.GetObject("m_panelBackupTo.AccessibleDescription")));
      this.m_panelBackupTo.AccessibleName = ((string)(resources.GetObject("m_panelBackupTo.AccessibleName")));
      this.m_panelBackupTo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_panelBackupTo.Anchor")));
      this.m_panelBackupTo.AutoScroll = ((bool)(resources.GetObject("m_panelBackupTo.AutoScroll")));
      this.m_panelBackupTo.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_panelBackupTo.AutoScrollMargin")));
      this.m_panelBackupTo.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_panelBackupTo.AutoScrollMinSize")));
      this.m_panelBackupTo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_panelBackupTo.BackgroundImage")));
      this.m_panelBackupTo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_panelBackupTo.Dock")));
      this.m_panelBackupTo.Enabled = ((bool)(resources.GetObject("m_panelBackupTo.Enabled")));
      this.m_panelBackupTo.Font = ((System.Drawing.Font)(resources.GetObject("m_panelBackupTo.Font")));
      this.m_panelBackupTo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_panelBackupTo.ImeMode")));
      this.m_panelBackupTo.Location = ((System.Drawing.Point)(resources.GetObject("m_panelBackupTo.Location")));
      this.m_panelBackupTo.Name = "m_panelBackupTo";
      this.m_panelBackupTo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_panelBackupTo.RightToLeft")));
      this.m_panelBackupTo.Size = ((System.Drawing.Size)(resources.GetObject("m_panelBackupTo.Size")));
      this.m_panelBackupTo.TabIndex = ((int)(resources.GetObject("m_panelBackupTo.TabIndex")));
      this.m_panelBackupTo.Text = resources.GetString("m_panelBackupTo.Text");
      this.m_panelBackupTo.Visible = ((bool)(resources.GetObject("m_panelBackupTo.Visible")));
      // 
      // WizPageCreateImageLocation
      // 
      this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
      this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
      this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
      this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
      this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
      this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  this.m_panelBackupTo,
                                                                  this.m_gbDivider,
                                                                  this.m_panelLocationEditor,
                                                                  this.m_labelLocationType});
      this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
      this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
      this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
      this.HeaderDescription = "You can specify where created backup files will be saved.";
      this.HeaderTitle = "Backup Location";
      this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
      this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
      this.Name = "WizPageCreateImageLocation";
      this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
      this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
      this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
      this.Visible = ((bool)(resources.GetObject("$this.Visible")));
      this.Load += new System.EventHandler(this.OnLoad);
      this.ResumeLayout(false);

		}
		#endregion
  
    private void OnLoad( object sender, System.EventArgs e )
		{
      try
      {
        // The protector's default location; null if it is not an IImageLocation, in which case no
        // button is preselected by it.
        PQV2IOBJLib.IImageLocation ImageJobLoc = m_Protector.DefaultImageLocation as PQV2IOBJLib.IImageLocation;
        System.Windows.Forms.RadioButton rb = null;
        // The session is remote when the connected computer's name differs from this machine's,
        // ignoring case.
        bool bRemoteContext = ( String.Compare(Environment.MachineName, m_Protector.ConnectedComputer, true) != 0);

        //!Create backup to panel
        object[] locations = (object[])m_Protector.ImageLocations;
        // Walks the list backwards, but each button's TabIndex is set to its index in the list, so
        // tab order still follows the protector's order.
        for(int i=locations.Length-1; i>=0; i--)
      	{
          PQV2IOBJLib.IImageLocation loc = (PQV2IOBJLib.IImageLocation)locations[i];
          if(loc==null)
            continue;

          if(bRemoteContext &&
             !loc.SupportsRemote)
            continue;

          // Optical media is offered only for jobs that run once.
          if((loc is PQV2IOBJLib.OpticalLocation) && (m_ImageJob.RunOnce==false))
            continue;

          //Use Eval instance of Image job Default image location
          if((ImageJobLoc!=null) && (ImageJobLoc.Name == loc.Name))
            loc = ImageJobLoc;
         
          RadioButton added = AddLocation(loc, bRemoteContext);
          if(added==null)
            continue;
          rb = added;
          rb.TabIndex = i;

          if(loc == ImageJobLoc)
          {
            m_rbCurrentSelected = rb;
            rb.Checked=true;
          }
        }
				
        //Assume the last added option if nothing selected
        if(m_rbCurrentSelected==null && rb!=null)
        {
          m_rbCurrentSelected = rb;
          m_rbCurrentSelected.Checked = true;
        }
            
      }
      catch(Exception ex)
      {
				MessageBox.Show( StringTable.Format(Str.ERR_LOCATION_PROPERTIES, ex.Message),
					base.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information );
      }
		}
  
    private void OnBackupToRadioButtonChanged(object sender, System.EventArgs e)
    {
      // A click on the button already selected does nothing; Activate passes null event args to
      // force the refresh even for the current button.
      if(e!=null && m_rbCurrentSelected==(sender as RadioButton))
        return;

      //Hide controls
      foreach( Control c in m_panelLocationEditor.Controls )
      {
        c.Visible = false;
        c.Enabled = false;
      }
      {//Save
        // The outgoing editor saves its input before the selection moves, so nothing typed there
        // is lost.
        if(m_rbCurrentSelected!=null)
        {
          ImageJobLocationsEditor ed = (ImageJobLocationsEditor)m_rbCurrentSelected.Tag;
          if(ed!=null)
            ed.SaveLocationInfo(); 
        }
      }//Save

      //Show current
      m_rbCurrentSelected = (sender as RadioButton);
      if(m_rbCurrentSelected!=null)
      {
        ImageJobLocationsEditor ed = m_rbCurrentSelected.Tag as ImageJobLocationsEditor;
        if(ed!=null)
        {
          ed.Visible = true;
          ed.Enabled = true;
          ed.BringToFront();
          ed.Activate();
        }
      }
    }

    public override void Activate()
    {
      try
      {
        //Get Job volumes
        object[] strVolumeIds = (object[])m_ImageJob.Volumes;
        // vols and jobLocs are parallel arrays indexed by the job's volume order.
        PQV2IOBJLib.Volume[] vols = new PQV2IOBJLib.Volume[strVolumeIds.Length];
        PQV2IOBJLib.IImageLocation[] jobLocs = new PQV2IOBJLib.IImageLocation[strVolumeIds.Length];
        for(int i=0; i<strVolumeIds.Length; i++)
        {
          vols[i] = (PQV2IOBJLib.Volume)m_Protector.get_Volume((string)strVolumeIds[i]);
          jobLocs[i] = m_ImageJob.get_Location((string)strVolumeIds[i]) as PQV2IOBJLib.IImageLocation;
        }
        
        //Select backup location of first volume
        foreach( Control c in m_panelBackupTo.Controls )
        {
          PQV2IOBJLib.IImageLocation loc = null;
          // Every control in this panel comes from AddLocation, so each Tag is an editor.
          ImageJobLocationsEditor ed = (ImageJobLocationsEditor)c.Tag;

          // Every editor gets all the job's volumes, not only the selected one.
          ed.Volumes = vols;//Give the volumes required
          
          // With no volumes jobLocs is empty, loc stays null and the selection made in OnLoad is
          // kept.
          if(jobLocs.Length > 0) loc = jobLocs[0];//Choose location of 1st volume
          if((loc!=null) && (loc.Name == ed.ImageLocationTemplate.Name))
          {
            m_rbCurrentSelected = (RadioButton)c;
            m_rbCurrentSelected.Checked = true;
            // Only the matching editor receives the job's current per-volume locations.
            ed.ImageLocations = jobLocs;
          }
        }

        if(m_rbCurrentSelected != null)
          OnBackupToRadioButtonChanged(m_rbCurrentSelected, null);
      }
      catch(Exception ex)
      {
        MessageBox.Show( ex.Message, base.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information );
      }
    }

    /// <summary>
    /// Returning false keeps the wizard on this page; the user's cancel choices and any error all
    /// lead there.
    /// </summary>
    public override bool Next()
    {
      try
      {
        ImageJobLocationsEditor ed = null;
        if(m_rbCurrentSelected!=null)
          ed = (ImageJobLocationsEditor)m_rbCurrentSelected.Tag;
        if(ed!=null)
        {
          if(!ed.Save())
            return false;
        
          PQV2IOBJLib.LocationConstraints constraints = new PQV2IOBJLib.LocationConstraintsClass();
          constraints.Context = PQV2IOBJLib.eLOCATION_CONTEXT.ALLOW_OVERWRITE;
          //Calculate space needed to backup the selected volumes
          foreach (PQV2IOBJLib.Volume vol in ed.Volumes)
             constraints.RequiredSizeMB += ( vol.SizeMB - vol.FreeSpaceMB );

          //Update image job file names and location
          PQV2IOBJLib.IImageLocation[] locations = ed.ImageLocations;
          // i indexes the editor's locations in step with the volumes.
          int i = 0;
          // Credentials entered for one network location are copied to the later network
          // locations, so the user is asked once.
          string NetworkUser = "", NetworkPassword = "";
          foreach (PQV2IOBJLib.Volume vol in ed.Volumes)
          {
              //Force a new base image when the folder of the first volume changes
              if(i==0)
              {
                PQV2IOBJLib.IFolderLocation flNew = locations[0] as PQV2IOBJLib.IFolderLocation;
                if(flNew!=null)
                {
                  PQV2IOBJLib.IFolderLocation flOld = m_ImageJob.get_Location(vol.ID) as PQV2IOBJLib.IFolderLocation;
                  if( flOld!=null ) 
                  {
                    string folderOld = flOld.Path;
                    string folderNew = flNew.Path;
  
                    // The paths are compared case-sensitively; any change on the first volume
                    // makes the next backup a new base image.
                    if(flOld.Path!=flNew.Path)
                    { 
                        m_ImageJob.ForceNextBase = true;
                    }
                  }
                }
              }
              //Save User authentication info
              if(locations[i] is PQV2IOBJLib.NetworkLocation && NetworkUser.Length>0)
              {
                ((PQV2IOBJLib.NetworkLocation)locations[i]).NetworkUser = NetworkUser;
                ((PQV2IOBJLib.NetworkLocation)locations[i]).NetworkPassword = NetworkPassword;
              }
              //Update Job Location
              m_ImageJob.set_Location(vol.ID, locations[i]);
  
              //Validate location
              bool bValidated = false;
              while(!bValidated)
              {
                try
                {
                  // The file name is read after the new location is set on the job, then checked
                  // against the constraints.
                  constraints.Filename = m_ImageJob.get_Filename(vol.ID);
                  m_Protector.ValidateLocation(locations[i], constraints);
                  bValidated = true;
                }
                catch(System.Runtime.InteropServices.COMException Ex)
                {
                  // The cast to uint lets the negative HRESULT be matched against the hex
                  // constants.
                  switch((uint)Ex.ErrorCode)
            		  {
                    case 0x80070050 : //File exists
              			if(MessageBox.Show( StringTable.Format(Str.ERR_FILE_ALREADY_EXISTS_OVERWRITE, 
                              m_ImageJob.get_DisplayFilename(vol.ID)), 
                              this.ParentForm.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        return false;//Change location
                      // The user accepted overwriting, so this volume counts as validated without
                      // a further check.
                      bValidated = true;
                      break;

                    case 0x80070070 : //Disk full
                      if(MessageBox.Show( StringTable.Format(Str.ERR_INSUFFICIENT_SPACE_CONTINUE, 
                                      constraints.RequiredSizeMB), 
                                    this.ParentForm.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        return false;//Change location
                      // Zeroing the size makes the retry skip the space check, and since
                      // constraints is shared this also holds for the volumes after it.
                      constraints.RequiredSizeMB = 0;
                      break;

                    case 0x80070056 : //Invalid password
                    case 0x8007052E : //Logon failure
                      // Only network locations can take new credentials; the loop retries with the
                      // entered user name and password.
                      if(locations[i] is PQV2IOBJLib.NetworkLocation)
                      { 
                        NetworkCredentialsForm dlg = new NetworkCredentialsForm();
                        if(DialogResult.Cancel == dlg.ShowDialog(this) )
                          return false; //User cancel
                        NetworkUser = ((PQV2IOBJLib.NetworkLocation)locations[i]).NetworkUser = dlg.UserName;
                        NetworkPassword = ((PQV2IOBJLib.NetworkLocation)locations[i]).NetworkPassword = dlg.Password;
                      }
                      else
                        throw Ex;
                      break;

                    // Any other error leaves the loop and reaches the outer handler, which shows
                    // it and returns false.
                    default : throw Ex;//Rethrow error
                  }
                }
                catch(System.UnauthorizedAccessException)
                {
                  // Handled like the logon failure codes: network locations ask for credentials
                  // and retry, any other location rethrows.
                  if(locations[i] is PQV2IOBJLib.NetworkLocation)
                  { 
                    NetworkCredentialsForm dlg = new NetworkCredentialsForm();
                    if(DialogResult.Cancel == dlg.ShowDialog(this) )
                      return false; //User cancel
                    NetworkUser = ((PQV2IOBJLib.NetworkLocation)locations[i]).NetworkUser = dlg.UserName;
                    NetworkPassword = ((PQV2IOBJLib.NetworkLocation)locations[i]).NetworkPassword = dlg.Password;
                  }
                  else
                    throw;
                }
              }              
              i++;
          }
        }
      }
      catch(Exception Ex)
      {
        MessageBox.Show( Ex.Message, this.ParentForm.Text, 
          MessageBoxButtons.OK, MessageBoxIcon.Information );
        return false;
      }

      return true;
		} //Next

    //Adds Location type to the Location choice list
    private RadioButton AddLocation(PQV2IOBJLib.IImageLocation loc, bool bRemoteContext)
    {
      //Add the location editor
      ImageJobLocationsEditor ed = null;
      // Tests run in this order, so a location matching several types gets the first editor that
      // fits.
      if(loc is PQV2IOBJLib.NetworkLocation)
        ed = new ImageJobNetworkFoldersEditor();
      else if(loc is PQV2IOBJLib.OpticalLocation)
        ed = new ImageJobOpticalMediaEditor();
      else if(loc is PQV2IOBJLib.FolderLocation)
        ed = new ImageJobFoldersEditor();
      else if(loc is PQV2IOBJLib.TsmLocation)
        ed = new ImageJobTSMEditor();
      else
        return null;//Unknown Location type

      ed.RemoteContext = bRemoteContext;
      // The template is the location the editor edits and the one Activate matches by name.
      ed.ImageLocationTemplate = loc;

      //Add location type options to panel
      RadioButton rb = new RadioButton();
      rb.FlatStyle = FlatStyle.Popup;
      rb.Height = 24;
      rb.TabIndex = 0;
      // The Tag is the only link from a button to its editor, used by the click handler, Activate
      // and Next.
      rb.Tag = ed; 
      rb.Text = ed.ToString();
      rb.Dock = DockStyle.Top;
      rb.AutoCheck = true;
      // Click is used, not CheckedChanged, so the handler runs on user clicks and not when code
      // sets Checked.
      rb.Click+=new EventHandler(OnBackupToRadioButtonChanged);
      m_panelBackupTo.Controls.Add(rb);
     
      //Add location editors to panel
      ed.Visible = false;
      ed.Enabled = false;
      ed.Dock = DockStyle.Fill;
      // The editor stays hidden and disabled until its button is chosen.
      m_panelLocationEditor.Controls.Add(ed);

      return rb;
    }
	}
}
