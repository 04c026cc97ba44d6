/*
 * Edits one Department record held in a caller-supplied DataSet, with code, description and
 * active-flag controls bound to the Department table's first row. Show applies the optional
 * SecurityCrud permissions before the form appears. Load binds the controls and titles the window.
 * Accept saves through the common service, and Cancel warns about unsaved changes before closing.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	public class DepartmentEdit : BaseEditForm
	{
        /// <summary>
        /// Assigned by the caller before Show; needs a Department table with at least one row and
        /// may include a SecurityCrud table.
        /// </summary>
        public DataSet DataSet;
        private System.ComponentModel.IContainer components;

        public DepartmentEdit()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            upperCaseEdit1 = new UpperCaseEdit();
            bindingSource1 = new System.Windows.Forms.BindingSource(components);
            nameEdit1 = new NameEdit();
            switchEdit_Active = new SwitchEdit();
            ((System.ComponentModel.ISupportInitialize)(bindingSource1))
                .BeginInit();
            SuspendLayout();
            //
            //button_Cancel
            //

            button_Cancel.Image = (System.Drawing.Image)null;
            button_Cancel.Location = new System.Drawing.Point(357, 124);

            //
            //button_Accept
            //

            button_Accept.Image = (System.Drawing.Image)null;
            button_Accept.Location = new System.Drawing.Point(241, 124);

            //
            //label2
            //
            label2.Location = new System.Drawing.Point(21, 56);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(436, 18);
            label2.TabIndex = 2;
            label2.Text = "Description";
            label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            //
            //label1
            //
            label1.Location = new System.Drawing.Point(21, 17);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(103, 19);
            label1.TabIndex = 0;
            label1.Text = "Code";
            label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            //
            //upperCaseEdit1
            //

            upperCaseEdit1.CharacterCasing = CharacterCasing.Upper;

            upperCaseEdit1.DataBindings.Add(new Binding("Text", bindingSource1, "Code", true));
            upperCaseEdit1.Location = new System.Drawing.Point(21, 36);
            upperCaseEdit1.Name = "upperCaseEdit1";
            upperCaseEdit1.Size = new System.Drawing.Size(103, 20);
            upperCaseEdit1.TabIndex = 1;
            //
            //bindingSource1
            //
            bindingSource1.DataSource = typeof(DepartmentDR);
            //
            //nameEdit1
            //

            nameEdit1.DataBindings.Add(new Binding("Text", bindingSource1, "Description", true));
            nameEdit1.Location = new System.Drawing.Point(21, 74);
            nameEdit1.Name = "nameEdit1";
            nameEdit1.Size = new System.Drawing.Size(436, 20);
            nameEdit1.TabIndex = 3;
            //
            //switchEdit_Active
            //

            switchEdit_Active.DataBindings.Add(new Binding("Checked", bindingSource1, "Active", true));
            switchEdit_Active.Location = new System.Drawing.Point(353, 36);
            switchEdit_Active.Name = "switchEdit_Active";
            switchEdit_Active.Size = new System.Drawing.Size(104, 20);
            switchEdit_Active.TabIndex = 8;
            switchEdit_Active.Text = "Active";
            switchEdit_Active.UseVisualStyleBackColor = true;
            //
            //DepartmentEdit
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(492, 173);
            Controls.Add(switchEdit_Active);
            Controls.Add(nameEdit1);
            Controls.Add(upperCaseEdit1);
            Controls.Add(label2);
            Controls.Add(label1);
            Name = "DepartmentEdit";
            Text = "Department Edit";
            Load += new System.EventHandler(DepartmentEdit_Load);
            Controls.SetChildIndex(button_Accept, 0);
            Controls.SetChildIndex(button_Cancel, 0);
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(upperCaseEdit1, 0);
            Controls.SetChildIndex(nameEdit1, 0);
            Controls.SetChildIndex(switchEdit_Active, 0);
            ((System.ComponentModel.ISupportInitialize)(bindingSource1))
                .EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        System.Windows.Forms.Label label2;
        System.Windows.Forms.Label label1;
        UpperCaseEdit upperCaseEdit1;
        NameEdit nameEdit1;
        private SwitchEdit switchEdit_Active;
        /// <summary>
        /// Its source is the DepartmentDR type until DepartmentEdit_Load swaps in the Department
        /// table.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;

        private void DepartmentEdit_Load(object sender, System.EventArgs e)
		{
			// The bound controls then show the table's first row, the row whose Oid and
			// Description set the title below.
			bindingSource1.DataSource = this.DataSet.Tables["Department"];
			DepartmentDR dr = new DepartmentDR(this.DataSet.Tables["Department"].Rows[0]);
            // An Oid of zero or less means the department is not saved yet, giving the title
            // "Department Edit - NEW Department".
            if (dr.Oid <= 0)
            {
                Text = Text + " - NEW Department";
            }
            else
            {
                Text = Text + " - " + dr.Description;                
            }
		}

        public new void Show()
        {
            DataTable dt = null;
            // The first SecurityCrud row decides access: no read right throws before the form
            // shows, and no update right opens it read-only with the reason in the status strip.
            if (DataSet.Tables.Contains("SecurityCrud"))
            {
                dt = DataSet.Tables["SecurityCrud"];
                SecurityCrudDR dr = new SecurityCrudDR(dt.Rows[0]);
                if (!dr.Read)
                {
                    throw new Exception(dr.ReadErrorText);
                }
                if (!dr.Update)
                {
                    SetFormReadOnly();                    
                    StatusStripText = dr.UpdateErrorText;
                }
            }
            base.Show();
        }

		public override bool HandleAccept()
        {
			// Ends the pending edit so a value still in a control reaches the row before saving.
			bindingSource1.EndEdit();
			try
			{
				CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();				
				// The service receives the whole DataSet, and its returned DataSet is what
				// AcceptHandler gets.
				DataSet ds = service.SetDepartmentDataSet(this.DataSet);				
				if( AcceptHandler  != null) AcceptHandler(ds);				
			}
			catch (Exception ex)
			{
				// On failure the status strip shows the reason and false keeps the form open.
				StatusStripText = ex.Message;
				return false;
			}
			return true;
		}
        public override bool HandleCancel()
        {
			bindingSource1.EndEdit();
            // With no changes the form closes without prompting and CancelHandler is not called.
            string changeDetails = HelperDataSet.GetMemberChangedDetails(DataSet);
			if ( (!String.IsNullOrEmpty(changeDetails)))
			{
                string msg = changeDetails + "\r\n\r\nSave Changes?";

				DialogResult yn = MessageBox.Show(msg,
					"WARNING : Changes not saved",MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

				// Choosing Yes closes only when the save succeeds, so a failed save keeps the form
				// and its error message on screen.
				if ( yn ==  DialogResult.Yes)
				{
					if( this.HandleAccept() ) return true; else return false;
				}
				else if ( yn ==  DialogResult.Cancel)
				{
					return false;
				}
				else if ( yn ==  DialogResult.No)
				{
                    // return any cancel state to caller e.g. a create new button action will need to remove an row of a temp item
                    if (CancelHandler != null) CancelHandler(DataSet);
					return true;
				}
			}
			return true;
        }
        
    }
}
