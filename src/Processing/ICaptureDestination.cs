/*
 * Target for finished captures. The file, clipboard and TWAIN destinations implement Receive.
 */
#region Using Directives

using Mars.inPhoto.Core.Services;

#endregion Using Directives

namespace Mars.inPhoto.Core.Processing
{
    [ServiceMeta(RegisterSelf = true)]
    public interface ICaptureDestination : IService
    {
        void Receive(ProcessorContext context);
    }
}
