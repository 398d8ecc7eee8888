namespace Mars.inPhoto.Core.UI
{
    /// <summary>A menu item of the GUI's overlay; named by IOverlayController only.</summary>
    public class MenuItemAdapter
    {
    }
}
