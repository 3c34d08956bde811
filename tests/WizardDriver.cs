using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using V2iConsoleControls;

namespace Tests
{
	/// <summary>
	/// Shows a wizard as its callers do (ShowDialog) and works it as a user does: each step
	/// runs from a timer inside the dialog's message loop; a step that returns false runs again
	/// on the next tick until it returns true.
	/// </summary>
	public class WizardDriver
	{
		public readonly WizardForm Form;
		public readonly MessageBoxes Boxes;
		private readonly Func<WizardDriver, bool>[] m_steps;
		private int m_step;
		private DateTime m_stepStarted = DateTime.Now;
		private Exception m_failure;

		private WizardDriver(WizardForm form, MessageBoxes boxes, Func<WizardDriver, bool>[] steps)
		{
			Form = form;
			Boxes = boxes;
			m_steps = steps;
		}

		/// <summary>Runs the steps in the wizard, then closes it if it is still open.</summary>
		public static WizardDriver Run(WizardForm form, DialogResult answer, params Func<WizardDriver, bool>[] steps)
		{
			using (MessageBoxes boxes = new MessageBoxes(answer))
			using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
			{
				WizardDriver driver = new WizardDriver(form, boxes, steps);
				timer.Interval = 30;
				timer.Tick += delegate { driver.Tick(); };
				timer.Start();
				form.ShowDialog();
				timer.Stop();
				if (driver.m_failure != null)
					throw new Exception("Step " + driver.m_step + " failed: " + driver.m_failure.Message, driver.m_failure);
				if (driver.m_step < steps.Length)
					throw new Exception("The wizard closed before step " + driver.m_step);
				return driver;
			}
		}

		private void Tick()
		{
			if (!Form.Visible || m_failure != null)
				return;
			if (m_step >= m_steps.Length)
			{
				Form.Close();
				return;
			}
			try
			{
				if (m_steps[m_step](this))
				{
					m_step++;
					m_stepStarted = DateTime.Now;
				}
				else if (DateTime.Now - m_stepStarted > TimeSpan.FromSeconds(20))
					throw new TimeoutException("Step " + m_step + " did not finish");
			}
			catch (Exception e)
			{
				m_failure = e;
				Form.Close();
			}
		}

		public WizardPage Page
		{
			get { return Form.CurrentPage; }
		}

		public void Click(string text)
		{
			foreach (Control panel in Form.Controls)
			{
				foreach (Control button in panel.Controls)
				{
					if (button is Button && button.Text == text && button.Visible)
					{
						((Button)button).PerformClick();
						return;
					}
				}
			}
			throw new InvalidOperationException("No visible button " + text + " on " + Page.GetType().Name);
		}

		/// <summary>Clicks Next and checks which page it leads to.</summary>
		public bool Next(Type expected)
		{
			Click("&Next >");
			if (Page.GetType() != expected)
				throw new Exception("Next led to " + Page.GetType().Name + ", not " + expected.Name);
			return true;
		}

		/// <summary>A control of the current page, by its field name.</summary>
		public T Field<T>(string name)
		{
			return Field<T>(Page, name);
		}

		public static T Field<T>(object owner, string name)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
				if (field != null)
					return (T)field.GetValue(owner);
			}
			throw new ArgumentException(name);
		}
	}
}
