/*
 * Builds an Autofac container for one run and resolves the bootstrapper from it. Run registers the
 * application itself, a command-line service over the arguments, a few fixed types and an
 * immediate scheduler. It then registers every IService implementation found in this assembly, and
 * last the added modules. The container is disposed when the bootstrapper's Run returns. Modules
 * must be added before Run, and since they are registered last they can add to or replace the
 * earlier registrations.
 */
#pragma warning disable 1591

#region Using Directives

using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reflection;
using Autofac;
using Autofac.Core;
using JetBrains.Annotations;
using Mars.inPhoto.Core.Cli;
using Mars.inPhoto.Core.CommandLine;
using Mars.inPhoto.Core.Processing;
using Mars.inPhoto.Core.Services;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core
{
    /// <summary>The container of the application: registers its parts and runs the bootstrapper.</summary>
    [PublicAPI]
    public class Application : IApplication
    {
        /// <summary>
        /// Registered in the order of AddModule when Run builds the container; a module added after
        /// that point is not part of that run.
        /// </summary>
        private readonly List<IModule> modules = new List<IModule>();

        public bool IsCli { get; set; }

        public bool AllowUIwithCli { get; set; }

        public void AddModule(IModule module)
        {
            modules.Add(module);
        }

        public void Run<TBootstrapper>(string[] args)
            where TBootstrapper : IBootstrapper
        {
            var builder = new ContainerBuilder();
            // Registered as this existing object, so everything that asks for IApplication sees
            // the same IsCli and AllowUIwithCli values.
            builder.RegisterInstance(this).As<IApplication>();
            builder.RegisterInstance(new CommandLineService<CommandLineParameters>(args)).As<ICommandLineService<CommandLineParameters>>();
            builder.RegisterType<ApplicationInformation>().SingleInstance();
            // Registered only as its own class, with Autofac's default of a new instance for each
            // resolution.
            builder.RegisterType<ConsoleApplication>();
            builder.RegisterType<FileNameProvider>().As<IFileNameProvider>();
            // The CLI does its work on the main thread that calls Run: the actions scheduled run there at once.
            builder.RegisterInstance(ImmediateScheduler.Instance).As<IScheduler>();
            // Registered so that Resolve below can build it and inject its constructor
            // dependencies.
            builder.RegisterType<TBootstrapper>();
            RegisterServices(builder);
            // In Autofac the last registration of a service is its default, so a module registered
            // here can replace, for example, the scheduler or the file name provider.
            modules.ForEach(module => builder.RegisterModule(module));

            // Disposing the container disposes the disposable components it created, so they live
            // only as long as the bootstrapper's Run.
            using (var container = builder.Build())
            {
                container.Resolve<TBootstrapper>().Run();
            }
        }

        /// <summary>Registers each class of this assembly under the IService interfaces it implements, as their ServiceMeta says.</summary>
        private static void RegisterServices(ContainerBuilder builder)
        {
            // Only concrete classes can be built by the container, so interfaces, abstract classes
            // and static classes (abstract in metadata) are skipped.
            foreach (var type in typeof(Application).Assembly.GetTypes().Where(type => type.IsClass && !type.IsAbstract))
            {
                // Keeps only interfaces that derive from IService, not IService itself; a class
                // implementing IFoo, where IFoo : IService, is registered as IFoo only.
                var services = type.GetInterfaces().Where(i => i != typeof(IService) && typeof(IService).IsAssignableFrom(i)).ToArray();
                if (services.Length == 0)
                {
                    continue;
                }

                // Interfaces without ServiceMeta add no flags; a class with several service
                // interfaces takes a flag if any one of them sets it.
                var metas = services.Select(i => i.GetCustomAttribute<ServiceMetaAttribute>()).Where(meta => meta != null).ToArray();
                var registration = builder.RegisterType(type).As(services);
                // One Shared interface is enough: all the class's services share this one
                // registration, so they all get the same single instance.
                if (metas.Any(meta => meta.Shared))
                {
                    registration.SingleInstance();
                }
                if (metas.Any(meta => meta.RegisterSelf))
                {
                    registration.AsSelf();
                }
            }
        }
    }
}
