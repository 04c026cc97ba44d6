/*
 * Edits the payroll settings held in the first row of a data set from the payroll service, with
 * the designer binding each lookup and switch to a column of that row. Show fetches the data set
 * and applies the read/update rights before calling base.Show, which raises Load. Load then binds
 * the row's table. HandleAccept sends the whole data set back and keeps the returned copy, and
 * HandleCancel offers to save any unsaved changes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
  public partial class PayManagerEdit : BaseEditForm
  {

    public PayManagerEdit()
    {
      InitializeComponent();
      if (!this.DesignMode)
      {
        ClientApplicationManager.Instance.CheckUserIsAdmin();
      };
    }

    private void PayManagerEdit_Load_1(object sender, EventArgs e)
    {
      MoveCancelAndAcceptButton();
      PayManagerDR aPayManagerDR = null;
      // An empty table gets a new blank row so the bound controls have a row to edit, and that row
      // goes out with the data set on accept.
      if (DataSet.Tables[0].Rows.Count > 0)
      {
        aPayManagerDR = new PayManagerDR(DataSet.Tables[0].Rows[0]);
      }
      else
      {
        DataTable aDataTable = DataSet.Tables[0];
        DataRow NewRow = aDataTable.NewRow();
        aDataTable.Rows.Add(NewRow);
        aPayManagerDR = new PayManagerDR(NewRow);
      };
      bindingSource1.DataSource = aPayManagerDR.Row.Table;
    }

    public new void Show()
    {
      PayrollService aService = ClientApplicationManager.Instance.Factory.GetPayrollService();
      // DataSet must be set here, before base.Show raises Load, because Load reads it.
      DataSet = aService.GetPayManagerDataSet();
      DataTable dt = null;
      if (DataSet.Tables.Contains("SecurityCrud"))
      {
        dt = DataSet.Tables["SecurityCrud"];
        // Only the first SecurityCrud row is checked. No read right throws before the form
        // appears, and no update right shows the form read-only with the reason in the status
        // strip.
        SecurityCrudDR dr = new SecurityCrudDR(dt.Rows[0]);
        if (!dr.Read)
        {
          throw new Exception(dr.ReadErrorText);
        }
        if (!dr.Update)
        {
          SetFormReadOnly();
          StatusStripText = dr.UpdateErrorText;
        };
      };
      base.Show();
    }

    public override bool HandleAccept()
    {
      // EndEdit pushes the value still being edited into the row, so it is included in the save.
      bindingSource1.EndEdit();
      try
      {
        PayrollService aService = ClientApplicationManager.Instance.Factory.GetPayrollService();
        // The returned data set replaces the local one. If the call throws, DataSet is unchanged,
        // the message goes to the status strip and false is returned.
        DataSet = aService.SetPayManagerDataSet(DataSet);
        if (AcceptHandler != null)
          AcceptHandler(DataSet);
        return true;
      }
      catch (Exception e)
      {
        this.StatusStripText = e.Message;
      };
      return false;
    }

    public override bool HandleCancel()
    {
      bindingSource1.EndEdit();
      // An empty change list skips the prompt, and 606 then returns true without calling
      // CancelHandler.
      string ChangeDetails = HelperDataSet.GetMemberChangedDetails(DataSet);
      if (!string.IsNullOrEmpty(ChangeDetails))
      {
        string str = ChangeDetails + "\r\n\r\n" + "Save Changes?";
        DialogResult result = MessageBox.Show(str, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        if (result == DialogResult.Yes)
        {
          if (this.HandleAccept())
          {
            return true;
          }
          else
          {
            return false;
          };
        }
        else if (result == DialogResult.Cancel)
        {
          return false;
        }
        else if (result == DialogResult.No)
        {
          // continue cancel ...........
          if (CancelHandler != null)
            CancelHandler(DataSet);
          return true;
        }
      };
      return true;
    }

    private void button1_Click(object sender, EventArgs e)
    {
      try
      {
        PayrollService aService = ClientApplicationManager.Instance.Factory.GetPayrollService();
        aService.MakeStandardPayItems();
      }
      catch (Exception ex)
      {
        this.StatusStripText = ex.Message;
      };
    }

    private void button_MakeSecurityRoles_Click(object sender, EventArgs e)
    {
      try
      {
        PayrollService aService = ClientApplicationManager.Instance.Factory.GetPayrollService();
        aService.MakeStandardSecurityRoles();
        // A failure in either call skips the close and shows the message in the status strip.
        this.FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
        this.Close();
      }
      catch (Exception ex)
      {
        this.StatusStripText = ex.Message;
      };
    }


  }
}
