// STAND-IN for System.Speech.Recognition (part of the .NET Framework speech assembly, which Mono lacks).
// The project only names this namespace in a using directive; no recognition type is called.
namespace System.Speech.Recognition
{
    /// <summary>Placeholder so that "using System.Speech.Recognition;" compiles.</summary>
    public static class RecognitionNotAvailable { }
}
