/*
 * Opens every concrete Control type in the V2iProtectorView assembly that declares its own
 * InitializeComponent, building constructor arguments with Argument. Failures are collected as
 * text so every type is tried. A control that is not a Form is placed on a new form before
 * showing. Outside walks the visible controls recursively and lists children that reach past their
 * parent's client area, and fixed-size labels whose wrapped text is taller than the label. The
 * test passes only with no failures and more than 50 screens opened.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using PQV2IAUTOLib;
using PQV2IOBJLib;
using Xunit;

namespace Tests
{
	/// <summary>Every form and control of the view opens with its designer resources.</summary>
	public class ScreensTests
	{
		/// <summary>The arguments the callers pass, against the agent stand-in.</summary>
		internal static object Argument(Type type, ProtectorAuto agent)
		{
			// Only these parameter types are known. Any other type throws, and EveryScreenOpens
			// records that as the failure of the type being built. A job gets the agent's first
			// volume.
			if (type == typeof(ProtectorAuto)) return agent;
			if (type == typeof(ImageJob))
			{
				ImageJob job = new ImageJobClass();
				job.Volumes = new object[] { ((Volume)((object[])agent.Volumes)[0]).ID };
				return job;
			}
			if (type == typeof(RestoreJob)) return new RestoreJobClass();
			if (type == typeof(CopyJob)) return new CopyJobClass();
			if (type == typeof(RollbackJob)) return new RollbackJobClass();
			if (type == typeof(bool)) return true;
			if (type == typeof(string)) return "localhost";
			if (type == typeof(eIMAGE_TYPE)) return eIMAGE_TYPE.FULL;
			throw new ArgumentException(type.FullName);
		}

		/// <summary>The shown controls inside the screen that reach past their parent's client area.</summary>
		private static string Outside(Control parent)
		{
			string found = "";
			foreach (Control child in parent.Controls)
			{
				// A hidden child is skipped together with all its descendants.
				if (!child.Visible)
					continue;
				if (child.Right > parent.ClientSize.Width || child.Bottom > parent.ClientSize.Height)
					found += "  " + child.Name + " " + child.Bounds + " outside " + parent.Name + " " + parent.ClientSize + "\n";
				// Only labels that don't auto-size are measured, with the text wrapped to the
				// label's width. For example, text that wraps to two 15-pixel lines (30) in a
				// 20-pixel-high label is reported.
				Size text = child is Label && !((Label)child).AutoSize ? TextRenderer.MeasureText(child.Text, child.Font, new Size(child.Width, 0), TextFormatFlags.WordBreak) : Size.Empty;
				if (text.Height > child.Height)
					found += "  " + child.Name + " " + child.Size + " cuts its text, which takes " + text + "\n";
				found += Outside(child);
			}
			return found;
		}

		[Fact]
		public void EveryScreenOpens()
		{
			ProtectorAuto agent = new ProtectorAuto();
			agent.Connect("localhost");
			string failures = "";
			int opened = 0;
			foreach (Type type in Assembly.Load("V2iProtectorView").GetTypes())
			{
				if (!typeof(Control).IsAssignableFrom(type) || type.IsAbstract || type.GetMethod("InitializeComponent", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly) == null)
					continue;
				try
				{
					using (new MessageBoxes(DialogResult.OK))
					{
					// Takes the first public constructor that reflection returns. That order is
					// not defined, so a type with several constructors may be built through any
					// one of them.
					ConstructorInfo ctor = type.GetConstructors()[0];
					ParameterInfo[] parameters = ctor.GetParameters();
					object[] args = new object[parameters.Length];
					for (int i = 0; i < args.Length; i++)
						args[i] = Argument(parameters[i].ParameterType, agent);
					Control control = (Control)ctor.Invoke(args);
					Form form = control as Form;
					if (form == null)
					{
						form = new Form();
						form.Controls.Add(control);
					}
						form.Show();
						Application.DoEvents();
						string outside = Outside(control);
						if (outside.Length > 0)
							failures += type.Name + ":\n" + outside;
						// Closing a form shown without ShowDialog also disposes of it, including
						// the wrapper form made for a plain control.
						form.Close();
					}
					opened++;
				}
				catch (Exception e)
				{
					// Invoke wraps constructor errors in TargetInvocationException, so the inner
					// message is used when there is one.
					failures += type.Name + ": " + (e.InnerException ?? e).Message + "\n";
				}
			}
			Assert.True(failures.Length == 0, failures);
			// Checks that the type filter did not skip almost every type.
			Assert.True(opened > 50);
		}
	}
}
