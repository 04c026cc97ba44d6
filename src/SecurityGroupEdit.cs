/*
 * Edits one security group and the security roles linked to it, working on a DataSet the caller
 * assigns before the form loads. The load handler binds the header fields to the SecurityGroup
 * table and the left grid to the SecurityGroupXSecurityRole link table. It fills the right grid
 * with active roles from a separate query. Add and Remove change only link rows inside the
 * DataSet. Nothing is saved until HandleAccept sends the whole DataSet to the common service and
 * hands the DataSet it returns to AcceptHandler.
 */
using System;
using System.Windows.Forms;
using System.Data;

using Veldazo;

namespace Veldazo
{
    public partial class SecurityGroupEdit : BaseEditForm
    {
        public SecurityGroupEdit()
        {
            InitializeComponent();
        }

        // public members
        public DataSet DataSet;

        // SecurityGroupEdit initialization
        void SecurityGroupEdit_Load(object sender, EventArgs e)
        {
            // DataSet must already hold a SecurityGroup table with at least one row. Its first row
            // supplies the title, and an Oid of zero or less marks a group that has not been saved
            // yet.
            bindingSource1.DataSource = DataSet.Tables["SecurityGroup"];
            SecurityRoleDR SecurityRoleDR = new SecurityRoleDR(
                                                DataSet.Tables["SecurityGroup"].Rows[0]);
            if (SecurityRoleDR.Oid <= 0)
            {
                Text = Text + " - NEW";
            }
            else
            {
                Text = Text + " - " + SecurityRoleDR.Description;
                SetStatusPanelOid("("+SecurityRoleDR.Oid.ToString()+")");
            }
            DataTable dt = DataSet.Tables["SecurityGroupXSecurityRole"];
         
            
            dataGridViewBase_AssignedSecurityRoles.SetDefaultsForADataGridView();
            dataGridViewBase_AssignedSecurityRoles.DataSource = dt;
            CommonService CommonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            string sql = "SELECT * FROM [SecurityRole] ";
            sql += " WHERE SecurityRole.Active = 1";
            sql += " ORDER BY Code";
            // This table is not part of DataSet, so it only feeds the Add button and is never sent
            // back on accept.
            dt = CommonService.GetDataTableFromSql(sql);
            dataGridViewBase_AllSecurityRoles.SetDefaultsForADataGridView();
            dataGridViewBase_AllSecurityRoles.DataSource = dt;
        }

        // handle if edit window is to close
        public override bool HandleAccept()
        {
           // Pushes any edit still pending in the bound controls into the row before the DataSet
           // is sent.
           bindingSource1.EndEdit();
            try
            {
                CommonService CommonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet ds=CommonService.SetSecurityGroupDataSet(DataSet);
                if (AcceptHandler != null)
                    AcceptHandler(ds);
                return true;
            }
            catch (Exception exc)
            {
                StatusStripText = exc.Message;
            }
            return false;
        }

        // cancellation
        public override bool HandleCancel()
        {
            if (CancelHandler != null)
                CancelHandler(DataSet);
            return true;
        }

        private void button_Remove_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow dr = dataGridViewBase_AssignedSecurityRoles.GetHighlightedDataRowFromDataGridView();
                SecurityGroupXSecurityRoleDR SecurityGroupXSecurityRoleDR = new
                         SecurityGroupXSecurityRoleDR(dr);
                DataTable dt = DataSet.Tables["SecurityGroupXSecurityRole"];

                // Deleted rows are skipped because reading a field of a deleted DataRow throws.
                // The loop stops at the first match, so a role linked twice needs two clicks to
                // clear.
                foreach (DataRow r in dt.Rows)
                {
                    if (r.RowState != DataRowState.Deleted)
                    {
                        SecurityGroupXSecurityRoleDR g = new
                            SecurityGroupXSecurityRoleDR(r);
                        if (g.SecurityRole == SecurityGroupXSecurityRoleDR.SecurityRole)
                        {
                            // Delete marks a loaded row for removal when saved, and removes a row
                            // added during this edit straight away.
                            r.Delete();
                            break;
                        }
                    }
                }
                
            }
            catch (Exception exc)
            {
                StatusStripText = exc.Message;
            }
        }

        private void button_Add_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow dr = dataGridViewBase_AllSecurityRoles.GetHighlightedDataRowFromDataGridView();
                SecurityRoleDR SecurityRoleDR = new
                         SecurityRoleDR(dr);

                bool found = false;
                DataTable dt = DataSet.Tables["SecurityGroupXSecurityRole"];

                // Looks for an existing link to the highlighted role so that it is not added
                // twice; if one is found, the click changes nothing.
                foreach (DataRow r in dt.Rows)
                {
                    if (r.RowState != DataRowState.Deleted)
                    {
                        SecurityGroupXSecurityRoleDR SecurityGroupXSecurityRoleDR = new
                            SecurityGroupXSecurityRoleDR(r);
                        if (SecurityGroupXSecurityRoleDR.SecurityRole == SecurityRoleDR.Oid)
                        {
                            found = true;
                            break;
                        }
                    }
                }
                if(!found)
                {
                    DataRow r = dt.NewRow();
                    // The new row joins the bound table before SetSecurityRole fills it, so the
                    // left grid lists it at once and can scroll to it.
                    dt.Rows.Add(r);
                    SecurityGroupXSecurityRoleDR SecurityGroupXSecurityRoleDR =
                        new SecurityGroupXSecurityRoleDR(r);
                    SecurityGroupXSecurityRoleDR.SetSecurityRole(SecurityRoleDR);
                    dataGridViewBase_AssignedSecurityRoles.SetRowVisibleInDataGridView(r);

                   // MoveNextRow is called only after a role is actually added, so clicking a role
                   // that is already assigned leaves the highlight where it was.
                   dataGridViewBase_AllSecurityRoles.MoveNextRow();
                    
                }
            }
            catch (Exception exc)
            {
                StatusStripText = exc.Message;
            }
           
        }

    }
}
