/*
 * States an annotation can be in: being created, frozen, or selected.
 */
#pragma warning disable 1591

#region Using Directives

using JetBrains.Annotations;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Overlay.Annotations
{
    [PublicAPI]
    public enum State
    {
        Creating,
        Frozen,
        Selected
    }
}
