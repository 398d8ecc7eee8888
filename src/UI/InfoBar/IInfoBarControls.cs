/*
 * Status items for the info bar: shot size, preview size, preview scale and battery level, each
 * exposed as a ToolStripItem.
 */
#pragma warning disable CS1591

#region Using Directives

using System.Windows.Forms;
using JetBrains.Annotations;

#endregion Using Directives

#pragma warning restore CS1591

namespace Mars.inPhoto.Core.UI.InfoBar
{
    [PublicAPI]
    public interface IInfoBarControls
    {
        ToolStripItem ShotSizeStatus { get; }
        ToolStripItem PreviewSizeStatus { get; }
        ToolStripItem PreviewScaleStatus { get; }
        ToolStripItem BatteryLevelStatus { get; }
    }
}
