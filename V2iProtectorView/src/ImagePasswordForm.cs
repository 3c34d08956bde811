/*
 * A modal dialog that collects a masked password; the caller reads Password after ShowDialog
 * returns OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace V2iProtectorView
{
	/// <summary>
	/// Asks for the password of a password-protected image.
	/// </summary>
	public class ImagePasswordForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label m_labelInstructions;
		private System.Windows.Forms.Label m_labelPassword;
		private System.Windows.Forms.TextBox m_tbPassword;
		private System.Windows.Forms.Button m_btnOk;
		private System.Windows.Forms.Button m_btnCancel;

		private System.ComponentModel.Container components = null;

		public ImagePasswordForm()
		{
			InitializeComponent();

			// The texts are localized only after InitializeComponent has created the controls.
			m_labelInstructions.Text = StringTable.GetString(Str.CB_RESTORE_LOCATION_PASSWORD_PROTECTED);
			m_labelPassword.Text = StringTable.GetString(Str.LABEL_NETWORK_PASSWORD);
			m_btnOk.Text = StringTable.GetString(Str.BUTTON_OK);
			m_btnCancel.Text = StringTable.GetString(Str.BUTTON_CANCEL);
		}

		public string Password
		{
			// This reads the text box directly, so the value is exactly what was typed, untrimmed,
			// and it is still there after Cancel.
			get { return m_tbPassword.Text; }
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Each button's DialogResult closes the form with that result, and AcceptButton and
		/// CancelButton bind Enter and Esc to the two buttons.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_labelInstructions = new System.Windows.Forms.Label();
			this.m_labelPassword = new System.Windows.Forms.Label();
			this.m_tbPassword = new System.Windows.Forms.TextBox();
			this.m_btnOk = new System.Windows.Forms.Button();
			this.m_btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_labelInstructions
			// 
			this.m_labelInstructions.Location = new System.Drawing.Point(12, 12);
			this.m_labelInstructions.Name = "m_labelInstructions";
			this.m_labelInstructions.Size = new System.Drawing.Size(312, 20);
			this.m_labelInstructions.TabIndex = 0;
			// 
			// m_labelPassword
			// 
			this.m_labelPassword.Location = new System.Drawing.Point(12, 44);
			this.m_labelPassword.Name = "m_labelPassword";
			this.m_labelPassword.Size = new System.Drawing.Size(80, 20);
			this.m_labelPassword.TabIndex = 1;
			// 
			// m_tbPassword
			// 
			this.m_tbPassword.Location = new System.Drawing.Point(96, 42);
			this.m_tbPassword.Name = "m_tbPassword";
			this.m_tbPassword.PasswordChar = '*';
			this.m_tbPassword.Size = new System.Drawing.Size(228, 20);
			this.m_tbPassword.TabIndex = 2;
			// 
			// m_btnOk
			// 
			this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnOk.Location = new System.Drawing.Point(168, 80);
			this.m_btnOk.Name = "m_btnOk";
			this.m_btnOk.Size = new System.Drawing.Size(75, 24);
			this.m_btnOk.TabIndex = 3;
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.Location = new System.Drawing.Point(249, 80);
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.Size = new System.Drawing.Size(75, 24);
			this.m_btnCancel.TabIndex = 4;
			// 
			// ImagePasswordForm
			// 
			this.AcceptButton = this.m_btnOk;
			this.CancelButton = this.m_btnCancel;
			this.ClientSize = new System.Drawing.Size(336, 116);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_labelInstructions,
																		  this.m_labelPassword,
																		  this.m_tbPassword,
																		  this.m_btnOk,
																		  this.m_btnCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImagePasswordForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
