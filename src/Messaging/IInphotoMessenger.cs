/*
 * Inter-process messenger. The console bootstrapper uses it to detect another instance, ask
 * whether that instance is the CLI, and send it parameters such as Shutdown.
 */
#pragma warning disable 1591

#region Using Directives

using Mars.Common.Messaging;
using Mars.inPhoto.Core.CommandLine;
using Mars.inPhoto.Core.Services;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Messaging
{
    public interface IInphotoMessenger : IMessageListener, IService
    {
        bool IsSecondaryInstance();
        void SendCommandLine(CommandLineParameters cmdLine);
        bool RequestIsCli();
    }
}
