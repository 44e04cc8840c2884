namespace Wpf.Other
{
    /// <summary>
    /// How the control lays out its items.
    /// </summary>
    public enum ViewMode
    {
        List,
        Tiles
    }
}
