/*
 * A user control pairing a text box with a "..." button that opens a file dialog. Text and Value
 * both read and write the inner text box. The inner box's changes are raised as this control's own
 * TextChanged, so bindings and handlers on the outer control see them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// A file's path and name, typed or picked with the browse button (a file that must exist
	/// when CheckFileExists is set, as for an import; any name otherwise, as for an export).
	/// </summary>
	public class PathFilenameEdit : UserControl
	{
		private GeneralTextEdit textEdit;
		private System.Windows.Forms.Button buttonBrowse;
		private bool readOnly;

		/// <summary>
		/// These public fields are read each time the dialog opens, so they can be set at any time
		/// after construction.
		/// </summary>
		public bool CheckFileExists = true;
		public string FileFilter = "";
		public string InitialDirectory = "";

		public PathFilenameEdit()
		{
			this.textEdit = new GeneralTextEdit();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.textEdit.Dock = DockStyle.Fill;
			this.textEdit.Name = "textEdit";
			this.textEdit.TextChanged += new EventHandler(this.textEdit_TextChanged);
			this.buttonBrowse.Dock = DockStyle.Right;
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Text = "...";
			this.buttonBrowse.Width = 25;
			// With TabStop off, tabbing goes past the button to the next control.
			this.buttonBrowse.TabStop = false;
			this.buttonBrowse.Click += new EventHandler(this.buttonBrowse_Click);
			this.Controls.Add(this.textEdit);
			// Added last, the button is docked first, so the fill-docked text box takes only the
			// width to its left.
			this.Controls.Add(this.buttonBrowse);
			this.Name = "PathFilenameEdit";
			this.Size = new System.Drawing.Size(300, 20);
			this.ResumeLayout(false);
		}

		[Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text
		{
			get
			{
				return this.textEdit.Text;
			}
			set
			{
				this.textEdit.Text = value;
			}
		}

		/// <summary>
		/// The path and file name, for data binding.
		/// </summary>
		[Bindable(true)]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object Value
		{
			get
			{
				return this.textEdit.Text;
			}
			set
			{
				// Bound values of any type become text through HelperObject.ObjectToString.
				this.textEdit.Text = HelperObject.ObjectToString(value);
			}
		}

		public bool ReadOnly
		{
			get
			{
				return this.readOnly;
			}
			set
			{
				// Read-only also disables the button, so no file can be picked either.
				this.readOnly = value;
				this.textEdit.ReadOnly = value;
				this.buttonBrowse.Enabled = !value;
			}
		}

		private void textEdit_TextChanged(object sender, EventArgs e)
		{
			// Relays the inner box's change as this control's TextChanged.
			this.OnTextChanged(e);
		}

		private void buttonBrowse_Click(object sender, EventArgs e)
		{
			// An OpenFileDialog is used even when CheckFileExists is false. The current text seeds
			// the dialog's file name.
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.CheckFileExists = this.CheckFileExists;
				dialog.Filter = this.FileFilter;
				dialog.InitialDirectory = this.InitialDirectory;
				dialog.FileName = this.Text;
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					// Cancelling leaves the text unchanged, and focus returns to the text box
					// either way.
					this.Text = dialog.FileName;
				}
			}
			this.textEdit.Focus();
		}
	}
}
