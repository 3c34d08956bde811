// Stand-in for the console shell's SDK (V2iConsoleControls): wizard pages, the wizard window
// that shows them in order, and the OK / Cancel / Apply property dialog.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace V2iConsoleControls
{
	/// <summary>One page of a wizard; the wizard shows its header and the buttons it asks for.</summary>
	public class WizardPage : UserControl
	{
		private string m_headerTitle = "", m_headerDescription = "";
		private bool m_showHeader = true, m_back = true, m_next = true, m_finish, m_cancel = true, m_close;

		/// <summary>Raised when the header or a button changes while the page shows.</summary>
		public event EventHandler WizardStateChanged;

		private void Set<T>(ref T field, T value)
		{
			field = value;
			if (WizardStateChanged != null)
				WizardStateChanged(this, EventArgs.Empty);
		}

		public string HeaderTitle { get { return m_headerTitle; } set { Set(ref m_headerTitle, value); } }
		public string HeaderDescription { get { return m_headerDescription; } set { Set(ref m_headerDescription, value); } }
		public bool ShowHeader { get { return m_showHeader; } set { Set(ref m_showHeader, value); } }
		public bool ShowButtonBack { get { return m_back; } set { Set(ref m_back, value); } }
		public bool ShowButtonNext { get { return m_next; } set { Set(ref m_next, value); } }
		public bool ShowButtonFinish { get { return m_finish; } set { Set(ref m_finish, value); } }
		public bool ShowButtonCancel { get { return m_cancel; } set { Set(ref m_cancel, value); } }
		public bool ShowButtonClose { get { return m_close; } set { Set(ref m_close, value); } }

		/// <summary>Called each time the page is shown.</summary>
		public virtual void Activate()
		{
		}

		/// <summary>Called on Next; false stays on the page.</summary>
		public virtual bool Next()
		{
			return true;
		}

		/// <summary>Called on Finish; true closes the wizard.</summary>
		public virtual bool Finish()
		{
			return true;
		}

		/// <summary>Called on Cancel; false keeps the wizard open.</summary>
		public virtual bool Cancel()
		{
			return true;
		}
	}

	/// <summary>
	/// A wizard window: a header, the current page and the Back / Next / Finish / Cancel / Close
	/// buttons. Derived wizards add their pages in order with AddPage.
	/// </summary>
	public class WizardForm : Form
	{
		private const int ButtonWidth = 80, ButtonHeight = 24, Gap = 8, HeaderHeight = 58;
		private readonly ArrayList m_pages = new ArrayList();
		private int m_current = -1;
		private Panel m_header = new Panel(), m_body = new Panel(), m_buttons = new Panel();
		private Label m_title = new Label(), m_description = new Label();
		private Button m_back, m_next, m_finish, m_cancel, m_close;

		public WizardForm()
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;

			m_header.Dock = DockStyle.Top;
			m_header.Height = HeaderHeight;
			m_header.BackColor = SystemColors.Window;
			m_title.Font = new Font(Font, FontStyle.Bold);
			m_title.SetBounds(12, 8, 500, 18);
			m_description.SetBounds(24, 28, 500, 28);
			m_header.Controls.AddRange(new Control[] { m_title, m_description });

			m_buttons.Dock = DockStyle.Bottom;
			m_buttons.Height = ButtonHeight + 2 * Gap + 2;
			m_close = AddButton("Close", delegate { Close(); });
			m_cancel = AddButton("Cancel", delegate { OnCancel(); });
			m_finish = AddButton("&Finish", delegate { OnFinish(); });
			m_next = AddButton("&Next >", delegate { OnNext(); });
			m_back = AddButton("< &Back", delegate { ShowPage(m_current - 1); });
			m_body.Dock = DockStyle.Fill;
			Controls.AddRange(new Control[] { m_body, m_header, m_buttons });
		}

		private Button AddButton(string text, EventHandler click)
		{
			Button button = new Button();
			button.Text = text;
			button.Size = new Size(ButtonWidth, ButtonHeight);
			button.Anchor = AnchorStyles.Right | AnchorStyles.Top;
			button.Click += click;
			m_buttons.Controls.Add(button);
			return button;
		}

		/// <summary>Adds the next page; the window grows to hold the largest page.</summary>
		protected void AddPage(WizardPage page)
		{
			m_pages.Add(page);
			page.Dock = DockStyle.Fill;
			page.Visible = false;
			page.WizardStateChanged += delegate { if (page == CurrentPage) ShowState(); };
			Size size = page.Size;
			ClientSize = new Size(Math.Max(ClientSize.Width, size.Width),
				Math.Max(ClientSize.Height - HeaderHeight - m_buttons.Height, size.Height) + HeaderHeight + m_buttons.Height);
			m_body.Controls.Add(page);
		}

		public WizardPage CurrentPage
		{
			get { return m_current < 0 ? null : (WizardPage)m_pages[m_current]; }
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			ShowPage(0);
		}

		private void ShowPage(int index)
		{
			if (index < 0 || index >= m_pages.Count)
				return;
			if (CurrentPage != null)
				CurrentPage.Visible = false;
			m_current = index;
			CurrentPage.Visible = true;
			ShowState();
			CurrentPage.Activate();
		}

		private void ShowState()
		{
			WizardPage page = CurrentPage;
			m_header.Visible = page.ShowHeader;
			m_title.Text = page.HeaderTitle;
			m_description.Text = page.HeaderDescription;
			m_back.Visible = page.ShowButtonBack && m_current > 0;
			m_next.Visible = page.ShowButtonNext;
			m_finish.Visible = page.ShowButtonFinish;
			m_cancel.Visible = page.ShowButtonCancel;
			m_close.Visible = page.ShowButtonClose;
			int x = m_buttons.ClientSize.Width - Gap;
			foreach (Button button in new Button[] { m_close, m_cancel, m_finish, m_next, m_back })
			{
				if (button.Visible)
				{
					x -= ButtonWidth;
					button.Location = new Point(x, Gap);
					x -= Gap;
				}
			}
			AcceptButton = m_next.Visible ? m_next : m_finish.Visible ? m_finish : m_close.Visible ? m_close : null;
		}

		private void OnNext()
		{
			if (!CurrentPage.Next())
				return;
			if (m_current == m_pages.Count - 1)
			{
				DialogResult = DialogResult.OK;
				Close();
			}
			else
				ShowPage(m_current + 1);
		}

		private void OnFinish()
		{
			if (CurrentPage.Finish())
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void OnCancel()
		{
			if (CurrentPage.Cancel())
			{
				DialogResult = DialogResult.Cancel;
				Close();
			}
		}
	}

	/// <summary>
	/// The error marks of a property dialog. Tab pages get none: on Mono a mark beside a tab page
	/// would have to sit in its tab control, which takes only tab pages.
	/// </summary>
	public class PropertyErrorProvider : ErrorProvider
	{
		public new void SetError(Control control, string value)
		{
			if (!(control is TabPage))
				base.SetError(control, value);
		}

		public new void SetIconAlignment(Control control, ErrorIconAlignment value)
		{
			if (!(control is TabPage))
				base.SetIconAlignment(control, value);
		}

		public new void SetIconPadding(Control control, int padding)
		{
			if (!(control is TabPage))
				base.SetIconPadding(control, padding);
		}
	}

	/// <summary>A settings dialog with OK, Cancel and Apply; Apply saves, false keeps it open.</summary>
	public class PropertyDialog : Form
	{
		protected PropertyErrorProvider m_errorProvider;
		private Panel m_buttons = new Panel();

		public PropertyDialog()
		{
			m_errorProvider = new PropertyErrorProvider();
			m_errorProvider.ContainerControl = this;
			ShowInTaskbar = false;
			m_buttons.Dock = DockStyle.Bottom;
			m_buttons.Height = 40;
			Button ok = AddButton("OK", 3);
			Button cancel = AddButton("Cancel", 2);
			Button apply = AddButton("&Apply", 1);
			ok.Click += delegate { if (Apply()) { IsDirty = false; DialogResult = DialogResult.OK; Close(); } };
			cancel.Click += delegate { DialogResult = DialogResult.Cancel; Close(); };
			apply.Click += delegate { if (Apply()) IsDirty = false; };
			AcceptButton = ok;
			CancelButton = cancel;
			Controls.Add(m_buttons);
		}

		private Button AddButton(string text, int fromRight)
		{
			Button button = new Button();
			button.Text = text;
			button.Size = new Size(80, 24);
			button.Anchor = AnchorStyles.Right | AnchorStyles.Top;
			button.Location = new Point(m_buttons.Width - fromRight * 88, 8);
			m_buttons.Controls.Add(button);
			return button;
		}

		/// <summary>True once a setting has been changed and not yet saved.</summary>
		public bool IsDirty { get; set; }

		protected virtual bool Apply()
		{
			return true;
		}

		protected override void OnLoad(EventArgs e)
		{
			m_buttons.SendToBack();
			base.OnLoad(e);
		}
	}
}
