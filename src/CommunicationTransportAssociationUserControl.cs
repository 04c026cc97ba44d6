/*
 * Lists the physical, phone and email contact points linked to the entity, person, staff member or
 * account currently set, and passes a chosen one to a caller-supplied callback. Each Set method
 * stores an OID. Only when that OID changes does checkAndUpdate rebuild a SQL query, run it
 * through the common service, fill in the transport method columns and bind the result to the
 * grid. A double click builds the address for the row's transport method and invokes the callback
 * registered through SetAddTransportDetails.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    public partial class CommunicationTransportAssociationUserControl : UserControl
    {
        public delegate void AddTransportDetails(enumCommunicationTransportMethod transportMethod, String transportAddress );
        /// <summary>
        /// Null until SetAddTransportDetails is called; while it is null, double clicks do nothing.
        /// </summary>
        public AddTransportDetails _callBack;


        /// <summary>
        /// Zero means this filter is not set. The four OIDs combine, so rows matching any non-zero
        /// one are shown.
        /// </summary>
        int currentEntityOid;
        int currentPersonOid;
        int currentStaffOid;
        int currentAccountOid;

        public CommunicationTransportAssociationUserControl()
        {
            InitializeComponent();
            dataGridViewBase1.SetDefaultsForADataGridView();
        }

        public void SetAddTransportDetails(AddTransportDetails callBack)
        {
            _callBack = callBack;
        }

        public void SetEntity(int entityOid)
        {
            // Repeating the current value skips the query. Passing 0 drops this filter, and the
            // grid is cleared once all four are 0.
            if (entityOid != currentEntityOid)
            {
                currentEntityOid = entityOid;
                checkAndUpdate();
            }
        }

        public void SetPerson(int personOid)
        {
            if (personOid != currentPersonOid)
            {
                currentPersonOid = personOid;
                checkAndUpdate();
            }
        }

        public void SetStaff(int staffOid)
        {
            if (staffOid != currentStaffOid)
            {
                currentStaffOid = staffOid;
                checkAndUpdate();
            }
        }

        public void SetAccount(int accountOid)
        {
            if (accountOid != currentAccountOid)
            {
                currentAccountOid = accountOid;
                checkAndUpdate();
            }
        }

        void checkAndUpdate()
        {
            if (currentEntityOid == 0 &&
                currentPersonOid == 0 &&
                currentStaffOid == 0 &&
                currentAccountOid == 0)
            {
                dataGridViewBase1.DataSource = null;
                return;
            }

            
            
            //Get the contact details related directly to this person/entity/staff
           String sql = @"
SELECT
	ContactPoint.OID,
	Coalesce(Entity.Description, Staff.description, isNull(Person.GivenName,'')+' '+isNull(Person.MiddleNames,'')+ ' '+ isnull(Person.FamilyName,''))+ ' ' + ContactPoint.Description as Description,
	ContactPoint.Type,
	'' as TransportMethodString,
	0 as TransportMethod,
	LTRIM(isnull(DeliveryAddress,'')+ ' '+ isNull(Street,'')+' '+ isnUll(Suburb,'') +' '+ isNull(City,'') +' '+ isNull(PostCode,'')) as Address,
	DeliveryAddress,
	Street,
	Suburb,
	City,
	PostCode
FROM ContactPoint 
Left join Entity on Entity.Oid = ContactPoint.Entity
LEFT join Person on Person.Oid = ContactPoint.Person
LEFT join Staff on Staff.Oid = ContactPoint.Staff
WHERE ( ContactPoint.oid = 0
";

            // The WHERE clause opens with a ContactPoint.oid = 0 term so that each filter below
            // can be appended as another OR term. For example, entity 12 and person 7 give ( oid =
            // 0 OR Entity = 12 OR Oid in (...) OR Person = 7 ).
            if (currentEntityOid != 0)
            {
                //If we have an entity oid, need to include the contact points directly on that entity
                //as well as the contact points of the persons linked to that entity
                sql += @"
 OR  ContactPoint.Entity = " + currentEntityOid;
                sql += @" OR ContactPoint.Oid in (
select ContactPoint.Oid from ContactPoint
inner join Person on person.oid = ContactPoint.Person
inner join EntityXPerson on EntityXPerson.Person = Person.OID
where EntityXPerson.Entity = "+currentEntityOid+" ) ";
                
            }
            
            if (currentPersonOid != 0)
            {
                //If we have an person oid, need to include the contact points where
                //that person is linked to a contact point
                sql += @"
 OR ContactPoint.Person = " + currentPersonOid;
            }

            if (currentStaffOid != 0)
            {
                sql += @"
 OR ContactPoint.Staff = " + currentStaffOid;
            }

            // Account contact points are those of the entity recorded as the account's MainEntity.
            if (currentAccountOid != 0)
            {
                //Add any contact points for the account
                sql += @" OR ContactPoint.OID in (
select ContactPoint.Oid from ContactPoint
inner join Entity on entity.oid = ContactPoint.Entity
inner join Account on Account.MainEntity = entity.OID
where account.OID = "+currentAccountOid+" ) ";
            }

            // The closing parenthesis groups all the owner terms, so the type filter after the AND
            // applies to every one of them.
            sql += ") AND ";

            // Description puts the owner's name before the contact point's description: the entity
            // description, else the staff description, else the person's given, middle and family
            // names with nulls treated as empty.
            sql += @" ( ContactPoint.Type = " + (int)enumContactPointType.Physical;
            sql += @" OR  ContactPoint.Type = " + (int)enumContactPointType.Phone;
            sql += @" OR  ContactPoint.Type = " + (int)enumContactPointType.Email;

            sql += @" ) ";


            CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            // TransportMethodString and TransportMethod come back as the placeholders '' and 0,
            // and the loop below fills them from each row's Type.
            DataTable dt = cService.GetDataTableFromSql(sql);

            foreach (DataRow row in dt.Rows)
            {
                enumContactPointType contactPointType = (enumContactPointType)HelperObject.ObjectToInt(row["Type"]);

                //Setting transport methods
                enumCommunicationTransportMethod method = 0;

                // Physical maps to Mail, Phone to Phone and Email to Email. The query's type
                // filter admits only these three types.
                if (contactPointType == enumContactPointType.Physical) method = enumCommunicationTransportMethod.Mail;
                if ( contactPointType == enumContactPointType.Phone ) method = enumCommunicationTransportMethod.Phone;
                if (contactPointType == enumContactPointType.Email) method = enumCommunicationTransportMethod.Email;

                row["TransportMethod"] = method;
                row["TransportMethodString"] = method.ToString();
            }

            dataGridViewBase1.DataSource = dt;

        }

        private void dataGridViewBase1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Any exception in this handler, including one thrown by the callback, is caught
                // and ignored.
                DataRow dr = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();

                if (_callBack != null)
                {
                    enumCommunicationTransportMethod transportMethod = (enumCommunicationTransportMethod)dr["TransportMethod"];
                    // For phone and email, the DeliveryAddress value is passed unchanged.
                    string address = HelperObject.ObjectToString(dr["DeliveryAddress"]);
                    if (transportMethod == enumCommunicationTransportMethod.Mail)
                    {
                        // For mail, the address is rebuilt from its parts through
                        // HelperString.AddLine, with city and postcode joined by a space in the
                        // last call.
                        address = "";
                        address = HelperString.AddLine(address, dr["DeliveryAddress"]);
                        address = HelperString.AddLine(address, dr["Street"]);
                        address = HelperString.AddLine(address, dr["Suburb"]);
                        address = HelperString.AddLine(address, dr["City"] + " " + dr["PostCode"]);

                    }
                    _callBack(transportMethod, address);
                }
            }
            catch
            {
 
            }
        }








    }





}
