/*
 * A lookup control that picks a stock record by oid from a typed code, or from a browse window
 * when the code can't be resolved. When focus leaves after the text changed,
 * HandleLeaveWhenTextChanged runs a fixed chain of exact and then prefix queries, and the first
 * query that returns exactly one row sets IntValue. If nothing resolves, HandleBrowse opens a
 * StockBrowse window, sends the typed text to one of its search fields, and later receives the
 * chosen row through BrowseAcceptCallback. The edit and summary handlers also read IntValue, and
 * the edit form calls back into ReloadValue. The optional receivable and payable lookups narrow
 * the client-code and supplier-code searches.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Veldazo;

namespace Veldazo
{
    /// <summary>
    /// Searches only consider stock whose LifeCycle is at or below
    /// enumStockLifeCycleSelection.Mature, in both exact and prefix queries.
    /// </summary>
    public class StockLookUp : LookUp
    {
        /// <summary>
        /// Set by the hosting form when the lookup sits beside a client account. While it is
        /// non-null and its IntValue is non-zero, client stock codes for that account are searched.
        /// </summary>
        public ReceivableAccountLookUp ReceivableAccountLookup;
        /// <summary>
        /// Set by the hosting form when the lookup sits beside a supplier account. A non-zero
        /// IntValue turns on the supplier-code searches and limits them to that account.
        /// </summary>
        public PayableAccountLookUp PayableAccountLookUp;

        /// <summary>
        /// The data factory comes from the application-wide ClientApplicationManager singleton, so
        /// every instance shares it.
        /// </summary>
        public StockLookUp()
            : base()
        {
            // The {0} slot takes the oid as the third sp_executesql argument. coalesce turns a
            // null Code or FullDescription into an empty string, so one null column does not make
            // the whole description null.
            SelectStatementFormat = @"EXEC sp_executesql N'SELECT coalesce(Code,'''') + '' '' + coalesce(FullDescription,'''') as Description FROM Stock WHERE oid = @Oid',N'@Oid int',{0}";
            Factory = ClientApplicationManager.Instance.Factory;
        }

        // ---------------------------------------
        //  handlers
        // ---------------------------------------
        #region Handlers
            #region BrowseAcceptCallback
            public void BrowseAcceptCallback(object callbackObject)
            {
                // Both browse flags are cleared before the disposed check, so a form closed while
                // browsing still leaves them reset.
                InHandleBrowse = false;
                ActiveBrowseForm = null;
                if (IsDisposed) { return; }

                try
                {
                    // Any other callback object, or null, leaves IntValue unchanged but still
                    // returns focus to this control.
                    StockDR stockDR = callbackObject as StockDR;
                    if (stockDR != null)
                    {
                        IntValue = stockDR.Oid;
                        // Runs only after IntValue has been set from the accepted row.
                        ChechAndCallHandleSearchThisControlInABrowseWindow();
                    }
                    this.Focus();
                    // The keystrokes go to the focused control, so the Focus call above must come
                    // first: HOME moves the caret to the start and TAB moves on to the next
                    // control.
                    System.Windows.Forms.SendKeys.Send("{HOME}");
                    System.Windows.Forms.SendKeys.Send("{TAB}");
                }
                catch (Exception ex) { StatusStripText = ex.Message; }
            }
            #endregion
            #region HandleViewSummary
            /// <summary>
            /// Shows a read-only HTML summary of the current stock in a modal 800 by 600 window
            /// centred on screen.
            /// </summary>
            public override void HandleViewSummary()
            {
                try
                {
                    int id = this.IntValue;
                    // Zero means no stock is chosen. The exception is caught below, so the user
                    // only sees its message in the status strip.
                    if (id == 0)
                    {
                        throw new Exception("Enter a stock code before viewing summary");
                    }
                    StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                    // get summary html
                    string htmlExcerpt = stockService.GetStockSummaryHtml(id);

                    // display html in new form
                    BaseDisplayHtmlForm baseDisplay = new BaseDisplayHtmlForm();
                    baseDisplay.Text = "";
                    baseDisplay.Initialise(htmlExcerpt);
                    baseDisplay.StartPosition = FormStartPosition.CenterScreen;
                    baseDisplay.Size = new Size(800,600);
                    baseDisplay.ShowDialog();
                }
                catch (Exception ex) { StatusStripText = ex.Message; }
            }
            #endregion
            #region HandleEdit
            /// <summary>
            /// Reloads only if this control still exists when the edit form accepts, because the
            /// form is modeless and may outlive it.
            /// </summary>
            public void EditCompleteCallback(object callBackObject)
            {
                if (!this.IsDisposed)
                {
                    ReloadValue();
                }
            }

            /// <summary>
            /// Opens the current stock in a modeless StockEdit form under the same MDI parent as
            /// this control's form. Any failure, including the missing parent chain, ends up in the
            /// status strip.
            /// </summary>
            public override void HandleEdit()
            {
                try
                {
                    int editOid = this.IntValue;
                    StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                    // The oid is passed even when it is zero. The boolean arguments are passed as
                    // they stand.
                    DataSet stockDataSet = stockService.GetStockDataSet(false, editOid, true, true, true, true, true, true, true, true);

                    StockEdit stockEdit = new StockEdit();
                    stockEdit.MdiParent = this.ParentForm.MdiParent;
                    stockEdit.DataSet = stockDataSet;
                    // On accept, EditCompleteCallback reloads this control's value. On cancel, the
                    // handler shared with the browse window is used.
                    stockEdit.AcceptHandler = new Callback(EditCompleteCallback);
                    stockEdit.CancelHandler = new Callback(BrowseCancelCallback);
                    stockEdit.Show();
                    // Show Edit
                }
                catch (Exception ex) { StatusStripText = ex.Message; }
            }
            #endregion
            #region HandleClear
            /// <summary>
            /// IntValue is reset before the text is cleared, so no stale oid stays behind an empty
            /// box.
            /// </summary>
            public override void HandleClear()
            {
                IntValue = 0;
                textEditCode.Text = string.Empty;
                textEditCode.Focus();               
            }
            #endregion

            // --------------------------------------------
            // HandleLeaveWhenTextChanged
            // --------------------------------------------
            #region HandleLeaveWhenTextChanged
            public override void HandleLeaveWhenTextChanged()
            {
                // The stock manager row is read once. Its StockLookupUsePayableCode flag gates the
                // supplier-code searches, the partial manufacture marking search and the '*'
                // rewrite at the end.
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR stockManagerDR = stockService.GetStockManagerDR();
                // get raw code in right form
                string raw = textEditCode.Text;

                // Only a single field that does not start with '*' or '/' is searched here. An
                // empty entry, a '*' or '/' entry, or several space-separated words skips every
                // query and goes straight to HandleBrowse below.
                if ((!String.IsNullOrEmpty(raw)) && (!raw.StartsWith("*")) && (!raw.StartsWith("/")) && (HelperString.FieldCount(raw, ' ') == 1))
                {
                    string safeCode = HelperString.SqlSafe(raw);
                    // Search in stock current
                    CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                    // Search order: exact Code, AlternateCode, PowerbaseCode, ManufactureMarking,
                    // client code, supplier code, barcode, then prefix matches on Code,
                    // AlternateCode, PowerbaseCode, client code, manufacture marking and supplier
                    // code. Reordering the steps changes which record wins.
                    DataSet candidatesDataSet;

                    // does a stock code match
                    string sqlExec = string.Format(@"EXEC sp_executesql N'SELECT Oid FROM [Stock] 
				WHERE LifeCycle <= {0} AND Code = @Code', 
				N'@Code nvarchar({1})', @Code = N'{2}'", (int)enumStockLifeCycleSelection.Mature, safeCode.Length, safeCode);
                    // In each query, {0} is the lifecycle cap, {1} sizes the nvarchar parameter to
                    // the text's length and {2} is the text itself.
                    candidatesDataSet = commonService.GetDataSetFromSql(sqlExec);
                    // A step is accepted only when exactly one row comes back. No rows, or several
                    // rows, fall through to the next step, so an ambiguous exact code can still be
                    // settled by a later field.
                    if (candidatesDataSet.Tables[0].Rows.Count == 1)
                    {
                        // Exact searches against Stock return only Oid, which becomes the
                        // control's value and ends the search.
                        IntValue = HelperObject.ObjectToInt(candidatesDataSet.Tables[0].Rows[0]["Oid"]);
                        return;
                    }

                    // does an alternate code match
                    sqlExec = string.Format(@"EXEC sp_executesql N'SELECT Oid FROM [Stock] 
				WHERE LifeCycle <= {0} AND AlternateCode = @Code', 
				N'@Code nvarchar({1})', @Code = N'{2}'", (int)enumStockLifeCycleSelection.Mature, safeCode.Length, safeCode);
                    // Same exact form as above, against AlternateCode.
                    candidatesDataSet = commonService.GetDataSetFromSql(sqlExec);
                    if (candidatesDataSet.Tables[0].Rows.Count == 1)
                    {
                        IntValue = HelperObject.ObjectToInt(candidatesDataSet.Tables[0].Rows[0]["Oid"]);
                        return;
                    }

                    // does a powerbase code match
                    sqlExec = string.Format(@"EXEC sp_executesql N'SELECT Oid FROM [Stock] 
				WHERE LifeCycle <= {0} AND PowerbaseCode = @Code', 
				N'@Code nvarchar({1})', @Code = N'{2}'", (int)enumStockLifeCycleSelection.Mature, safeCode.Length, safeCode);
                    // Same exact form, against PowerbaseCode.
                    candidatesDataSet = commonService.GetDataSetFromSql(sqlExec);
                    if (candidatesDataSet.Tables[0].Rows.Count == 1)
                    {
                        IntValue = HelperObject.ObjectToInt(candidatesDataSet.Tables[0].Rows[0]["Oid"]);
                        return;
                    }

                    // does a manufacture marking match
                    sqlExec = string.Format(@"EXEC sp_executesql N'SELECT Oid FROM [Stock] 
				WHERE LifeCycle <= {0} AND ManufactureMarking = @Code', 
				N'@Code nvarchar({1})', @Code = N'{2}'", (int)enumStockLifeCycleSelection.Mature, safeCode.Length, safeCode);
                    // Same exact form, against ManufactureMarking.
                    candidatesDataSet = commonService.GetDataSetFromSql(sqlExec);
                    if (candidatesDataSet.Tables[0].Rows.Count == 1)
                    {
                        IntValue = HelperObject.ObjectToInt(candidatesDataSet.Tables[0].Rows[0]["Oid"]);
                        return;
                    }

                    // does a clients stock code match
                    int receivableOid = 0;

                    // if we are given receivable account, use it
                    if (ReceivableAccountLookup != null)
                    {
                        // With no receivable lookup attached, receivableOid stays 0 and both
                        // client-code steps are skipped.
                        receivableOid = ReceivableAccountLookup.IntValue;
                    }
 
                    if (receivableOid != 0)
                    {
                        // Searches the client's own codes for this account. The join to Stock
                        // applies the lifecycle cap to the linked stock record.
                        sqlExec = string.Format(@"EXEC sp_executesql N'SELECT ReceivableStock.* FROM ReceivableStock
					INNER JOIN Stock ON Stock.Oid = ReceivableStock.Stock				
					WHERE  ReceivableStock.OID is not null AND Stock.OID is not null
					AND Stock.LifeCycle <= {0}
					AND ReceivableStock.ReceivableAccount = @ReceivableAccount
					AND ReceivableStock.ClientCode = @Code',
					N'@Code nvarchar({1}), @ReceivableAccount int', @Code = N'{2}', @ReceivableAccount = {3}",
                        (int)enumStockLifeCycleSelection.Mature, safeCode.Length, safeCode, receivableOid);
                        candidatesDataSet = commonService.GetDataSetFromSql(sqlExec);
                        if (candidatesDataSet.Tables[0].Rows.Count == 1)
                        {
                            // ReceivableStock rows are link rows, so the stock oid is taken from
                            // their Stock column, which the join ties to Stock.Oid.
                            IntValue = HelperObject.ObjectToInt(candidatesDataSet.Tables[0].Rows[0]["Stock"]);
                            return;
                        }

                    }

                    // check supplier stock code if PayableAccountLookUp not null and has non zero IntValue or supplier code is in the stock manager
                    // put this one in this early because SQL in Keywords branch gets very slow with so many rows and conditions
                    int payableAccountOid = 0;
                    // The first supplier-code step is also run only when a payable account is
                    // known or the stock manager enables it.
                    if (PayableAccountLookUp != null)
                    {
                        payableAccountOid = PayableAccountLookUp.IntValue;
                    }

                    // When the setting is on but no payable account is set, the query is not
                    // limited to one supplier and searches every supplier's codes.
                    if ((payableAccountOid != 0) || (stockManagerDR.StockLookupUsePayableCode))
                    {
                        // Built by concatenation instead of a single format string, because the
                        // PayableAccount clause and its parameter are appended only in some cases.
                        sqlExec = @"EXEC sp_executesql N'SELECT PayableStock.* FROM PayableStock
					INNER JOIN Stock ON Stock.Oid = PayableStock.Stock					
					WHERE  PayableStock.OID is not null AND Stock.OID is not null
					AND Stock.LifeCycle <= ";
                        // The lifecycle cap is added as a literal number inside the quoted
                        // statement.
                        sqlExec += (int)enumStockLifeCycleSelection.Mature;
                        sqlExec += "\r\nAND PayableStock.SupplierStockCode = @Code ";
                        // The declaration and value lists start with @Code alone and grow
                        // together, so each declared parameter keeps a matching value.
                        string sqlExecDeclaration = string.Format(@"@Code nvarchar(" + safeCode.Length + @")");
                        string sqlExecValues = string.Format(@"@Code = N'" + safeCode + "'");
                        // Only a positive account oid adds the account filter to the statement, a
                        // parameter to the declaration list and a value to the value list.
                        if (payableAccountOid > 0)
                        {
                            sqlExec += "\r\n AND PayableStock.PayableAccount = @PayableAccount";
                            // Add PayableAccount in for sql command and parameters
                            sqlExecDeclaration = HelperString.AddWithComma(sqlExecDeclaration, @"@PayableAccount int");
                            sqlExecValues = HelperString.AddWithComma(sqlExecValues, @" @PayableAccount = " + payableAccountOid);
                        }
                        // complete SQL
                        sqlExec += "'";
                        // The quote closing the statement must be added before the declaration
                        // list and the values, which become the second and third sp_executesql
                        // arguments.
                        sqlExec = HelperString.AddWithComma(sqlExec, "\r\n N'" + sqlExecDeclaration + "'");
                        sqlExec = HelperString.AddWithComma(sqlExec, "\r\n " + sqlExecValues);
                        candidatesDataSet = commonService.GetDataSetFromSql(sqlExec);
                        if (candidatesDataSet.Tables[0].Rows.Count == 1)
                        {
                            // As with client codes, the oid comes from the link row's Stock
                            // column.
                            IntValue = HelperObject.ObjectToInt(candidatesDataSet.Tables[0].Rows[0]["Stock"]);
                            return;
                        }
                    }

                    // does a barcode match
                    sqlExec = string.Format(@"EXEC sp_executesql N'SELECT StockBarcode.* FROM [StockBarcode]
				INNER JOIN Stock ON Stock.Oid = StockBarcode.Stock 
				WHERE  StockBarcode.OID is not null AND Stock.OID is not null
				AND Stock.LifeCycle <= {0}
				AND StockBarcode.Code = @Code',
				N'@Code nvarchar({1})', @code = N'{2}'", (int)enumStockLifeCycleSelection.Mature, safeCode.Length, safeCode);
                    // Barcodes are matched exactly. The stock oid again comes from the Stock
                    // column of the StockBarcode row.
                    candidatesDataSet = commonService.GetDataSetFromSql(sqlExec);
                    if (candidatesDataSet.Tables[0].Rows.Count == 1)
                    {
                        IntValue = HelperObject.ObjectToInt(candidatesDataSet.Tables[0].Rows[0]["Stock"]);
                        return;
                    }

                    // does an partial code match
                    sqlExec = string.Format(@"EXEC sp_executesql N'SELECT Oid FROM [Stock] 
				WHERE LifeCycle <= {0} AND Code LIKE @Code', 
				N'@Code nvarchar({1})', @Code = N'{2}'", (int)enumStockLifeCycleSelection.Mature, safeCode.Length + 1, safeCode + "%");
                    // Prefix form: the parameter gets one extra character to hold the '%'
                    // wildcard. For "AB12" it is nvarchar(5) with value N'AB12%', which matches
                    // any Code starting with AB12. Only a single hit is accepted.
                    candidatesDataSet = commonService.GetDataSetFromSql(sqlExec);
                    if (candidatesDataSet.Tables[0].Rows.Count == 1)
                    {
                        IntValue = HelperObject.ObjectToInt(candidatesDataSet.Tables[0].Rows[0]["Oid"]);
                        return;
                    }

                    // does a partial alternate code match
                    sqlExec = string.Format(@"EXEC sp_executesql N'SELECT Oid FROM [Stock] 
				WHERE LifeCycle <= {0} AND AlternateCode LIKE @Code', 
				N'@Code nvarchar({1})', @Code = N'{2}'", (int)enumStockLifeCycleSelection.Mature, safeCode.Length + 1, safeCode + "%");
                    // Prefix match on AlternateCode, using the same length-plus-one rule.
                    candidatesDataSet = commonService.GetDataSetFromSql(sqlExec);
                    if (candidatesDataSet.Tables[0].Rows.Count == 1)
                    {
                        IntValue = HelperObject.ObjectToInt(candidatesDataSet.Tables[0].Rows[0]["Oid"]);
                        return;
                    }

                    // does a partial powerbase code match
                    sqlExec = string.Format(@"EXEC sp_executesql N'SELECT Oid FROM [Stock] 
				WHERE LifeCycle <= {0} AND PowerbaseCode LIKE @Code', 
				N'@Code nvarchar({1})', @Code = N'{2}'", (int)enumStockLifeCycleSelection.Mature, safeCode.Length + 1, safeCode + "%");
                    // Prefix match on PowerbaseCode.
                    candidatesDataSet = commonService.GetDataSetFromSql(sqlExec);
                    if (candidatesDataSet.Tables[0].Rows.Count == 1)
                    {
                        IntValue = HelperObject.ObjectToInt(candidatesDataSet.Tables[0].Rows[0]["Oid"]);
                        return;
                    }

                    // does a clients stock partial code match
                    if (receivableOid != 0)
                    {
                        // Prefix version of the client-code step. It runs only when an account was
                        // found earlier.
                        sqlExec = string.Format(@"EXEC sp_executesql N'SELECT ReceivableStock.* FROM ReceivableStock
					INNER JOIN Stock ON Stock.Oid = ReceivableStock.Stock				
					WHERE  ReceivableStock.OID is not null AND Stock.OID is not null
					AND Stock.LifeCycle <= {0}
					AND ReceivableStock.ReceivableAccount = @ReceivableAccount
					AND ReceivableStock.ClientCode LIKE @Code',
					N'@Code nvarchar({1}), @ReceivableAccount int', @code = N'{2}', @ReceivableAccount = {3}",
                        (int)enumStockLifeCycleSelection.Mature, safeCode.Length + 1, safeCode + "%", receivableOid);
                        candidatesDataSet = commonService.GetDataSetFromSql(sqlExec);
                        if (candidatesDataSet.Tables[0].Rows.Count == 1)
                        {
                            IntValue = HelperObject.ObjectToInt(candidatesDataSet.Tables[0].Rows[0]["Stock"]);
                            return;
                        }
                    }

                    // does a manufacture marking partial match
                    if (stockManagerDR.StockLookupUsePayableCode)
                    {
                        // Partial manufacture marking is searched only when the stock manager flag
                        // is set. The exact marking search above always runs.
                        sqlExec = string.Format(@"EXEC sp_executesql N'SELECT Oid FROM [Stock] 
				    WHERE LifeCycle <= {0} AND ManufactureMarking LIKE @Code', 
				    N'@Code nvarchar({1})', @Code = N'{2}'", (int)enumStockLifeCycleSelection.Mature, safeCode.Length + 1, safeCode + "%");
                        candidatesDataSet = commonService.GetDataSetFromSql(sqlExec);
                        if (candidatesDataSet.Tables[0].Rows.Count == 1)
                        {
                            IntValue = HelperObject.ObjectToInt(candidatesDataSet.Tables[0].Rows[0]["Oid"]);
                            return;
                        }
                    }

                    // The payable account is read again, so this block uses the lookup's value as
                    // it is at this point.
                    if (PayableAccountLookUp != null)
                    {
                        payableAccountOid = PayableAccountLookUp.IntValue;
                    }

                    // Prefix version of the supplier-code step. The same rule applies: a known
                    // account or the stock manager setting is needed, and the account filter is
                    // added only for a positive oid.
                    if ((payableAccountOid != 0) || (stockManagerDR.StockLookupUsePayableCode))
                    {
                        sqlExec = @"EXEC sp_executesql N'SELECT PayableStock.* FROM PayableStock
					INNER JOIN Stock ON Stock.Oid = PayableStock.Stock					
					WHERE  PayableStock.OID is not null AND Stock.OID is not null
					AND Stock.LifeCycle <= ";
                        sqlExec += (int)enumStockLifeCycleSelection.Mature;
                        sqlExec += "\r\nAND PayableStock.SupplierStockCode LIKE @Code ";
                        // The parameter is one character longer than the text, to hold the
                        // trailing '%' in the value below.
                        string sqlExecDeclaration = string.Format(@"@Code nvarchar(" + (safeCode.Length + 1) + @")");
                        string sqlExecValues = string.Format(@"@Code = N'" + safeCode + "%'");
                        if (payableAccountOid > 0)
                        {
                            sqlExec += "\r\n AND PayableStock.PayableAccount = @PayableAccount";
                            // Add PayableAccount in for sql command and parameters
                            sqlExecDeclaration = HelperString.AddWithComma(sqlExecDeclaration, @"@PayableAccount int");
                            sqlExecValues = HelperString.AddWithComma(sqlExecValues, @" @PayableAccount = " + payableAccountOid);
                        }
                        // complete SQL
                        sqlExec += "'";
                        sqlExec = HelperString.AddWithComma(sqlExec, "\r\n N'" + sqlExecDeclaration + "'");
                        sqlExec = HelperString.AddWithComma(sqlExec, "\r\n " + sqlExecValues);
                        candidatesDataSet = commonService.GetDataSetFromSql(sqlExec);
                        if (candidatesDataSet.Tables[0].Rows.Count == 1)
                        {
                            IntValue = HelperObject.ObjectToInt(candidatesDataSet.Tables[0].Rows[0]["Stock"]);
                            return;
                        }
                    }

                    // supplier keyed in value of KeyWords if stockManager says so
                    if (stockManagerDR.StockLookupUsePayableCode)
                    {
                        // The '*' prefix steers HandleBrowse to put the text, without the star,
                        // into the browse window's supplier code field. Without the flag, the
                        // plain code goes to the code field.
                        textEditCode.Text = '*' + safeCode;
                    }
                }
                // otherwise no code was entered or found so go to full search browse, giving entered text as search criteria
                HandleBrowse();
            }
            #endregion
            #region HandleBrowse
            /// <summary>
            /// Every exception here is swallowed without a message, so a failure simply leaves no
            /// browse window open.
            /// </summary>
            public override void HandleBrowse()
            {
                // Set before anything else. BrowseAcceptCallback clears it together with
                // ActiveBrowseForm.
                InHandleBrowse = true;
                try
                {
                    this.Focus();
                    StockBrowse browse = new StockBrowse();
                    browse.DefaultsArePermittedOnForm = true;
                    // Defaults are loaded first, so the search fields set below overwrite any
                    // default values.
                    browse.GetDefaults();

                    // The browse window opens under the same MDI parent as the form that hosts
                    // this control.
                    browse.MdiParent = this.ParentForm.MdiParent;
                    browse.MaximiseWidth = true;
                    browse.MaximiseHeight = true;
                    // Opened as a lookup, so accepting a row calls BrowseAcceptCallback with that
                    // row.
                    browse.InLookup = true;
                    browse.AcceptHandler = new Callback(BrowseAcceptCallback);
                    browse.CancelHandler = new Callback(BrowseCancelCallback);

                    string raw = textEditCode.Text;
                    if (!string.IsNullOrEmpty(raw))
                    {
                        // The multi-word test comes before the prefix tests, so text with a space,
                        // even one starting with '*' or '/', goes whole into the keywords field.
                        if (HelperString.FieldCount(raw, ' ') > 1)
                        {
                            browse.upperCaseEdit_Code.Text = "";
                            browse.upperCaseEdit_Keywords.Text = textEditCode.Text;
                        }
                        else if (raw.StartsWith("*"))
                        {
                            browse.upperCaseEdit_Code.Text = "";
                            browse.upperCaseEdit_Keywords.Text = "";
                            // A '*' prefix marks a supplier code. The star is removed, so "*X99"
                            // searches supplier code "X99".
                            browse.upperCaseEdit_SupplierCode.Text = raw.Substring(1);
                        }
                        else if (raw.StartsWith("/"))
                        {
                            browse.upperCaseEdit_Code.Text = "";
                            // A '/' prefix forces a keyword search of a single word, with the
                            // slash removed.
                            browse.upperCaseEdit_Keywords.Text = raw.Substring(1);
                            browse.upperCaseEdit_SupplierCode.Text = "";
                        }
                        else
                        {
                            // Plain single-word text, including one left unresolved by
                            // HandleLeaveWhenTextChanged, is searched as a stock code.
                            browse.upperCaseEdit_Code.Text = raw;
                            browse.upperCaseEdit_Keywords.Text = "";
                        }
                    }

                    // Set any values
                    RefreshTextDetails();
                    // Show form 
                    browse.Show();
                    // Data is loaded after Show, so the grid fills using the search fields set
                    // above.
                    browse.LoadDataSetAndAssignToGrid();

                    // Saved last, so it is set only once the window is shown and loaded.
                    ActiveBrowseForm = browse;
                }
                catch (Exception) { }
            }
            #endregion 
        #endregion
    }
}
