/*
 * Shared timer with a start call, an enabled flag and a seconds value.
 */
#pragma warning disable 1591

#region Using Directives

using JetBrains.Annotations;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Services
{
    [PublicAPI]
    [ServiceMeta(Shared = true)]
    public interface ITimerService : IService
    {
        void Start();
        bool Enabled { get; set; }
        int Seconds { get; set; }
    }
}
