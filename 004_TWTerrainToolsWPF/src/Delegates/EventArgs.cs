using System;

namespace TWTerrainToolsWPF.Delegates
{
    #region EventArgs
    /// <summary>
    /// Event args for the <see cref="DragDropDelegate"/>; carries what was dropped.
    /// </summary>
    public class DragDropEventArgs : EventArgs
    {
        public object DroppedItem { get; set; }
    }
    /// <summary>
    /// Event args for the <see cref="IsToggledDelegate"/>; carries the new toggle state.
    /// </summary>
    public class IsToggledEventArgs : EventArgs
    {
        public bool IsToggled { get; set; }
    }
    /// <summary>
    /// Event args for the <see cref="SelectedItemEventHandler"/>; carries the newly selected item.
    /// </summary>
    public class SelectedItemEventArgs : EventArgs
    {
        public object SelectedItem { get; set; }
    }
    /// <summary>
    /// Event args for the <see cref="ShadowMapDarknessDelegate"/>; carries the new shadow map darkness.
    /// </summary>
    public class ShadowMapDarknessEventArgs : EventArgs
    {
        public float ShadowMapDarkness { get; set; }
    }
    #endregion
}
