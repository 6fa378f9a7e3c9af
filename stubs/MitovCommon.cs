// STAND-IN (placeholder) for the remaining Mitov namespaces (Mitov, Mitov.BasicLab, Mitov.Threading, Mitov.AudioLabEssential,
// Mitov.AudioLabBasic, Mitov.Data, Mitov.PlatformWindows, Mitov.InstrumentLabDigital, Mitov.BasicLab.TCPIP) of
// Mitov Software's libraries. The project names these namespaces in using directives and calls none of their
// types, so each holds only a placeholder that lets the directive compile.
namespace Mitov { public static class NamespacePlaceholder { } }
namespace Mitov.BasicLab { public static class NamespacePlaceholder { } }
namespace Mitov.BasicLab.TCPIP { public static class NamespacePlaceholder { } }
namespace Mitov.Threading { public static class NamespacePlaceholder { } }
namespace Mitov.AudioLabEssential { public static class NamespacePlaceholder { } }
namespace Mitov.AudioLabBasic { public static class NamespacePlaceholder { } }
namespace Mitov.Data { public static class NamespacePlaceholder { } }
namespace Mitov.PlatformWindows { public static class NamespacePlaceholder { } }
namespace Mitov.InstrumentLabDigital { public static class NamespacePlaceholder { } }
namespace Mitov.BasicLab.SerialPort { public static class NamespacePlaceholder { } }
namespace Mitov.InstrumentLab.Ftdi { public static class NamespacePlaceholder { } }
namespace Mitov.InstrumentLabDigital.Ftdi { public static class NamespacePlaceholder { } }
