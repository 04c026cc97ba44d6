/*
 * Runs duplicate-finding queries over people and lets the user open, edit or merge the matches.
 * Both view buttons build a SQL string, add one LIKE filter per keyword, run it through the common
 * service and bind the first result table to the grid. The grid's context menu opens entity or
 * person editors for the highlighted row. Consolidation reads the two selected rows, so the view
 * buttons must fill the grid before it can be used.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	public partial class PeopleMatchingForm : BaseEditForm 
	{
        /// <summary>
        /// Public data set field; nothing in this form reads or writes it.
        /// </summary>
        public DataSet DataSet;

		#region Constructor
        
        /// <summary>
        /// Calls InitializeComponent first, then checks the current user against the
        /// database-maintenance role from the database manager record. The check is skipped in the
        /// designer, where the service factory is not available.
        /// </summary>
        public PeopleMatchingForm()
		{
			InitializeComponent();
			if (!DesignMode)
			{
				DatabaseManagerDR databaseManagerDR = ClientApplicationManager.Instance.Factory.GetCommonService().GetDatabaseManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(databaseManagerDR.DatabaseMaintenanceSecurityRole);
			}
		}
		#endregion

		#region Form Events

        /// <summary>
        /// Replaces any existing context-menu items on the grid with two edit commands, bound to
        /// Alt+E and Alt+P. It enables multi-select because consolidation needs exactly two
        /// selected rows.
        /// </summary>
        private void PeopleMatchingForm_Load(object sender, EventArgs e)
		{
                SetDefaultsForADataGridView(dataGridViewBase1);

                ContextMenuStrip contextMenuStrip = DataGridViewBase.GetContextMenuStripForADataGridView(dataGridViewBase1);
                contextMenuStrip.Items.Clear();
                contextMenuStrip.Items.Add(new ToolStripMenuItem("Edit Entity", Veldazo.Image.Edit, new EventHandler(HandleEditEntityEvent), (Keys.E | Keys.Alt)));
                contextMenuStrip.Items.Add(new ToolStripMenuItem("Edit Person", Veldazo.Image.Edit, new EventHandler(HandleEditPersonEvent), (Keys.P | Keys.Alt)));

            button_Cancel.Text = "Close  (Esc)";

            dataGridViewBase1.MultiSelect = true;
 
        }

        /// <summary>
        /// Opens the entity editor for the highlighted row, as a sibling MDI child. Rows from the
        /// similar-people query can carry a null EntityOid, because that query left-joins Entity.
        /// The cast then throws, and the message goes to the status strip, like a missing selection
        /// does.
        /// </summary>
        private void HandleEditEntityEvent(object sender, EventArgs e)
        {
            try
            {
                System.Data.DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
                if (dataRow == null)
                {
                    throw new System.Exception("A record must be selected");
                }

                int aEntityOid = (int)dataRow["EntityOid"];

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet aEntityDataSet = commonService.GetEntityDataSet
                    (true, aEntityOid, true, true, true, true, true, true, true, true);

                EntityEdit entityEdit = new EntityEdit();
                entityEdit.MdiParent = this.MdiParent;
                entityEdit.DataSet = aEntityDataSet;
                entityEdit.MaximiseHeight = true;
                entityEdit.Show();

            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Works like HandleEditEntityEvent, but loads the row's PersonOid into a person editor. A
        /// null key or a missing selection is reported on the status strip.
        /// </summary>
        private void HandleEditPersonEvent(object sender, EventArgs e)
        {
            try
            {
                System.Data.DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
                if (dataRow == null)
                {
                    throw new System.Exception("A record must be selected");
                }

                int aPersonOid = (int)dataRow["PersonOid"];

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet aPersonDataSet = commonService.GetPersonDataSet(aPersonOid, true);

                PersonEdit personEdit = new PersonEdit();
                personEdit.MdiParent = this.MdiParent;
                personEdit.DataSet = aPersonDataSet;
                personEdit.Show();

            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

		#endregion

		#region Environment

        /// <summary>
        /// Both overrides only return true. The accept button is hidden in the designer, and the
        /// cancel button acts as Close.
        /// </summary>
        public override bool HandleCancel()
        {
            return true;
        }

        public override bool HandleAccept()
        {
            return true;
        }

		#endregion

		#region Events

        private void button_ViewPossibleDuplicates_Click(object sender, EventArgs e)
        {
            try
            {
                ViewPossibleDuplicates();
            }
            catch (Exception ex)
            {
                BaseForm.DisplayException(ex);
            }
        }

        /// <summary>
        /// Lists people whose family name joined with their given name occurs more than once in
        /// Person. The inner join keeps only people who are the primary contact of an entity.
        /// </summary>
        private void ViewPossibleDuplicates()
        {
            // The address is the actual address, or the postal one when that is missing. A null
            // part makes the whole join null. Empty parts leave only spaces, which equal ' '
            // because trailing spaces are ignored, so NULLIF falls back too. Each phone gets a
            // suffix, for example X gives "X(W) ", and empty or null phones add nothing.
            string sql = @"SELECT
				e.Oid as EntityOid,
				p.oid as PersonOid,
				e.Code as Code,
				p.GivenName as Givenname,
				p.MiddleNames as Middlename,
				p.FamilyName as Familyname,
				p.Birthdate,
				p.DeceasedDate,
				p.DriversLicenseNo,
				e.Code as Code,
				e.EnteredDateTime,
				COALESCE( 
						NULLIF(PCPAA.DeliveryAddress+ ' '+PCPAA.Street+' '+PCPAA.Suburb+' '+PCPAA.City+' '+PCPAA.PostCode, ' ')
						,NULLIF(PCPPA.DeliveryAddress+ ' '+PCPPA.Street+' '+PCPPA.Suburb+' '+PCPPA.City+' '+PCPPA.PostCode, ' ')
						) as Address,
						
				coalesce(NULLIF(PCPWH.DeliveryAddress+'(W) ', '(W) '),'')
				+coalesce(NULLIF(PCPHP.DeliveryAddress+'(H) ', '(H) '),'')
				+coalesce(NULLIF(PCPM.DeliveryAddress+'(M) ', '(M) '),'') as Phone
				FROM Person P INNER JOIN Entity e ON P.Oid = e.PrimaryContact
				Left Outer Join Contactpoint PCPPA	on P.PostalAddressContactPoint = PCPPA.Oid
				Left Outer join Contactpoint PCPAA	on P.ActualAddressContactPoint = PCPAA.Oid
				Left Outer Join Contactpoint PCPWH	on P.WorkPhoneContactPoint = PCPWH.Oid
				Left Outer join Contactpoint PCPHP	on P.HomePhoneContactPoint = PCPHP.Oid
				Left Outer Join Contactpoint PCPM	on P.MobilePhoneContactPoint = PCPM.Oid
				WHERE P.Familyname+P.Givenname  IN
				(
					SELECT familyname+Givenname FROM person
					WHERE OID is not null
				GROUP BY familyname+givenname
				HAVING COUNT(familyname+givenname) > 1
				) AND p.OID is not null "
            ;

            // Keywords are split on spaces, and every one must occur somewhere in family name plus
            // given name. For example, "smith jo" adds two ANDed LIKE clauses, and "SmithJohn"
            // matches both.
            string aKeywords = HelperString.SqlSafe(nameEdit_Keywords.Text);
            int numberKeywords = HelperString.FieldCount(aKeywords, ' ');
            if (numberKeywords > 0)
            {
                string where = "";
                for (int i = 0; i < numberKeywords; i++)
                {
                    where = HelperString.AddWithAnd(where,
                        " ( p.familyname+p.givenname  LIKE '%" + HelperString.Field(aKeywords, i, ' ') + "%' ) ");
                }
                // The keyword group is appended after the fixed WHERE, before ORDER BY, so the
                // extra clause narrows the duplicate set and does not widen it.
                sql = sql + " AND ( " + where + " )";
            }

            sql = sql + " ORDER BY p.familyname, p.givenname";

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet dataSet = commonService.GetDataSetFromSql(sql);

            // Only the first table is bound. The row count, formatted with group separators (1234
            // shows as "1,234"), is passed to DisplayProgress.
            dataGridViewBase1.DataSource = dataSet.Tables[0];
            this.DisplayProgress(dataSet.Tables[0].Rows.Count.ToString("N0"));
        }

        private void button_ViewSimilarPeople_Click(object sender, EventArgs e)
        {
            try
            {

                // Matches on the SOUNDEX codes of family, middle and given names joined together,
                // so names that sound alike are grouped. The left join keeps people who have no
                // entity, with a null EntityOid.
                string sql =
                @"
SELECT
				e.Oid As EntityOid,
				p.Oid as PersonOid,
				p.Givenname,
				p.Middlenames as Middlename,
				p.Familyname,
				p.Birthdate,
				p.DeceasedDate,
				p.DriversLicenseNo,
				e.Code as Code,
				e.EnteredDateTime,
				COALESCE( 
						NULLIF(PCPAA.DeliveryAddress+ ' '+PCPAA.Street+' '+PCPAA.Suburb+' '+PCPAA.City+' '+PCPAA.PostCode, ' ')
						,NULLIF(PCPPA.DeliveryAddress+ ' '+PCPPA.Street+' '+PCPPA.Suburb+' '+PCPPA.City+' '+PCPPA.PostCode, ' ')
						) as Address,
						
				COALESCE(NULLIF(PCPWH.DeliveryAddress+'(W) ', '(W) '), '')
				+COALESCE(NULLIF(PCPHP.DeliveryAddress+'(H) ', '(H) '),'')
				+COALESCE(NULLIF(PCPM.DeliveryAddress+'(M) ', '(M) '),'') as Phone
			FROM Person p LEFT JOIN Entity e on e.Primarycontact = p.oid
			Left Outer Join Contactpoint PCPPA	on P.PostalAddressContactPoint = PCPPA.Oid
			Left Outer join Contactpoint PCPAA	on P.ActualAddressContactPoint = PCPAA.Oid
			Left Outer Join Contactpoint PCPWH	on P.WorkPhoneContactPoint = PCPWH.Oid
			Left Outer join Contactpoint PCPHP	on P.HomePhoneContactPoint = PCPHP.Oid
			Left Outer Join Contactpoint PCPM	on P.MobilePhoneContactPoint = PCPM.Oid
			WHERE soundex(p.familyname)+soundex(p.Middlenames)+soundex(p.givenname) IN
				(
					SELECT soundex(familyname)+soundex(middlenames)+ soundex(givenname) FROM Person
					WHERE OID is not null
				GROUP BY soundex(familyname)+soundex(middlenames)+soundex(givenname)
				HAVING count(soundex(familyname)+soundex(middlenames)+soundex(givenname)) > 1
				) AND p.OID is not null "
                ;

                // Keyword filtering is the same as in ViewPossibleDuplicates, so a keyword still
                // has to match the stored spelling and not the sound.
                string aKeywords = HelperString.SqlSafe(nameEdit_Keywords.Text);
                int numberKeywords = HelperString.FieldCount(aKeywords, ' ');
                if (numberKeywords > 0)
                {
                    string where = "";
                    for (int i = 0; i < numberKeywords; i++)
                    {
                        where = HelperString.AddWithAnd(where,
                            " ( p.familyname+p.givenname  LIKE '%" + HelperString.Field(aKeywords, i, ' ') + "%' ) ");
                    }
                    sql = sql + " AND ( " + where + " )";
                }

                sql = sql + " ORDER BY p.familyname, p.givenname";

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet dataSet = commonService.GetDataSetFromSql(sql);

                dataGridViewBase1.DataSource = dataSet.Tables[0];
                this.DisplayProgress(dataSet.Tables[0].Rows.Count.ToString("N0"));
            }
            catch (Exception ex)
            {
                BaseForm.DisplayException(ex);
            }

        }

		/// <summary>
		/// Needs exactly two selected rows. The last one in SelectedRows is the entity to keep, and
		/// the one before it is the entity to delete. The editor form is never shown: HandleAccept
		/// is called straight after its lookups are set.
		/// </summary>
		private void button_ConsolidatePeople_Click(object sender, EventArgs e)
		{
            try
            {

                DataGridViewSelectedRowCollection dataGridViewSelectedRowCollection = this.dataGridViewBase1.SelectedRows;
                if (dataGridViewSelectedRowCollection.Count != 2)
                {
                    throw new System.Exception("Two entity records must be selected");
                }
                DataRow dataRowConsolidate = ((System.Data.DataRowView)dataGridViewSelectedRowCollection[dataGridViewSelectedRowCollection.Count - 1].DataBoundItem).Row;
                DataRow dataRowDelete = ((System.Data.DataRowView)dataGridViewSelectedRowCollection[dataGridViewSelectedRowCollection.Count - 2].DataBoundItem).Row;

                EntityConsolidateForm entityConsolidateForm = new EntityConsolidateForm();
                entityConsolidateForm.entityLookup_Consolidate.IntValue = HelperObject.ObjectToInt(dataRowConsolidate["EntityOid"]);
                entityConsolidateForm.entityLookup_Delete.IntValue = HelperObject.ObjectToInt(dataRowDelete["EntityOid"]);
                entityConsolidateForm.HandleAccept();

                // Clears the grid so rows read before the merge are not reused. A view button must
                // be pressed again to refill it.
                this.dataGridViewBase1.DataSource = null;
            }
            catch (System.Exception exception)
            {
                this.StatusStripText = exception.Message;
            }
        }

        /// <summary>
        /// When more than two rows are selected, this clears every row except the one at index 0 of
        /// SelectedRows. That leaves a single row, and a second row must then be added for
        /// consolidation.
        /// </summary>
        private void dataGridViewBase1_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection dataGridViewSelectedRowCollection = this.dataGridViewBase1.SelectedRows;
            if (dataGridViewSelectedRowCollection.Count > 2)
            {
                for (int i = 1; i < dataGridViewSelectedRowCollection.Count; i++)
                {
                    DataGridViewRow selectedRow = dataGridViewSelectedRowCollection[i];
                    selectedRow.Selected = false;
                }
            }

        }
		#endregion
    }
}
