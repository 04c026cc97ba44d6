/*
 * A lookup control for discount groups. It turns typed code into a group Oid and shows the group's
 * code and description. When the text does not match exactly one active group, it opens a browse
 * window instead. The browse window and edit window report back through callbacks that either set
 * IntValue or reload the displayed text.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Drawing2D;


namespace Veldazo
{
	public class DiscountGroupLookUp : LookUp
	{

		public DiscountGroupLookUp()
		{
			// {0} receives the Oid; the query returns the code and description joined by a space
			// as the display text.
			SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM DiscountGroup WHERE oid = {0}";

			Factory = ClientApplicationManager.Instance.Factory;
		}

		public void BrowseAcceptCallback(object callbackObject)
		{
			// The flag is cleared before the disposed check, so it never stays set after a browse
			// closes.
			InHandleBrowse = false;
			if (this.IsDisposed) return;

			try
			{
				DiscountGroupDR browseDR = callbackObject as DiscountGroupDR;
				if (browseDR!=null)
				{
					//set the selected discount group
					IntValue = browseDR.Oid;
					// IntValue is set first, so the following call already sees the newly chosen
					// Oid.
					ChechAndCallHandleSearchThisControlInABrowseWindow();
				}
				this.Focus();
			}
			catch (Exception e)
			{
				StatusStripText = e.Message;
			}
		}

		/// <summary>
		/// Tries an exact active code first, then a prefix match, accepting either only when
		/// exactly one row comes back. For example, "GOLD" with no exact match but prefix matches
		/// "GOLDA" and "GOLDB" returns two rows and opens the browse. Empty or multi-word text goes
		/// straight to the browse.
		/// </summary>
		public override void HandleLeaveWhenTextChanged()
		{
			string enteredText = textEditCode.Text;
			//if values have been entered determine if valid or call browse
			if (!string.IsNullOrEmpty(enteredText))
			{
				if (HelperString.FieldCount(enteredText,' ')==1)
				{
					string sqlSafeEnteredText = HelperString.SqlSafe(enteredText);
					CommonService serv = ClientApplicationManager.Instance.Factory.GetCommonService();
					System.Data.DataSet dataSet = serv.GetDataSetFromSql("SELECT Oid FROM [DiscountGroup] WHERE Active=1 AND Code = '" + sqlSafeEnteredText + "' ");
					if (dataSet.Tables[0].Rows.Count==1)
					{
						//OK
						IntValue = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
					}
					else
					{
						dataSet = serv.GetDataSetFromSql("SELECT Oid FROM [DiscountGroup] WHERE Active=1 AND Code like '" + sqlSafeEnteredText + "%' ");
						if (dataSet.Tables[0].Rows.Count==1)
						{
							//OK
							IntValue = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
						}
						else
						{	
							HandleBrowse();
						}
					}
				}
				else
				{	//has more than 1 field
					HandleBrowse();
				}
			}
			else
			{
				HandleBrowse();
			}
		}

		public override void HandleBrowse()
		{
			// Stays set while the browse window is open; BrowseAcceptCallback clears it.
			InHandleBrowse = true;

			this.Focus();

			DiscountGroupBrowse browse = new DiscountGroupBrowse();
			browse.InLookup = true;
			//set the browse from the text
			browse.switchEdit_Active.Checked = true;
			string enteredText = textEditCode.Text;
			if (!string.IsNullOrEmpty(enteredText))
			{
				// Multi-word text fills the browse keywords, and a single word fills its code
				// field, so the browse opens already filtered. The active switch set above limits
				// it to active groups.
				if (HelperString.FieldCount(enteredText,' ')>1)
				{
					browse.upperCaseEdit_Code.Text = "";
					browse.upperCaseEdit_Keywords.Text = textEditCode.Text;

				}
				else
				{
					browse.upperCaseEdit_Code.Text = textEditCode.Text;
					browse.upperCaseEdit_Keywords.Text = "";
				}
			}

			//handlers
			browse.AcceptHandler = BrowseAcceptCallback;
			browse.CancelHandler = BrowseCancelCallback;			
			// Uses the owning form's MDI parent, since the control itself has no MdiParent.
			browse.MdiParent = this.ParentForm.MdiParent;
			browse.MaximiseHeight = true;
			browse.Show();
		}


		public void EditCompleteCallback(object callBackObject)
		{
			if (this.IsDisposed) return;
			
			ReloadValue();
		}

		/// <summary>
		/// Opens the edit window for the current IntValue. On accept, the displayed text is
		/// reloaded; a failure is shown on the status strip.
		/// </summary>
		public override void HandleEdit()
		{

			try
			{
				//get the oid
				int oidSaved = IntValue;

				//retrieve from database
				ReceivableService serv = ClientApplicationManager.Instance.Factory.GetReceivableService();
				DataSet dataSet = serv.GetDiscountGroupDataSet(oidSaved);

				DiscountGroupEdit editWindow = new DiscountGroupEdit();
				editWindow.MdiParent = this.ParentForm.MdiParent;
				editWindow.DataSet = dataSet;
				editWindow.AcceptHandler = EditCompleteCallback;
				editWindow.CancelHandler = BrowseCancelCallback;			
				editWindow.Show();
			}
			catch (Exception e)
			{
				StatusStripText = e.Message;
			}
		}

	}
}
