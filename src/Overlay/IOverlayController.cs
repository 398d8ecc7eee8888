/*
 * Internal overlay contract. It supplies menu items and draws its overlay onto the given graphics
 * within a bounds rectangle.
 */
#pragma warning disable 1591

#region Using Directives

using System.Collections.Generic;
using System.Drawing;
using Mars.inPhoto.Core.UI;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Overlay
{
    internal interface IOverlayController
    {
        IEnumerable<MenuItemAdapter> MenuItems { get; }
        void DrawOverlay(Graphics graphics, Rectangle bounds);
    }
}
