namespace CalreTo.Shared.Debug;

/// <summary>
/// Protokoll-Helfer für Fehlersuche; wird bisher nur per "using static" eingebunden.
/// </summary>
internal static class Logger
{
}
