namespace CalreTo.Shared.Debug;

/// <summary>
/// Logging helper for debugging; so far only pulled in via "using static".
/// </summary>
internal static class Logger
{
}
