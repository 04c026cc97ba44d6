/*
 * Lets the user pick a JobCosting record by typing its code, and keeps the chosen record's oid in
 * IntValue. When the user leaves the box after changing the text, HandleLeaveWhenTextChanged first
 * tries an exact code match and then a prefix match. It opens the browse form when neither finds
 * exactly one row. That form reports back through BrowseAcceptCallback, or through
 * BrowseCancelCallback on cancel. HandleEdit opens an edit form on the current record, and
 * EditCompleteCallback reloads the value once that edit is accepted.
 */
namespace Veldazo
{
	using System;
	using System.Data;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	
	public class JobCostingLookup : LookUp
	{
		public JobCostingLookup() : base()
		{
			InitializeComponent();
			
			// Specific Sql Statement Parameters
			SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM JobCosting WHERE oid = {0}";
			
            Factory = ClientApplicationManager.Instance.Factory;
		}

		#region Standard Windows Designer Generated Code
		private System.ComponentModel.IContainer components;
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion Standard Windows Designer Generated Code
				
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		public void BrowseAcceptCallback(object callbackObject)
		{
			// The browse state is cleared before the disposed check, so a browse that closes after
			// this control is gone still resets these flags.
			InHandleBrowse = false;
			ActiveBrowseForm = null;
			if (this.IsDisposed == true)
				return;
							
			try
			{
				JobCostingDR dr = callbackObject as JobCostingDR;				
				if (dr != null)
				{
					// Only a JobCostingDR result changes the value; any other callback object
					// leaves IntValue as it was but still refocuses the control.
					IntValue = dr.Oid;
					ChechAndCallHandleSearchThisControlInABrowseWindow();					
				}

				this.Focus();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}		
		
		/// <summary>
		/// Trace for "AB12": the exact query runs first; on zero or several rows the prefix query
		/// runs with "AB12%". If that also does not return exactly one row, the browse form opens.
		/// Text with a space, or a leading * or /, skips both queries.
		/// </summary>
		public override void HandleLeaveWhenTextChanged()
		{	
			string textBoxValue = textEditCode.Text;
			
			if (!string.IsNullOrEmpty(textBoxValue) &&
				!textBoxValue.StartsWith("*") &&
				!textBoxValue.StartsWith("/") &&
				HelperString.FieldCount(textBoxValue, ' ') == 1)
			{
				string code = HelperString.SqlSafe(textBoxValue);
				
				CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();


                DataSet dataSet;
				// The nvarchar size equals the code's length, and the prefix query below adds one
				// to make room for the trailing %.
				string sql = string.Format(
					"EXEC sp_executesql N'SELECT Oid FROM [JobCosting] " +
					"WHERE Code = @Code', N'@Code nvarchar(" + code.Length + ")', @Code = N'{0}'", code);
				dataSet = service.GetDataSetFromSql(sql);
				
				if (dataSet.Tables[0].Rows.Count == 1)
				{
					IntValue = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
					return;
				}
				else
				{
                    sql = string.Format(
						"EXEC sp_executesql N'SELECT Oid FROM [JobCosting] " +
						"WHERE Code LIKE @Code', N'@Code nvarchar(" + (code.Length + 1) + ")', @Code = N'{0}'", code + "%");



					dataSet = service.GetDataSetFromSql(sql);

					if (dataSet.Tables[0].Rows.Count == 1)
					{
						IntValue = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
						return;
					}
				}
                
            }
            
            HandleBrowse();
		}
		
		public override void HandleBrowse()
		{
            InHandleBrowse = true;
			
			this.Focus();
            
            JobCostingBrowse browseForm = new JobCostingBrowse();
            browseForm.DefaultsArePermittedOnForm = true;
            browseForm.GetDefaults();
            browseForm.MdiParent = this.ParentForm.MdiParent;
			browseForm.MaximiseWidth = true;
			browseForm.MaximiseHeight = true;
			browseForm.InLookup = true;
			browseForm.AcceptHandler = new Callback(BrowseAcceptCallback);
			browseForm.CancelHandler = new Callback(BrowseCancelCallback);
			string textBoxValue = textEditCode.Text;
			
			// "a b" goes to keywords, "*" clears both filters, "/abc" puts "abc" in keywords, and
			// a single word goes to the code filter; empty text leaves the form's defaults in
			// place.
			if (!string.IsNullOrEmpty(textBoxValue))
			{
				if (HelperString.FieldCount(textBoxValue, ' ') > 1)
				{
					browseForm.upperCaseEditCode.Text = "";
					browseForm.upperCaseEditKeywords.Text = textEditCode.Text;
				}
				else
				if (textBoxValue.StartsWith("*"))
				{
					browseForm.upperCaseEditCode.Text = "";
					browseForm.upperCaseEditKeywords.Text = "";
				}
				else 
				if (textBoxValue.StartsWith("/"))
				{
					browseForm.upperCaseEditCode.Text = "";
					browseForm.upperCaseEditKeywords.Text = textBoxValue.Substring(1);
				}
				else
				{
					browseForm.upperCaseEditCode.Text = textBoxValue;
					browseForm.upperCaseEditKeywords.Text = "";
				}
			}
			
			RefreshTextDetails();
			browseForm.Show();
			// The grid is loaded only after the form is shown, and ActiveBrowseForm is recorded
			// last.
			browseForm.LoadDataSetAndAssignToGrid();
            ActiveBrowseForm = browseForm;
        }
		
		public override void HandleViewSummary()
		{
            StatusStripText = "method or operation not implemented.";
		}
		
		public void EditCompleteCallback(object callBackObject)
		{
			if (this.IsDisposed == false)
				ReloadValue();
		}
        		
		/// <summary>
		/// Failures while fetching the dataset or opening the form are shown in the status strip
		/// rather than thrown.
		/// </summary>
		public override void HandleEdit()
		{
            try
            {
                int oid = IntValue;
                ReceivableService service = ClientApplicationManager.Instance.Factory.GetReceivableService();
                DataSet dataSet = service.GetJobCostingDataSet(oid);
                
                JobCostingEdit editForm = new JobCostingEdit();
                editForm.MdiParent = this.ParentForm.MdiParent;
                editForm.DataSet = dataSet;
                editForm.AcceptHandler = new Callback(EditCompleteCallback);
                editForm.CancelHandler = new Callback(BrowseCancelCallback);
                editForm.Show();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
		}
	}
}
