using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
	/// <summary>
	/// Answers the message boxes the code shows on this thread, and keeps their texts.
	/// </summary>
	public class MessageBoxes : IDisposable
	{
		private readonly Timer m_timer = new Timer();
		public readonly ArrayList Texts = new ArrayList();
		public DialogResult Answer;

		public MessageBoxes(DialogResult answer)
		{
			Answer = answer;
			m_timer.Interval = 50;
			m_timer.Tick += delegate { AnswerOpen(Answer); };
			m_timer.Start();
		}

		/// <summary>Answers the boxes open now (None leaves them open); true when there was one.</summary>
		public bool AnswerOpen(DialogResult answer)
		{
			bool open = false;
			foreach (Form form in new ArrayList(Application.OpenForms))
			{
				FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				if (text != null && form.Visible)
				{
					Texts.Add(text.GetValue(form));
					form.DialogResult = answer;
					open = true;
				}
			}
			return open;
		}

		public void Dispose()
		{
			m_timer.Dispose();
		}
	}
}
