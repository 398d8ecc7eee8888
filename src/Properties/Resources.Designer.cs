#pragma warning disable 1591

#region Using Directives

using System.Resources;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Properties
{
    /// <summary>The strings of Resources.resx.</summary>
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("Mars.inPhoto.Core.Properties.Resources", typeof(Resources).Assembly));

        internal static string ClipboardCaptureDestination_PasteOriginalImage =>
            ResourceManager.GetString("ClipboardCaptureDestination_PasteOriginalImage");
    }
}
