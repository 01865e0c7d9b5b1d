/*
 * Serializes processed height data as width and height, then every height, then every normal, with
 * x in the outer loop for both. It also names the runtime type and reader that load it.
 */
using Microsoft.Xna.Framework.Content.Pipeline;
using Microsoft.Xna.Framework.Content.Pipeline.Serialization.Compiler;

namespace HeightDataPipeline {
    [ContentTypeWriter]
    public class HeightDataContentWriter : ContentTypeWriter<HeightDataContent> {
        protected override void Write(ContentWriter output, HeightDataContent value) {
            output.Write(value.MapWidth);
            output.Write(value.MapHeight);
            // The runtime reader must read in this same order: for a 2x2 map the heights go (0,0),
            // (0,1), (1,0), (1,1).
            for(int i = 0; i < value.MapWidth; ++i) {
                for(int j = 0; j < value.MapHeight; ++j) {
                    output.Write(value.HeightData[i, j]);
                }
            }
            for(int i = 0; i < value.MapWidth; ++i) {
                for(int j = 0; j < value.MapHeight; ++j) {
                    // Normals use the same x + y*mapWidth index as the processor, so they come
                    // out in the order it stored them.
                    output.Write(value.NormalData[i + (j * value.MapWidth)]);
                }
            }
        }

        /// <summary>
        /// These assembly-qualified names must match the type and reader in the runtime assembly.
        /// </summary>
        public override string GetRuntimeType(TargetPlatform targetPlatform) {
            return "TWEngine.Terrain.TerrainHeightData, XNA_RTS2008, Version=1.0.0.0, Culture=neutral";
        }

        public override string GetRuntimeReader(TargetPlatform targetPlatform) {
            return "TWEngine.Terrain.HeightDataReader, XNA_RTS2008, Version=1.0.0.0, Culture=neutral";
        }
    }
}
