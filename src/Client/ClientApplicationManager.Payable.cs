using System.Collections.Generic;

namespace Veldazo
{
	public partial class ClientApplicationManager
	{
		/// <summary>
		/// The payables settings row, read afresh from the database.
		/// </summary>
		public PayableManagerDR PayableManagerDR
		{
			get { return this.Factory.GetPayableService().GetPayableManagerDR(); }
		}

		/// <summary>
		/// Whether the user holds at least one of the roles; when not, the message names them.
		/// </summary>
		public bool DoesUserContainSecurityRole(List<int> securityRoles, out string message)
		{
			message = "";
			List<string> descriptions = new List<string>();
			foreach (int securityRole in securityRoles)
			{
				if (this.DoesUserContainSecurityRole(securityRole))
				{
					return true;
				}
				descriptions.Add(this.GetSecurityRoleDescription(securityRole));
			}
			message = "You hold none of the security roles " + string.Join(", ", descriptions.ToArray()) + " that this needs";
			return false;
		}
	}
}
