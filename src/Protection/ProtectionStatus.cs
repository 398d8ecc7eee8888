/*
 * Shared static state, zero and false until something sets it: an application code and a demo
 * flag.
 */
namespace Mars.inPhoto.Core.Protection
{
    public static class ProtectionStatus
    {
        /// <summary>The code of this application on the licence dongle.</summary>
        public static byte AppCode { get; set; }

        public static bool DemoMode { get; set; }
    }
}
