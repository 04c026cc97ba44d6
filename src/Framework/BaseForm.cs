using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// The window every screen builds on: an Accept button (F10) and a Cancel button (Esc) at the
	/// bottom right, and a status strip with a message panel and an Oid panel.
	/// Accept closes the window with Accept as the reason, and Cancel, Esc or the window's own close
	/// box close it with Cancel as the reason. While closing, HandleAccept runs for Accept and
	/// HandleCancel for any other reason, and the window stays open when it returns false; a
	/// window that sets ProgramMustClose before it closes itself closes without either.
	/// </summary>
	public class BaseForm : GenericForm
	{
		public enum enumFormCloseRequestedBy
		{
			None,
			Accept,
			Cancel,
			ProgramMustClose
		}

		/// <summary>
		/// Run by the derived window with its result once it is accepted.
		/// </summary>
		public Veldazo.Callback AcceptHandler;

		/// <summary>
		/// Run by the derived window when it is cancelled.
		/// </summary>
		public Veldazo.Callback CancelHandler;

		/// <summary>
		/// Why the window is closing; None until a button, a key or the program asks it to close.
		/// </summary>
		public enumFormCloseRequestedBy FormCloseRequestBy = enumFormCloseRequestedBy.None;

		/// <summary>
		/// Set before the window is shown to stretch it over the height of the main window.
		/// </summary>
		public bool MaximiseHeight;

		/// <summary>
		/// Set before the window is shown to stretch it over the width of the main window.
		/// </summary>
		public bool MaximiseWidth;

		/// <summary>
		/// Set to let the window keep the user's last entries: GetDefaults puts back what its
		/// unbound input controls held when it last closed, and closing it keeps them for next time.
		/// </summary>
		public bool DefaultsArePermittedOnForm;

		public Button button_Accept;
		public Button button_Cancel;
		private StatusStrip statusStrip;
		private ToolStripStatusLabel statusLabel_Text;
		private ToolStripStatusLabel statusLabel_Oid;
		private bool buttonsPlacedByDesigner;

		public BaseForm()
		{
			this.button_Accept = new Button();
			this.button_Cancel = new Button();
			this.statusStrip = new StatusStrip();
			this.statusLabel_Text = new ToolStripStatusLabel();
			this.statusLabel_Oid = new ToolStripStatusLabel();
			this.SuspendLayout();

			this.button_Accept.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.button_Accept.ImageAlign = ContentAlignment.MiddleLeft;
			this.button_Accept.Name = "button_Accept";
			this.button_Accept.Size = new Size(100, 23);
			this.button_Accept.TabIndex = 101;
			this.button_Accept.Text = "Accept (F10)";
			this.button_Accept.TextAlign = ContentAlignment.MiddleRight;
			this.button_Accept.Image = Image.Accept;
			this.button_Accept.Click += new EventHandler(this.button_Accept_Click);

			this.button_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.button_Cancel.ImageAlign = ContentAlignment.MiddleLeft;
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new Size(100, 23);
			this.button_Cancel.TabIndex = 102;
			this.button_Cancel.Text = "Cancel (Esc)";
			this.button_Cancel.TextAlign = ContentAlignment.MiddleRight;
			this.button_Cancel.Image = Image.Clear;
			this.button_Cancel.Click += new EventHandler(this.button_Cancel_Click);

			this.statusLabel_Text.Name = "statusLabel_Text";
			this.statusLabel_Text.Spring = true;
			this.statusLabel_Text.TextAlign = ContentAlignment.MiddleLeft;
			this.statusLabel_Oid.Name = "statusLabel_Oid";
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Items.Add(this.statusLabel_Text);
			this.statusStrip.Items.Add(this.statusLabel_Oid);

			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.button_Accept);
			this.Controls.Add(this.button_Cancel);
			this.Icon = Image.IconVeldazo;
			this.MoveCancelAndAcceptButton();
			// A designer that places the buttons does so before it sizes the window.
			Size constructedClientSize = this.ClientSize;
			EventHandler placed = delegate { this.buttonsPlacedByDesigner |= this.ClientSize == constructedClientSize; };
			this.button_Accept.LocationChanged += placed;
			this.button_Cancel.LocationChanged += placed;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// The text of the status strip's message panel.
		/// </summary>
		public string StatusStripText
		{
			get
			{
				return this.statusLabel_Text.Text;
			}
			set
			{
				this.statusLabel_Text.Text = value;
			}
		}

		/// <summary>
		/// Shows the Oid of the record the window holds in the status strip.
		/// </summary>
		public void SetStatusPanelOid(string oid)
		{
			this.statusLabel_Oid.Text = "Oid " + oid;
		}

		/// <summary>
		/// Shows how far a long job has got, straight away.
		/// </summary>
		public void DisplayProgress(string progress)
		{
			this.StatusStripText = progress;
			this.statusStrip.Refresh();
		}

		public static void DisplayException(Exception exception)
		{
			MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Adds the exception to the error log that the database manager names.
		/// </summary>
		public void LogException(Exception exception)
		{
			ClientApplicationManager theClientApplicationManager = ClientApplicationManager.Instance;
			HelperIO.LogException(theClientApplicationManager.DatabaseManagerDR.ErrorLogPathAndFilename, theClientApplicationManager.UserDescription, exception);
		}

		/// <summary>
		/// Opens the audit details of the record in the row (its Audit column) in the main window.
		/// </summary>
		public static void ViewAuditDetails(System.Data.DataRow row)
		{
			int audit = row.Table.Columns.Contains("Audit") ? HelperObject.ObjectToInt(row["Audit"]) : 0;
			if (audit <= 0)
			{
				throw new Exception("This record has no audit details");
			}
			AuditEdit auditEdit = new AuditEdit();
			foreach (Form form in Application.OpenForms)
			{
				if (form.IsMdiContainer)
				{
					auditEdit.MdiParent = form;
				}
			}
			auditEdit.DataSet = ClientApplicationManager.Instance.Factory.GetCommonService().GetAuditDataSet(audit);
			auditEdit.Show();
		}

		public static void SetDefaultsForADataGridView(DataGridView dataGridView)
		{
			DataGridViewBase.SetDefaultsForADataGridView(dataGridView);
		}

		/// <summary>
		/// Puts the Cancel button in the bottom right corner above the status strip and the Accept
		/// button to its left, for a window whose size differs from its designer's.
		/// </summary>
		public void MoveCancelAndAcceptButton()
		{
			int top = this.ClientSize.Height - this.statusStrip.Height - this.button_Cancel.Height - 3;
			this.button_Cancel.Location = new Point(this.ClientSize.Width - this.button_Cancel.Width - 3, top);
			this.button_Accept.Location = new Point(this.button_Cancel.Left - this.button_Accept.Width - 10, top);
		}

		/// <summary>
		/// Makes every input control of the window read only (through the ReadOnly of its own
		/// class, so each edit takes its read-only colours), apart from the Cancel button.
		/// </summary>
		public void SetFormReadOnly()
		{
			this.SetReadOnly(this.Controls);
		}

		private void SetReadOnly(Control.ControlCollection controls)
		{
			foreach (Control control in controls)
			{
				if (control == this.button_Cancel)
				{
					continue;
				}
				PropertyInfo readOnly = GetReadOnlyProperty(control.GetType());
				if (readOnly != null)
				{
					readOnly.SetValue(control, true, null);
				}
				else
				{
					this.SetReadOnly(control.Controls);
				}
			}
		}

		private static PropertyInfo GetReadOnlyProperty(Type type)
		{
			for (; type != null; type = type.BaseType)
			{
				PropertyInfo property = type.GetProperty("ReadOnly", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (property != null && property.CanWrite && property.PropertyType == typeof(bool))
				{
					return property;
				}
			}
			return null;
		}

		/// <summary>
		/// Runs while the window closes with Accept as the reason; false keeps it open.
		/// </summary>
		public virtual bool HandleAccept()
		{
			return true;
		}

		/// <summary>
		/// Runs while the window closes for any reason but Accept or ProgramMustClose; false keeps
		/// it open.
		/// </summary>
		public virtual bool HandleCancel()
		{
			return true;
		}

		private void button_Accept_Click(object sender, EventArgs e)
		{
			this.FormCloseRequestBy = enumFormCloseRequestedBy.Accept;
			this.Close();
		}

		private void button_Cancel_Click(object sender, EventArgs e)
		{
			this.FormCloseRequestBy = enumFormCloseRequestedBy.Cancel;
			this.Close();
		}

		/// <summary>
		/// F10 presses Accept and Esc presses Cancel, unless a menu of the window takes the key
		/// first (a browse window's F10 selects or edits); a hidden or disabled button ignores it.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (base.ProcessCmdKey(ref msg, keyData))
			{
				return true;
			}
			if (keyData == Keys.F10)
			{
				// as a click does, the press leaves the field being typed in, so that it reads its text,
				// and presses Accept only once it is left (Mono's PerformClick doesn't check that a field
				// that refused what was typed kept the focus)
				if (this.button_Accept.Focus())
				{
					this.button_Accept.PerformClick();
				}
				return true;
			}
			if (keyData == Keys.Escape)
			{
				this.button_Cancel.PerformClick();
				return true;
			}
			return false;
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (!e.Cancel)
			{
				bool close;
				try
				{
					if (this.FormCloseRequestBy == enumFormCloseRequestedBy.Accept)
					{
						close = this.HandleAccept();
					}
					else if (this.FormCloseRequestBy == enumFormCloseRequestedBy.ProgramMustClose)
					{
						close = true;
					}
					else
					{
						close = this.HandleCancel();
					}
				}
				catch (Exception exception)
				{
					this.StatusStripText = exception.Message;
					close = false;
				}
				e.Cancel = !close;
			}
			if (e.Cancel)
			{
				this.FormCloseRequestBy = enumFormCloseRequestedBy.None;
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			Rectangle area = Screen.FromControl(this).WorkingArea;
			if (this.MdiParent != null)
			{
				foreach (Control control in this.MdiParent.Controls)
				{
					if (control is MdiClient)
					{
						area = control.ClientRectangle;
					}
				}
			}
			// Under Mono the status strip has next to no height until it shows a message; it keeps the
			// height it has with one, so that a message doesn't cover the buttons.
			string text = this.StatusStripText;
			this.StatusStripText = "X";
			this.statusStrip.MinimumSize = new Size(0, this.statusStrip.Height);
			this.StatusStripText = text;
			// What lies below a grid or list that grows with the window moves down with it, in place of being covered.
			foreach (Control grid in this.Controls)
			{
				foreach (Control control in this.Controls)
				{
					if ((grid.Anchor & (AnchorStyles.Top | AnchorStyles.Bottom)) == (AnchorStyles.Top | AnchorStyles.Bottom) && !(grid is Label) && control.Dock == DockStyle.None && control.Top >= grid.Bottom && control.Left < grid.Right && control.Right > grid.Left)
					{
						control.Anchor = control.Anchor & ~AnchorStyles.Top | AnchorStyles.Bottom;
					}
				}
			}
			// Buttons that no designer placed go to the window's bottom right. A Cancel line a designer placed goes below
			// a grid, list or field that runs into it, and the window grows to hold it above the status strip; where the window
			// cuts it off at the right, the buttons on its line (a browse's Search and Clear) move in with it.
			if (!this.buttonsPlacedByDesigner)
			{
				this.MoveCancelAndAcceptButton();
			}
			else
			{
				int top = this.button_Cancel.Top;
				Size shift = new Size(Math.Min(0, this.ClientSize.Width - 3 - this.button_Cancel.Right), 0);
				foreach (Control control in this.Controls)
				{
					if ((control.Anchor & AnchorStyles.Bottom) != 0 && !(control is ButtonBase) && control.Top < this.button_Cancel.Bottom && control.Right > this.button_Accept.Left)
					{
						shift.Height = Math.Max(shift.Height, control.Bottom + 3 - top);
					}
				}
				foreach (Control control in this.Controls)
				{
					if (control is ButtonBase && control.Top == top)
					{
						control.Location += shift;
					}
				}
				// the controls keep their places as the window grows
				this.SuspendLayout();
				this.ClientSize = new Size(this.ClientSize.Width, Math.Max(this.ClientSize.Height, this.button_Cancel.Bottom + 3 + this.statusStrip.Height));
				this.ResumeLayout(false);
			}
			if (this.MaximiseHeight)
			{
				this.Top = area.Top;
				this.Height = area.Height;
			}
			if (this.MaximiseWidth)
			{
				this.Left = area.Left;
				this.Width = area.Width;
			}
			base.OnLoad(e);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (this.DefaultsArePermittedOnForm)
			{
				try
				{
					List<string> lines = new List<string>();
					this.AddDefaults(this.Controls, lines);
					Directory.CreateDirectory(Path.GetDirectoryName(this.DefaultsPathAndFilename));
					File.WriteAllLines(this.DefaultsPathAndFilename, lines.ToArray());
				}
				catch (Exception exception)
				{
					DisplayException(exception);
				}
			}
			base.OnFormClosed(e);
		}

		/// <summary>
		/// Puts back the entries the user last left in the window, when it may keep them.
		/// </summary>
		public void GetDefaults()
		{
			if (!this.DefaultsArePermittedOnForm || !File.Exists(this.DefaultsPathAndFilename))
			{
				return;
			}
			foreach (string line in File.ReadAllLines(this.DefaultsPathAndFilename))
			{
				int equals = line.IndexOf('=');
				Control[] controls = equals > 0 ? this.Controls.Find(line.Substring(0, equals), true) : new Control[0];
				PropertyInfo property = controls.Length == 1 ? GetDefaultProperty(controls[0]) : null;
				if (property != null)
				{
					string value = line.Substring(equals + 1);
					try
					{
						property.SetValue(controls[0], property.PropertyType == typeof(object) || property.PropertyType == typeof(string) ? (object)value : Convert.ChangeType(value, property.PropertyType), null);
					}
					catch (Exception)
					{
						// An entry the control no longer takes (a list grown shorter) is left out.
					}
				}
			}
		}

		/// <summary>
		/// A file for each user and window, in the user's local application data.
		/// </summary>
		private string DefaultsPathAndFilename
		{
			get
			{
				ClientApplicationManager theClientApplicationManager = ClientApplicationManager.Instance;
				return Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Veldazo"),
					theClientApplicationManager.DatabaseName + "-" + theClientApplicationManager.UserOid), this.GetType().Name + ".defaults");
			}
		}

		/// <summary>
		/// A line "name=value" for each named input control that no data binding fills.
		/// </summary>
		private void AddDefaults(Control.ControlCollection controls, List<string> lines)
		{
			foreach (Control control in controls)
			{
				PropertyInfo property = GetDefaultProperty(control);
				if (property != null)
				{
					if (control.Name != "" && control.DataBindings.Count == 0)
					{
						object value = property.GetValue(control, null);
						lines.Add(control.Name + "=" + (value is DateTime ? ((DateTime)value).ToString("s") : HelperObject.ObjectToString(value)));
					}
				}
				else
				{
					this.AddDefaults(control.Controls, lines);
				}
			}
		}

		/// <summary>
		/// The property that holds what an input control was given: the Value of the program's
		/// edits and look-ups, Checked, the index of a list, or the text of a text box.
		/// </summary>
		private static PropertyInfo GetDefaultProperty(Control control)
		{
			string[] names = control is ComboBox ? new string[] { "SelectedIndex" }
				: control is CheckBox ? new string[] { "Checked" }
				: control is TextBoxBase || control is UserControl ? new string[] { "Value", "Text" }
				: new string[0];
			foreach (string name in names)
			{
				for (Type type = control.GetType(); type != null; type = type.BaseType)
				{
					PropertyInfo property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
					if (property != null && property.CanRead && property.CanWrite)
					{
						return property;
					}
				}
				if (control is UserControl)
				{
					break;
				}
			}
			return null;
		}
	}
}
