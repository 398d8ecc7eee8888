// Registers the stand-in of the camera, FileCamera, as the ICamera of the application.
#pragma warning disable 1591

#region Using Directives

using Autofac;
using Mars.inPhoto.Core;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Devices
{
    public class FileCameraModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<FileCamera>().As<ICamera>();
        }
    }
}
