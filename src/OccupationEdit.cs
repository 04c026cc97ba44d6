/*
 * Edits one Occupation row held in a DataSet that the caller assigns before the form loads. The
 * load handler binds the controls to the "Occupation" table and titles the window from its first
 * row. Accept commits pending edits, sends the whole DataSet to the common service and passes the
 * returned DataSet to AcceptHandler. Cancel lists unsaved changes and either routes back into
 * Accept, keeps the form open, or passes the edited DataSet to CancelHandler.
 */
using System;
using System.Windows.Forms;

namespace Veldazo
{
	public class OccupationEdit : BaseEditForm
	{
		/// <summary>
		/// Must be assigned before the form loads and must hold an "Occupation" table with at least
		/// one row, since loading reads Rows[0] directly.
		/// </summary>
		public System.Data.DataSet DataSet;
		private System.ComponentModel.IContainer components;
		SwitchEdit switchEdit_Active;
		NameEdit nameEdit_Description;
		UpperCaseEdit upperCaseEdit_Code;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.BindingSource bindingSource1;

		public OccupationEdit()
		{
			InitializeComponent();
		}

		private void OccupationEdit_Load(object sender, System.EventArgs e)
		{
			// Replaces the design-time type source with the live table, so the bound controls show
			// and edit the row in DataSet.
			this.bindingSource1.DataSource = this.DataSet.Tables["Occupation"];
			OccupationDR thisDR = new OccupationDR(this.DataSet.Tables["Occupation"].Rows[0]);
			// An Oid of zero or less marks a row not yet saved, titled " - NEW"; a saved row with
			// Oid 12 gets its description in the title and "(12)" in the status panel.
			if (thisDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.Text += " - " + thisDR.Description;
				SetStatusPanelOid("(" + thisDR.Oid.ToString() + ")");
			}
		}

		public override bool HandleAccept()
		{
			// Commits the value still being typed into a bound control, so the DataSet sent to the
			// service includes it.
			this.bindingSource1.EndEdit();
			try
			{
				CommonService client = ClientApplicationManager.Instance.Factory.GetCommonService();
				System.Data.DataSet returnDataSet = client.SetOccupationDataSet(this.DataSet);
				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(returnDataSet);
				}
				return true;
			}
			catch (Exception ex)
			{
				// The form stays open with the message in the status strip, and false tells the
				// caller not to close.
				StatusStripText = ex.Message;
			}
			return false;
		}

		/// <summary>
		/// Called on Cancel Button Pressed
		/// <para>Produces message if changes have been made asking whether to abandon or save them refusal leaves the screen ()</para>
		/// </summary>
		/// <returns>bool - true allows the screen to close</returns>
		public override bool HandleCancel()
		{
			this.bindingSource1.EndEdit();
			// An empty result means nothing changed, so control falls through to the final return
			// and the form closes without prompting.
			string changedMembers = HelperDataSet.GetMemberChangedDetails(this.DataSet);
			if (!string.IsNullOrEmpty(changedMembers))
			{
				string message = changedMembers + "\r\n\r\nSave Changes?";
				DialogResult result = MessageBox.Show(message, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				if (result == DialogResult.Yes)
				{
					// Yes closes only if the save succeeds; a failed save leaves the form open
					// with its error shown.
					if (HandleAccept())
					{ return true; }
					else
					{ return false; }
				}
				else
				{
					if (result == DialogResult.Cancel)
					{ return false; }
					else
					{
						if (result == DialogResult.No)
						{
							if (this.CancelHandler != null)
							{
								this.CancelHandler(this.DataSet);
							}
							return true;
						}
					}
				}
			}
			return true;
		}

		#region Designer-generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OccupationEdit));
			this.switchEdit_Active = new SwitchEdit();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.nameEdit_Description = new NameEdit();
			this.upperCaseEdit_Code = new UpperCaseEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.Location = new System.Drawing.Point(380, 126);
			this.button_Cancel.TabIndex = 6;
			// 
			// button_Accept
			// 
			this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
			this.button_Accept.Location = new System.Drawing.Point(274, 126);
			this.button_Accept.TabIndex = 5;
			// 
			// switchEdit_Active
			// 
			this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "Active", true));
			this.switchEdit_Active.Location = new System.Drawing.Point(361, 34);
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Size = new System.Drawing.Size(104, 20);
			this.switchEdit_Active.TabIndex = 4;
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.UseVisualStyleBackColor = true;
			// 
			// bindingSource1
			// 
            this.bindingSource1.DataSource = typeof(OccupationDR);
			// 
			// nameEdit_Description
			// 
			this.nameEdit_Description.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
			this.nameEdit_Description.Location = new System.Drawing.Point(29, 72);
			this.nameEdit_Description.Name = "generalTextEdit_Description";
			this.nameEdit_Description.Size = new System.Drawing.Size(436, 20);
			this.nameEdit_Description.TabIndex = 3;
			// 
			// upperCaseEdit_Code
			// 
			this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Code.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(29, 34);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(103, 20);
			this.upperCaseEdit_Code.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(29, 54);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(436, 18);
			this.label2.TabIndex = 2;
			this.label2.Text = "Description";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(29, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(103, 19);
			this.label1.TabIndex = 0;
			this.label1.Text = "Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// OccupationEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 173);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.nameEdit_Description);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.MinimumSize = new System.Drawing.Size(0, 0);
			this.Name = "OccupationEdit";
			this.Text = "Occupation Edit";
			this.Load += new System.EventHandler(this.OccupationEdit_Load);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.nameEdit_Description, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.switchEdit_Active, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
