/*
 * One call that refreshes the user interface.
 */
#pragma warning disable 1591

#region Using Directives

using JetBrains.Annotations;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.UI
{
    [PublicAPI]
    public interface IUIUpdater
    {
        void UpdateInterface();
    }
}
