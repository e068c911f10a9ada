// Namespaces of the vendor's libraries that this program's files import but call no type of: each
// holds one empty internal class so that the imports compile.
namespace DevExpress.ExpressApp.Model { internal class NamespaceMarker { } }
namespace DevExpress.Data.Linq.Helpers { internal class NamespaceMarker { } }
namespace DevExpress.Xpo.Helpers { internal class NamespaceMarker { } }
namespace DevExpress.Persistent.Validation { internal class NamespaceMarker { } }
namespace DevExpress.ExpressApp.Win.Templates { internal class NamespaceMarker { } }
namespace DevExpress.Utils { internal class NamespaceMarker { } }
namespace DevExpress.Xpo.DB.Exceptions { internal class NamespaceMarker { } }
namespace DevExpress.Xpo.Metadata.Helpers { internal class NamespaceMarker { } }
namespace DevExpress.Xpo.Exceptions { internal class NamespaceMarker { } }
namespace DevExpress.Xpo.Generators { internal class NamespaceMarker { } }
