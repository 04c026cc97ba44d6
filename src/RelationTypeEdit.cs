/*
 * A window for editing one relation type, with its code, description and active flag bound to the
 * first row of the "RelationType" table in the DataSet it is given. Accept commits the pending
 * edits and sends the whole DataSet to the common service, then passes the service's returned
 * DataSet to AcceptHandler. Cancel checks for unsaved changes and lets the user save, discard or
 * keep editing. DataSet must be set before the form loads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{

	/// <summary>
	/// Edit form for a relation type.
	/// </summary>
	public class RelationTypeEdit : BaseEditForm
	{
		public DataSet DataSet;

		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components;
		private SwitchEdit switchEdit_Active;
		private GeneralTextEdit generalTextEdit_Description;
		private UpperCaseEdit upperCaseEdit_Code;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.BindingSource bindingSource1;
		#endregion

		public RelationTypeEdit()
		{
			InitializeComponent();
		}

		private void RelationTypeEdit_Load(object sender, System.EventArgs e)
		{
			// set data
			bindingSource1.DataSource = DataSet.Tables["RelationType"];
			// The form only ever reads row 0, so the table must hold at least one row by the time
			// Load runs.
			RelationTypeDR dr = new RelationTypeDR(DataSet.Tables["RelationType"].Rows[0]);
			// An Oid of zero or less marks a record not yet stored, so the title says NEW; a
			// stored record gets its description in the title and its Oid in the status panel.
			if (dr.Oid <= 0)
			{
				// new
				this.Text = this.Text + " - NEW Relation Type";
			}
			else
			{
				this.Text = this.Text + " - " + dr.Description;
				SetStatusPanelOid("(" + dr.Oid.ToString() + ")");
			}
		}

		public override bool HandleAccept()
		{
			// EndEdit pushes any value still held in a bound control into the row, so the service
			// gets the latest edits.
			bindingSource1.EndEdit();
			try
			{
				CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataSet CallBackDS = service.SetRelationTypeDataSet(DataSet);
				if(AcceptHandler != null)
				{
					AcceptHandler(CallBackDS);
				}
				return true;
			}
			catch (Exception e)
			{
				// On failure the error shows in the status strip and false is returned, and
				// AcceptHandler is not called.
				StatusStripText = e.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			// Without this EndEdit, an edit still sitting in the focused control would not count
			// as a change.
			bindingSource1.EndEdit();
			string ChangedMembers = HelperDataSet.GetMemberChangedDetails(DataSet);
			if (!String.IsNullOrEmpty(ChangedMembers))
			{
				string sMsg = ChangedMembers + "\r\n\r\nSave Changes?";
				DialogResult res = MessageBox.Show(sMsg, "WARNING : Changes not saved",
					MessageBoxButtons.YesNoCancel, 
					MessageBoxIcon.Warning, 
					MessageBoxDefaultButton.Button1);
				if(res == DialogResult.Yes)
				{
					// Yes makes the result depend on the save: if the save fails, false is
					// returned.
					if(HandleAccept())
					{
						return true;
					}
					return false;
				}
				else if(res == DialogResult.Cancel)
				{
					// do nothing on form
					return false;
				}
				else if(res == DialogResult.No)
				{
					// No discards the edits: CancelHandler gets the unsaved DataSet, and true is
					// returned.
					if(CancelHandler != null)
					{
						CancelHandler(DataSet);
					}
					return true;
				}
			}
			// With no changes, true is returned without calling CancelHandler.
			return true;
		}

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RelationTypeEdit));
			this.switchEdit_Active = new SwitchEdit();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.generalTextEdit_Description = new GeneralTextEdit();
			this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.Location = new System.Drawing.Point(371, 126);
			// 
			// button_Accept
			// 
			this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
			this.button_Accept.Location = new System.Drawing.Point(271, 126);
			// 
			// switchEdit_Active
			// 
			this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "Active", true));
			this.switchEdit_Active.Location = new System.Drawing.Point(335, 28);
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Size = new System.Drawing.Size(104, 20);
			this.switchEdit_Active.TabIndex = 4;
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.UseVisualStyleBackColor = true;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Veldazo.RelationTypeDR);
			// 
			// generalTextEdit_Description
			// 
			this.generalTextEdit_Description.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
			this.generalTextEdit_Description.Location = new System.Drawing.Point(3, 66);
			this.generalTextEdit_Description.Name = "generalTextEdit_Description";
			this.generalTextEdit_Description.Size = new System.Drawing.Size(436, 20);
			this.generalTextEdit_Description.TabIndex = 3;
			// 
			// upperCaseEdit_Code
			// 
			this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Code.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(3, 28);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(103, 20);
			this.upperCaseEdit_Code.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(3, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(436, 18);
			this.label2.TabIndex = 2;
			this.label2.Text = "Description";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(3, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(103, 19);
			this.label1.TabIndex = 0;
			this.label1.Text = "Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// RelationTypeEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 173);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.generalTextEdit_Description);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "RelationTypeEdit";
			this.Text = "Relation Type Edit";
			this.Load += new System.EventHandler(this.RelationTypeEdit_Load);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.generalTextEdit_Description, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.switchEdit_Active, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion


	}
}
