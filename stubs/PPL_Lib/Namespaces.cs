// Stand-in for the host library's namespaces that report code imports (PPL_Lib.Utilities,
// .DatabaseManagers, .EventManagers, .PPLFramework) but takes no member from here: each holds only a
// marker so the namespace exists.
namespace PPL_Lib.Utilities { public static class NamespaceMarker { } }
namespace PPL_Lib.DatabaseManagers { public static class NamespaceMarker { } }
namespace PPL_Lib.EventManagers { public static class NamespaceMarker { } }
namespace PPL_Lib.PPLFramework { public static class NamespaceMarker { } }
