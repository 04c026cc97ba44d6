// Namespaces that the screens' using lines name and that hold nothing the screens reach (a dotted
// name declares its parents too). Veldazo.Service is left out: Service is a class of Veldazo.

namespace Abstractionrealisations { }
namespace DataDefinition.CommercialPortal { }
namespace DataDefinition.Estimating { }
namespace DataDefinition.Management { }
namespace DataDefinition.Receivables { }
namespace DataDefinition.Reports { }
namespace DataDefinition.Staff { }
namespace DataDefinition.Stock { }
namespace DataDefinition.Supplier { }
namespace GardaTra.UserControls { }
namespace GardaTra.Vehicles { }
namespace GenericClient { }
namespace GlobalEnums { }
namespace HelperHG { }
namespace Infrastructure { }
namespace InfrastructureUI { }
namespace Reports { }
namespace Veldazo.BusinessLogic { }
namespace Veldazo.BusinessObject { }
namespace Veldazo.BusinessRules.Caching { }
namespace Veldazo.ClientBusinessDelegate { }
namespace Veldazo.ClientDataDefinition { }
namespace Veldazo.ClientServices { }
namespace Veldazo.Commands { }
namespace Veldazo.Common { }
namespace Veldazo.Communication.Direct { }
namespace Veldazo.Communication.Interface { }
namespace Veldazo.Config { }
namespace Veldazo.Core { }
namespace Veldazo.Data { }
namespace Veldazo.DataAccess { }
namespace Veldazo.DataDefinition { }
namespace Veldazo.Domain { }
namespace Veldazo.ErrorHandling { }
namespace Veldazo.ExportImport { }
namespace Veldazo.GenericInterface { }
namespace Veldazo.HumanResource.Payroll.Calculation { }
namespace Veldazo.HumanResource.Payroll.Utilities { }
namespace Veldazo.LLC.Common.VeldazoV7DataDefinition { }
namespace Veldazo.Portal { }
namespace Veldazo.Proxy { }
namespace Veldazo.Report.Common { }
namespace Veldazo.Reports { }
namespace Veldazo.RequestHandling.ReportRequest { }
namespace Veldazo.ResponseHandling.ReportResponse { }
namespace Veldazo.SearchBuilder { }
namespace Veldazo.Shared { }
namespace Veldazo.SystemCode { }
namespace Veldazo.UserReports { }
namespace Veldazo.Util { }
namespace Veldazo.VeldazoV7DataDefinition { }
namespace VeldazoClientServices.Common { }
namespace VeldazoCustomControls { }
namespace VeldazoV7.DataDefinition { }
namespace VeldazoV7Communication { }
namespace VeldazoV7DataDefinition.Common { }
namespace VeldazoV7DataDefinition.Portfolio { }
namespace VeldazoV7DataDefinition.Security { }
namespace VeldazoV7Reports { }
namespace VeldazoV7Services { }
namespace Velreren.Common.Data { }
namespace WindowsUIUtility { }

namespace VeldazoClient
{
	/// <summary>
	/// The client's application manager as CompanyLookUp names it.
	/// </summary>
	public class ClientApplicationManager : Veldazo.ClientApplicationManager
	{
	}
}
