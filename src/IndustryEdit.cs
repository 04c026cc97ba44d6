/*
 * Edits one Industry record held in the DataSet field, which the caller must fill before showing
 * the form. Show first checks an optional SecurityCrud table for read and update rights. Load then
 * binds bindingSource1 to the Industry table and titles the form from its first row. Accept
 * commits the bound values, sends the data set to the service and passes the service's returned
 * data set to AcceptHandler. Cancel asks about unsaved changes first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Veldazo;

namespace Veldazo
{
	// IndustryEdit
	public class IndustryEdit : BaseEditForm
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.upperCaseEdit1 = new Veldazo.UpperCaseEdit();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.nameEdit1 = new Veldazo.NameEdit();
			this.switchEdit_Active = new Veldazo.SwitchEdit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = null;
			this.button_Cancel.Location = new System.Drawing.Point(357, 123);
			// 
			// button_Accept
			// 
			this.button_Accept.Image = null;
			this.button_Accept.Location = new System.Drawing.Point(241, 123);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(21, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(436, 18);
			this.label2.TabIndex = 2;
			this.label2.Text = "Description";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(21, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(103, 19);
			this.label1.TabIndex = 0;
			this.label1.Text = "Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit1
			// 
			this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
			this.upperCaseEdit1.Location = new System.Drawing.Point(21, 36);
			this.upperCaseEdit1.Name = "upperCaseEdit1";
			this.upperCaseEdit1.Size = new System.Drawing.Size(103, 20);
			this.upperCaseEdit1.TabIndex = 1;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Veldazo.IndustryDR);
			// 
			// nameEdit1
			// 
			this.nameEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
			this.nameEdit1.Location = new System.Drawing.Point(21, 74);
			this.nameEdit1.Name = "nameEdit1";
			this.nameEdit1.Size = new System.Drawing.Size(436, 20);
			this.nameEdit1.TabIndex = 3;
			// 
			// switchEdit_Active
			// 
			this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "Active", true));
			this.switchEdit_Active.Location = new System.Drawing.Point(353, 36);
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Size = new System.Drawing.Size(104, 20);
			this.switchEdit_Active.TabIndex = 8;
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.UseVisualStyleBackColor = true;
			// 
			// IndustryEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 173);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.nameEdit1);
			this.Controls.Add(this.upperCaseEdit1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "IndustryEdit";
			this.Text = "Industry";
			this.Load += new System.EventHandler(this.IndustryEdit_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit1, 0);
			this.Controls.SetChildIndex(this.nameEdit1, 0);
			this.Controls.SetChildIndex(this.switchEdit_Active, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
		#region Variables
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private UpperCaseEdit upperCaseEdit1;
		private NameEdit nameEdit1;
		private SwitchEdit switchEdit_Active;
		private System.Windows.Forms.BindingSource bindingSource1;

		/// <summary>
		/// Must contain an Industry table with at least one row before Load runs, because Load
		/// reads Rows[0].
		/// </summary>
		public DataSet DataSet;
		public IndustryEdit()
		{
			InitializeComponent();
		}
		#endregion
		#region Functions

		#region private void IndustryEdit_Load(object sender, EventArgs e)
		private void IndustryEdit_Load(object sender, EventArgs e)
		{
			this.bindingSource1.DataSource = this.DataSet.Tables["Industry"];
			IndustryDR myDR = new IndustryDR(this.DataSet.Tables["Industry"].Rows[0]);
			// An Oid of zero or less marks a record not yet saved, so the title gets " - NEW"
			// instead of the description.
			if(myDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.Text += " - " + myDR.Description;
			}
		}
		#endregion
		#region public void Show()
		/// <summary>
		/// This hides the base Show rather than overriding it, so the checks run only when called
		/// through an IndustryEdit reference. Without read rights it throws ReadErrorText before
		/// the form appears. Without update rights the form opens read-only with UpdateErrorText in
		/// the status strip.
		/// </summary>
		public void Show()
		{
			DataTable myTable = null;
			if(this.DataSet.Tables.Contains("SecurityCrud"))
			{
				myTable = this.DataSet.Tables["SecurityCrud"];
				SecurityCrudDR crudDR = new SecurityCrudDR(myTable.Rows[0]);
				if(!crudDR.Read)
				{
					throw new Exception(crudDR.ReadErrorText);
				}
				if(!crudDR.Update)
				{
					this.SetFormReadOnly();
					this.StatusStripText = crudDR.UpdateErrorText;
				}
			}
			base.Show();
		}
		#endregion
		#region public override bool HandleAccept()
		public override bool HandleAccept()
		{
			// EndEdit pushes a value still being typed in a bound control into the row, so the
			// service receives it.
			this.bindingSource1.EndEdit();

			try
			{
				CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataSet ds = cs.SetIndustryDataSet(this.DataSet);
				if(this.AcceptHandler != null)
				{
				this.AcceptHandler(ds);
				}
				// form can be closed
				return true;
			}
			catch(Exception e)
			{
				this.StatusStripText = e.Message;
			}
			return false;
		}
		#endregion


		#region public override bool HandleCancel()
		/// <summary>
		/// When changes exist, Yes saves through HandleAccept and closes only if the save
		/// succeeded. Cancel keeps the form open. No passes the unsaved data set to CancelHandler
		/// and closes. If no change details are reported, the form closes without asking.
		/// </summary>
		public override bool HandleCancel()
		{
			this.bindingSource1.EndEdit();
			// Just do a quick check to see if the data has changed before calling the server
			string changed = HelperDataSet.GetMemberChangedDetails(this.DataSet);
			if(!string.IsNullOrEmpty(changed))
			{
				string message = changed;
				message += "\r\n\r\nSave Changes?";

				DialogResult answer = MessageBox.Show(message,"WARNING : Changes not saved",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
				if(answer == DialogResult.Yes)
				{
					// make sure the happy path is taken
					if(this.HandleAccept())
					{
						return true;
					}
					// oops an error
					return false;
				}
				else if(answer == DialogResult.Cancel)
				{
					return false;
				}
				else if(answer == DialogResult.No)
				{
					if(this.CancelHandler != null)
					{
						CancelHandler(this.DataSet);
					}
					return true;
				}
			}
			return true;
		}
		#endregion
		#endregion
	}
}
