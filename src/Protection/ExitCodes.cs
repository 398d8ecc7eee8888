/*
 * Process exit codes: zero for none and a negative value for each failure kind.
 */
#pragma warning disable 1591

#region Using Directives

using JetBrains.Annotations;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Protection
{
    [PublicAPI]
    public enum ExitCode
    {
        None = 0,
        UnknownError = -1,
        CouldNotStartService = -2,
        TimeoutStartingService = -3,
    }
}
