/*
 * Prints a small saved path, then calls each of the four terrain-tool delegates once and lists the
 * member names of six dropdown enums, all to the console. The three parts share no state, so each
 * can be changed on its own.
 */
using System;
using AStarInterfaces.AStarAlgorithm.Structs;
using TWTerrainToolsWPF.Delegates;
using TWTerrainToolsWPF.Enums;

namespace Example
{
    /// <summary>
    /// Shows the two libraries as their callers use them: a saved path, and the terrain tool's
    /// delegates and dropdown enums.
    /// </summary>
    class Program
    {
        static void Main()
        {
            // AStarInterfaces: a short saved path.
            var path = new[]
            {
                new PathNodeForSaving { X = 0, Y = 0, Cost = 0f },
                new PathNodeForSaving { X = 1, Y = 0, Cost = 1f },
                new PathNodeForSaving { X = 2, Y = 1, Cost = 2.4f }
            };
            // Each node prints with composite formatting, so the float Cost goes through the
            // current culture and 2.4 may print with a comma.
            foreach (PathNodeForSaving node in path)
                Console.WriteLine("PathNodeForSaving: X={0} Y={1} Cost={2}", node.X, node.Y, node.Cost);

            // TWTerrainToolsWPF: one handler on each delegate.
            DragDropDelegate dragDrop = (sender, e) => Console.WriteLine("DragDrop: dropped {0}", e.DroppedItem);
            IsToggledDelegate isToggled = (sender, e) => Console.WriteLine("IsToggled: {0}", e.IsToggled);
            SelectedItemEventHandler selectedItem = (sender, e) => Console.WriteLine("SelectedItem: {0}", e.SelectedItem);
            ShadowMapDarknessDelegate shadowMapDarkness = (sender, e) => Console.WriteLine("ShadowMapDarkness: {0}", e.ShadowMapDarkness);

            // The delegates are called directly rather than through an event, so the null sender
            // reaches each handler unchanged; none of the handlers read it.
            dragDrop(null, new DragDropEventArgs { DroppedItem = "Tree01" });
            isToggled(null, new IsToggledEventArgs { IsToggled = true });
            // The selected item is a boxed enum value, so the handler's {0} prints the member name
            // Raise.
            selectedItem(null, new SelectedItemEventArgs { SelectedItem = HeightTool.Raise });
            shadowMapDarkness(null, new ShadowMapDarknessEventArgs { ShadowMapDarkness = 0.35f });

            // The dropdown enums.
            foreach (Type dropdown in new[] { typeof(HeightTool), typeof(PaintTool), typeof(ShadowQuality),
                typeof(ShadowType), typeof(TerrainLightingType), typeof(WaterType) })
                Console.WriteLine("{0}: {1}", dropdown.Name, string.Join(", ", Enum.GetNames(dropdown)));
        }
    }
}
