namespace TWTerrainToolsWPF.Delegates
{
    #region Delegates
    /// <summary>
    /// Delegate called when the drag-drop is entered.
    /// </summary>
    /// <param name="sender">object that called the notify.</param>
    /// <param name="e">drag drop event args that can be used to determine what was affected.</param>
    public delegate void DragDropDelegate(object sender, DragDropEventArgs e);
    /// <summary>
    /// Delegate called when the toggle state is changed.
    /// </summary>
    /// <param name="sender">object that called the notify.</param>
    /// <param name="e">IsToggled event args that can be used to determine what was affected.</param>
    public delegate void IsToggledDelegate(object sender, IsToggledEventArgs e);
    /// <summary>
    /// Delegate called when the Selector is changed.
    /// </summary>
    /// <param name="sender">object that called the notify.</param>
    /// <param name="e">SelectionChanged event args that can be used to determine what was affected.</param>
    public delegate void SelectedItemEventHandler(object sender, SelectedItemEventArgs e);
    /// <summary>
    /// Delegate called when the shadow map darkness is changed.
    /// </summary>
    /// <param name="sender">object that called the notify.</param>
    /// <param name="e">shadow map darkness event args that can be used to determine what was affected.</param>
    public delegate void ShadowMapDarknessDelegate(object sender, ShadowMapDarknessEventArgs e);
    #endregion
}
