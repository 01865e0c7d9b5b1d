/*
 * Holds a path node's integer grid coordinates and float cost as a mutable value type.
 */
namespace AStarInterfaces.AStarAlgorithm.Structs
{
    public struct PathNodeForSaving
    {
		#region Public properties

        public int X { get; set; }

        public int Y { get; set; }

		public float Cost { get; set; }

		#endregion
    }
}
