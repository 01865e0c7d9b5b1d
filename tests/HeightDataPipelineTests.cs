/*
 * Feeds the height-data pipeline a synthetic map whose heights all lie on one plane. The first
 * test checks the built .xnb: width, height, every height, one normal per vertex, and nothing
 * after. The second checks that a zero dimension stops the build with the processor's message.
 */
using System;
using System.IO;
using HeightDataPipeline;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content.Pipeline;
using Xunit;

namespace Tests
{
    public class HeightDataPipelineTests
    {
        private const float A = 1f, B = 10f; // heights lie on the plane h = A*x + B*y

        /// <summary>
        /// The source holds the cell count, then the heights row by row with y outer; the map size
        /// and Scale go in as processor parameters.
        /// </summary>
        private static BinaryReader Build(int mapWidth, int mapHeight, int scale)
        {
            var source = new MemoryStream();
            using (var writer = new BinaryWriter(source))
            {
                writer.Write(mapWidth * mapHeight);
                for (int y = 0; y < mapHeight; y++)
                    for (int x = 0; x < mapWidth; x++)
                        writer.Write(A * x + B * y);
            }
            var parameters = new OpaqueDataDictionary
            {
                { "MapWidth", mapWidth }, { "MapHeight", mapHeight }, { "Scale", scale }
            };
            return ContentBuild.Build("terrain.thd", source.ToArray(), typeof(HeightDataImporter), "HeightDataImporter",
                "HeightDataProcessor", parameters, new HeightDataContentWriter().GetRuntimeReader(TargetPlatform.DesktopGL));
        }

        [Fact]
        public void BuildsNonSquareMapIntoHeightsAndNormals()
        {
            const int s = 2;
            using var xnb = Build(4, 3, s);

            Assert.Equal(4, xnb.ReadInt32());
            Assert.Equal(3, xnb.ReadInt32());
            // The output is read with x outer, so columns come first although the source was
            // written rows first; for example height (1,2) is 1 + 20 = 21.
            for (int x = 0; x < 4; x++)
                for (int y = 0; y < 3; y++)
                    Assert.Equal(A * x + B * y, xnb.ReadSingle());
            // With A=1, B=10 and s=2 this is (-2, 4, -20) normalized.
            Vector3 planeNormal = Vector3.Normalize(new Vector3(-A * s, s * s, -B * s));
            for (int x = 0; x < 4; x++)
            {
                for (int y = 0; y < 3; y++)
                {
                    var normal = new Vector3(xnb.ReadSingle(), xnb.ReadSingle(), xnb.ReadSingle());
                    // A vertex no cell's face reaches (the x=0 and y=0 edges, the far corner) gets Up.
                    bool touched = x > 0 && y > 0 && !(x == 3 && y == 2);
                    // In the 4 by 3 map the touched vertices are (1,1), (1,2), (2,1), (2,2) and
                    // (3,1); the other seven expect Up.
                    Assert.True(Vector3.Distance(touched ? planeNormal : Vector3.Up, normal) < 1e-5f,
                        $"normal at ({x},{y}) is {normal}");
                }
            }
            Assert.Equal(xnb.BaseStream.Length, xnb.BaseStream.Position);
        }

        [Fact]
        public void ZeroMapHeightFailsTheBuild()
        {
            // ThrowsAny accepts any exception type, and ToString includes inner exceptions, so the
            // message is found even inside a wrapper.
            Exception error = Assert.ThrowsAny<Exception>(() => Build(4, 0, 2));
            Assert.Contains("MapWidth or MapHeight values are zero!", error.ToString());
        }
    }
}
