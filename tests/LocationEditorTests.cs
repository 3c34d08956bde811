/*
 * Fills the private text boxes of each location editor through reflection, calls Save, and counts
 * the boxes MessageBoxes answered. Each refused Save is expected to show exactly one box. Each
 * editor sits on a shown form from Host, so its controls exist before typing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PQV2IOBJLib;
using V2iProtectorView;
using Xunit;

namespace Tests
{
	/// <summary>The save rules of the location editors the wizards and the options dialog rest on.</summary>
	public class LocationEditorTests
	{
		/// <summary>
		/// Shows the editor on a new form; the caller disposes of the form through using.
		/// </summary>
		private static Form Host(Control editor)
		{
			Form form = new Form();
			form.Text = "test";
			form.Controls.Add(editor);
			form.Show();
			return form;
		}

		/// <summary>
		/// Sets a non-public TextBox field declared on the editor's own type. A wrong name makes
		/// GetField return null, and GetValue then throws.
		/// </summary>
		private static void Type(Control editor, string name, string text)
		{
			((TextBox)editor.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(editor)).Text = text;
		}

		[Fact]
		public void FolderEditorNeedsAnExistingFolderAndKeepsIt()
		{
			FolderLocationEditor editor = new FolderLocationEditor();
			editor.ImageLocation = new FolderLocationClass();
			using (Form form = Host(editor))
			using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
			{
				Type(editor, "m_tbFolder", "");
				Assert.False(editor.Save());
				// Both an empty folder and a missing one are refused, one box each, which gives
				// two texts.
				Type(editor, "m_tbFolder", "/no/such/folder");
				Assert.False(editor.Save());
				Assert.Equal(2, boxes.Texts.Count);

				// The trailing separator is trimmed so the saved Path can be compared with exactly
				// what was typed.
				string folder = Path.GetTempPath().TrimEnd('/');
				Type(editor, "m_tbFolder", folder);
				Assert.True(editor.Save());
				Assert.Equal(folder, ((IFolderLocation)editor.ImageLocation).Path);
			}
		}

		[Fact]
		public void JobFoldersEditorRefusesBadAndRepeatedFileNames()
		{
			VolumeClass c = new VolumeClass(), d = new VolumeClass();
			c.MountPoint = "C:\\";
			d.MountPoint = "D:\\";
			ImageJobFoldersEditor editor = new ImageJobFoldersEditor();
			editor.ImageLocationTemplate = new FolderLocationClass();
			editor.Volumes = new Volume[] { c, d };
			using (Form form = Host(editor))
			using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
			{
				editor.Activate();
				Type(editor, "m_tbFolder", Path.GetTempPath());
				// Index 1 is the D: volume. Three names are each refused once: one with a colon,
				// "C_Drive.PQI", which matches volume 0's C_Drive.pqi when case is ignored, and
				// one of 65 characters.
				editor.SetFilename(1, "bad:name.pqi");
				Assert.False(editor.Save());
				editor.SetFilename(1, "C_Drive.PQI");
				Assert.False(editor.Save());
				editor.SetFilename(1, new string('x', 65));
				Assert.False(editor.Save());
				Assert.Equal(3, boxes.Texts.Count);

				editor.SetFilename(1, "data.pqi");
				Assert.True(editor.Save());
				// Volume 0 keeps its default name, and the accepted name for volume 1 is joined to
				// the folder with '/'.
				Assert.Equal("C_Drive.pqi", editor.ImageLocations[0].NextFilename);
				Assert.Equal(Path.GetTempPath().TrimEnd('/') + "/data.pqi", editor.ImageLocations[1].DisplayFilename);
			}
		}

		[Fact]
		public void RestoreFoldersEditorTakesOnlyImageFiles()
		{
			RestoreJobFoldersEditor editor = new RestoreJobFoldersEditor();
			editor.ImageLocationTemplate = new FolderLocationClass();
			using (Form form = Host(editor))
			using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
			{
				// A .txt path is refused. A .pqi path is split into the folder, which becomes
				// Path, and the file name, which becomes NextFilename.
				Type(editor, "m_tbFile", "/tmp/notes.txt");
				Assert.False(editor.Save());
				Assert.Single(boxes.Texts);

				Type(editor, "m_tbFile", "/tmp/images/C_Drive.pqi");
				Assert.True(editor.Save());
				Assert.Equal("/tmp/images", ((IFolderLocation)editor.ImageLocation).Path);
				Assert.Equal("C_Drive.pqi", editor.ImageLocation.NextFilename);
			}
		}
	}
}
