/*
 * Help contract: show help content, and create or send an error report.
 */
#pragma warning disable 1591

#region Using Directives

using Mars.Common.Exceptions;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Services
{
    public interface IHelpService : IService
    {
        void ShowHelpContent();
        void SendErrorReport();
        ErrorReport CreateErrorReport();
    }
}
