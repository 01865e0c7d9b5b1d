using Microsoft.Xna.Framework;

namespace HeightDataPipeline {
    public class HeightDataContent {
        private readonly float[] _rawData;
        public float[,] HeightData { get; private set; }
        public Vector3[] NormalData { get; private set; }
        public int MapWidth { get; private set; }
        public int MapHeight { get; private set; }
        public HeightDataContent(float[] inData) {
            _rawData = inData;
        }
        /// <summary>
        /// The raw array must hold at least mapWidth*mapHeight values. Index j*mapWidth+i is
        /// row-major order with x fastest, e.g. 512x512 puts (3,2) at 2*512+3=1027.
        /// </summary>
        public void ConvertDataToMultiArrayHeightData(int mapWidth, int mapHeight) {
            MapWidth = mapWidth;
            MapHeight = mapHeight;
            HeightData = new float[mapWidth, mapHeight];
            // Sized here but filled by the processor.
            NormalData = new Vector3[mapWidth*mapHeight];
            for(int i = 0; i < mapWidth; ++i) {
                for(int j = 0; j < mapHeight; ++j) {
                    HeightData[i, j] = _rawData[j * mapWidth + i];
                }
            }
        }
    }
}
