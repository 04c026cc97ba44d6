/*
 * Merges one entity into another and carries its entity-group memberships across. HandleAccept
 * remembers the group links of the entity to delete, deletes and saves them, then asks
 * CommonService to consolidate the entity row. If that call fails, a copy taken before the deletes
 * is saved back. On success it reloads the target's links and adds any group the target lacks.
 * Opening the form requires the database maintenance security role.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System;
using System.Drawing;
using System.Data;
using System.Data.SqlTypes;

namespace Veldazo
{
	public class EntityConsolidateForm	: BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
        public EntityLookup entityLookup_Delete;
        public EntityLookup entityLookup_Consolidate;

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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.entityLookup_Delete = new Veldazo.EntityLookup();
            this.entityLookup_Consolidate = new Veldazo.EntityLookup();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(468, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Consolidate any linked details to Entity";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(468, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Entity to Delete from the system";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // entityLookup_Delete
            // 
            this.entityLookup_Delete.IntValue = 0;
            this.entityLookup_Delete.Location = new System.Drawing.Point(12, 41);
            this.entityLookup_Delete.Name = "entityLookup_Delete";
            this.entityLookup_Delete.ReadOnly = false;
            this.entityLookup_Delete.Size = new System.Drawing.Size(468, 20);
            this.entityLookup_Delete.TabIndex = 1;
            this.entityLookup_Delete.Value = 0;
            // 
            // entityLookup_Consolidate
            // 
            this.entityLookup_Consolidate.IntValue = 0;
            this.entityLookup_Consolidate.Location = new System.Drawing.Point(12, 81);
            this.entityLookup_Consolidate.Name = "entityLookup_Consolidate";
            this.entityLookup_Consolidate.ReadOnly = false;
            this.entityLookup_Consolidate.Size = new System.Drawing.Size(468, 20);
            this.entityLookup_Consolidate.TabIndex = 3;
            this.entityLookup_Consolidate.Value = 0;
            // 
            // EntityConsolidateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 173);
            this.Controls.Add(this.entityLookup_Consolidate);
            this.Controls.Add(this.entityLookup_Delete);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "EntityConsolidateForm";
            this.Text = "Consolidate Entity";
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.entityLookup_Delete, 0);
            this.Controls.SetChildIndex(this.entityLookup_Consolidate, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        public EntityConsolidateForm()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			if(!DesignMode)
			{
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DatabaseManagerDR databaseManagerDR = commonService.GetDatabaseManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(databaseManagerDR.DatabaseMaintenanceSecurityRole);

			}

		}


        public override bool HandleAccept()
        {
            try
            {
                int deletedEntity = entityLookup_Delete.IntValue;
                int consolidatedEntity = entityLookup_Consolidate.IntValue;
                
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                
                // Work out which group to assign it to later on
                DataSet dataSet = commonService.GetEntityDataSet(false, deletedEntity
                    , false, false, false, true, false, false, false, false);
                DataTable dataTable = dataSet.Tables["EntityGroupEntityGroups_EntityEntities"];

                // Copied before any row is deleted, so the copy still holds the original links,
                // all in their unchanged state, for the restore below.
                DataSet originalDataSet = dataSet.Copy();
                List<int> entityGroups = new List<int>();
                // Walks from the last row to the first, so the index stays valid even if Delete
                // removes a row from the collection instead of only marking it.
                int i = dataTable.Rows.Count;
                while (i > 0)
                {
                    i--;
                    DataRow deletedRow = dataTable.Rows[i];
                    var dr = new EntityGroupEntityGroups_EntityEntitiesDR(deletedRow);
                    entityGroups.Add(dr.EntityGroups);
                    deletedRow.Delete();
                }
                commonService.SetEntityDataSet(dataSet);

                // The merge is called only after the old links are gone. If this throws, those
                // links are saved back onto the deleted entity.
                try
                {
                    commonService.ConsolidateDataTableRow("Entity", deletedEntity, consolidatedEntity, new ProgressDelegate(this.DisplayProgress));
                }
                catch
                {
                    foreach (DataRow originalRow in originalDataSet.Tables["EntityGroupEntityGroups_EntityEntities"].Rows)
                    {
                        // SetAdded marks each copied row as new so the save inserts it again;
                        // SetAdded accepts only rows in the Unchanged state, which the untouched
                        // copy provides.
                        originalRow.SetAdded();
                    }
                    commonService.SetEntityDataSet(originalDataSet);
                    throw;
                }
                
                dataSet = commonService.GetEntityDataSet(false, consolidatedEntity
                    , false, false, false, true, false, false, false, false);
                dataTable = dataSet.Tables["EntityGroupEntityGroups_EntityEntities"];

                // Each remembered group is added to the target only if the target lacks it; rows
                // added in this loop are in the table too, so a group listed twice gives one link.
                // Example: old groups 3 and 7 with the target already in 7 gives one new row, for
                // group 3.
                foreach (int entityGroup in entityGroups)
                {
                    bool blnFound = false;
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        var dr2 = new EntityGroupEntityGroups_EntityEntitiesDR(dr);
                        if (entityGroup == dr2.EntityGroups)
                        {
                            blnFound = true;
                            break;
                        }
                    }

                    if(!blnFound)
                    {
                        var newRow = dataTable.NewRow();
                        // The row is added before its group and entity are set, so it is the wrapper
                        // that writes the fields into a row already attached to the table.
                        dataTable.Rows.Add(newRow);
                        var entityGroup2 = new EntityGroupEntityGroups_EntityEntitiesDR(newRow);
                        entityGroup2.EntityGroups = entityGroup;
                        entityGroup2.Entities = consolidatedEntity;
                    }
                }

                commonService.SetEntityDataSet(dataSet);

                // The delete lookup is cleared and focused, and false is returned below, so the
                // form stays open for the next merge.
                entityLookup_Delete.IntValue = 0;
                entityLookup_Delete.Focus();
            }
            catch (System.Exception error)
            {
                DisplayException(error);
            }

            return false;
        }


        public override bool HandleCancel()
		{
			return true;
		}
	}
}
