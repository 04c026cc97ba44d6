#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Veldazo.ClientBusinessDelegate;
using Veldazo.Util;
using Veldazo.ErrorHandling;
using Veldazo.BusinessRules;
using Veldazo.BusinessRules.Caching;

#endregion

namespace Veldazo
{
    public partial class ReceivableEntityGroupSyncForm : BaseForm
    {

        public ReceivableEntityGroupSyncForm()
            : base()
        {
            InitializeComponent();
        }

        // Overridden Methods (2) 

        public override bool HandleAccept()
        {
            try
            {
                // A value of zero or below means nothing is selected. Both lookups start at 0, so
                // the user must pick each one before syncing.
                if(receivableContractGroupLookUp1.IntValue<=0){
                    StatusStripText = "You must select a receivable contract group to synchronize";
                    return false;
                }
                if(entityGroupLookup1.IntValue<=0){
                    StatusStripText = "You must select an entity group to synchronize";
                    return false;
                }

                // So now get the receivable contracts with this receivable contract group,
                // that have an empty entity group or an entity group different from that 
                // selected in the entity group combo.
                // We then update all of the entity groups in the receivable contracts to match
                // that selected in the entity group combo.

                SynchronizeReceivableContractEntityGroups(receivableContractGroupLookUp1.IntValue,entityGroupLookup1.IntValue);
                // False keeps the form open so the progress and rejection list stay visible. Only
                // Finish (ESC) closes it.
                return false;
            }
            catch (Exception theException)
            {
                StatusStripText = theException.Message;
                return false;
            }
        }

        public override bool HandleCancel()
        {
            return true;
        }

        /// <summary>
        /// Runs synchronously on the UI thread, and the service reports progress through the list
        /// box delegate. The returned entities are the ones the service did not update.
        /// </summary>
        private void SynchronizeReceivableContractEntityGroups(int receivableContractGroup, int entityGroup)
        {
            ReceivableService service = ClientApplicationManager.Instance.Factory.GetReceivableService();
            List<AccountDR> rejections = service.SynchronizeContractEntitiesWithEntityGroup(ClientApplicationManager.Instance.UserOid,receivableContractGroup,entityGroup,
                            new ProgressDelegate(this.baseListBox1.DisplayProgressInListBox));

            // If nothing was rejected, only the service's own progress lines are shown.
            if (rejections.Count > 0)
            {
                baseListBox1.DisplayProgressInListBox("");
                // This message gives the reason for every rejection as the maximum receivable
                // contract groups being reached.
                baseListBox1.DisplayProgressInListBox("The following entities could not be updated (maximum receivable contract groups reached)");
                foreach (AccountDR dr in rejections)
                {
                    baseListBox1.DisplayProgressInListBox("Id:" + dr.Oid + " Code:" + dr.Code);
                }
            }
        }

    }

}
