// Stand-in for DevExpress: the namespaces the program's using lines name, holding only the members the program calls (none, apart from XtraReport).
// A namespace reaches a referencing assembly only through a type declared in it, so each empty one holds an internal marker class.
namespace DevExpress.Utils { internal static class NamespaceMarker { } }
namespace DevExpress.XtraEditors { internal static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.Controls { internal static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.Repository { internal static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.DXErrorProvider { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Columns { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Grid { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Layout { internal static class NamespaceMarker { } }
namespace DevExpress.XtraPrinting { internal static class NamespaceMarker { } }
namespace DevExpress.XtraPrinting.Preview { internal static class NamespaceMarker { } }
namespace DevExpress.XtraReports { internal static class NamespaceMarker { } }
namespace DevExpress.XtraReports.Parameters { internal static class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Layout { internal static class NamespaceMarker { } }
