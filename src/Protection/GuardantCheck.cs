namespace Mars.inPhoto.Core.Protection
{
    public static class GuardantCheck
    {
        /// <summary>The licence dongle, handed in by the program.</summary>
        public static IGuardantLicense License { get; set; }

        /// <summary>Asks the dongle for the licence of ProtectionStatus.AppCode; DemoMode is cleared only when it is granted.</summary>
        public static bool Handle()
        {
            bool granted = License != null && License.GetLicense(ProtectionStatus.AppCode);
            if (granted)
            {
                ProtectionStatus.DemoMode = false;
            }
            return granted;
        }
    }
}
