/*
 * Binds a person lookup and a type combo to a one-row clone of the caller's DataRow, so edits
 * touch only the clone until accept. Accept commits the binding, rejects a zero Person, copies the
 * clone back into the original row and passes that row to AcceptHandler. Cancel drops pending
 * edits and passes the unchanged row to CancelHandler. DataRow must be set before Load.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Edits a person's link to an entity (the person and how they stand to it) on a copy of the
	/// row, which is copied back on accept.
	/// </summary>
	public class EntityXPersonEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private PersonLookup personLookup_Person;
		private BaseCombo baseCombo_Type;
		private System.Windows.Forms.BindingSource bindingSource1;

		/// <summary>
		/// Must be assigned before Load, which clones it; HandleAccept writes back into this same
		/// row.
		/// </summary>
		public DataRow DataRow;

		public EntityXPersonEdit()
		{
			this.InitializeComponent();
			this.baseCombo_Type.InitialiseComboUsingEnum(typeof(enumPersonType), enumPersonType.ENTITY);
		}

		private void EntityXPersonEdit_Load(object sender, EventArgs e)
		{
			this.bindingSource1.DataSource = VeldazoDR.CreateTableAndCloneRow(this.DataRow);
			EntityXPersonDR myDR = new EntityXPersonDR(this.DataRow);
			// An Oid of zero or less marks an unsaved row, so the title shows NEW and no Oid goes
			// to the status panel.
			if (myDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.Text += " - " + myDR.Name;
				this.SetStatusPanelOid(myDR.Oid.ToString());
			}
		}

		public override bool HandleAccept()
		{
			try
			{
				// Pushes the last control edit into the clone, otherwise the Person check could
				// read a stale value.
				this.bindingSource1.EndEdit();
				DataRowView view = this.bindingSource1.Current as DataRowView;
				// A zero Person counts as none chosen; the throw lands in the catch, which shows
				// the message and returns false so the form stays open.
				if (view == null || new EntityXPersonDR(view.Row).Person == 0)
				{
					throw new Exception("Person must be entered");
				}
				VeldazoDR.CopyFromBindingSourceToRow(this.bindingSource1, this.DataRow);
				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(this.DataRow);
				}
				return true;
			}
			catch (Exception e)
			{
				this.StatusStripText = e.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			this.bindingSource1.CancelEdit();
			if (this.CancelHandler != null)
			{
				this.CancelHandler(this.DataRow);
			}
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The type-based DataSource set here only shapes the bindings; Load replaces it with the
		/// cloned table.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.personLookup_Person = new Veldazo.PersonLookup();
			this.baseCombo_Type = new Veldazo.BaseCombo();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			this.button_Cancel.Location = new System.Drawing.Point(357, 123);
			this.button_Accept.Location = new System.Drawing.Point(241, 123);
			this.label1.Location = new System.Drawing.Point(21, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(436, 19);
			this.label1.TabIndex = 0;
			this.label1.Text = "Person";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.personLookup_Person.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Person", true));
			this.personLookup_Person.Location = new System.Drawing.Point(21, 36);
			this.personLookup_Person.Name = "personLookup_Person";
			this.personLookup_Person.Size = new System.Drawing.Size(436, 20);
			this.personLookup_Person.TabIndex = 1;
			this.label2.Location = new System.Drawing.Point(21, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(200, 18);
			this.label2.TabIndex = 2;
			this.label2.Text = "Type";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.baseCombo_Type.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "Type", true));
			this.baseCombo_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_Type.Location = new System.Drawing.Point(21, 74);
			this.baseCombo_Type.Name = "baseCombo_Type";
			this.baseCombo_Type.Size = new System.Drawing.Size(200, 21);
			this.baseCombo_Type.TabIndex = 3;
			this.bindingSource1.DataSource = typeof(Veldazo.EntityXPersonDR);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 173);
			this.Controls.Add(this.baseCombo_Type);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.personLookup_Person);
			this.Controls.Add(this.label1);
			this.Name = "EntityXPersonEdit";
			this.Text = "Entity Person";
			this.Load += new System.EventHandler(this.EntityXPersonEdit_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.personLookup_Person, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.baseCombo_Type, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
