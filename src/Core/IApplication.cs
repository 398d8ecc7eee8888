/*
 * Host contract. Run starts the given bootstrapper type with the process arguments, AddModule adds
 * an Autofac module, and two flags hold the CLI settings.
 */
#pragma warning disable 1591

#region Using Directives

using Autofac.Core;
using JetBrains.Annotations;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core
{
    [PublicAPI]
    public interface IApplication
    {
        void Run<TBootstrapper>(string[] args)
            where TBootstrapper : IBootstrapper;

        void AddModule(IModule module);
        bool IsCli { get; set; }
        bool AllowUIwithCli { get; set; }
    }
}
