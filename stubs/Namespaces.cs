// Stand-in for the phone's namespaces that the app's files name only in using directives and take
// nothing from; each holds one empty marker so that the directive compiles.
namespace System.Windows.Controls.Primitives { internal static class NamespaceMarker { } }
namespace System.Windows.Documents { internal static class NamespaceMarker { } }
namespace System.Windows.Ink { internal static class NamespaceMarker { } }
namespace System.Windows.Media.Animation { internal static class NamespaceMarker { } }
namespace System.Windows.Resources { internal static class NamespaceMarker { } }
namespace System.Windows.Threading { internal static class NamespaceMarker { } }
namespace Microsoft.Phone.Tasks { internal static class NamespaceMarker { } }
namespace Microsoft.Phone.Data.Linq.Mapping { internal static class NamespaceMarker { } }
