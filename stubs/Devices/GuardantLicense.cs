// Stand-in for the Guardant licence dongle, a device that is not here. It always refuses: no key, setting or date makes it grant.
#pragma warning disable 1591

#region Using Directives

using Mars.inPhoto.Core.Protection;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Devices
{
    public class GuardantLicense : IGuardantLicense
    {
        public bool GetLicense(byte ProgId)
        {
            return false;
        }
    }
}
