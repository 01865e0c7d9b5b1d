using TWTerrainToolsWPF.Interfaces;

namespace TWTerrainToolsWPF
{
    /// <summary>
    /// Holds the shared hook used to run calls on the GUI thread.
    /// </summary>
    class ToolInstance
    {
        /// <summary>
        /// Static, so every part of the tool shares one hook; it stays null until something assigns
        /// it, and any reassignment replaces the hook for all callers.
        /// </summary>
        private static IOnGuiThread onGuiThread;
        internal static IOnGuiThread OnGuiThread
        {
            get { return onGuiThread; }
            set { onGuiThread = value; }
        }
    }
}
