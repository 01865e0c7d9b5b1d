/*
 * Writes a small .tsd file and checks that the scenery pipeline copies every value to the .xnb in
 * the same order. The one change is that each rotation's four floats move from W X Y Z to X Y Z W.
 * The final position check fails if anything extra was written.
 */
using System.IO;
using Microsoft.Xna.Framework.Content.Pipeline;
using ScenaryDataPipeline;
using Xunit;

namespace Tests
{
    public class ScenaryDataPipelineTests
    {
        [Fact]
        public void BuildsTsdIntoXnbInWritersOrder()
        {
            var source = new MemoryStream();
            using (var writer = new BinaryWriter(source))
            {
                writer.Write(2);
                writer.Write(3);
                // Rotation is written W first, so with W=0.5 the output below expects 0.1, 0.2,
                // 0.3, 0.5.
                foreach (float f in new[] { 0.5f, 0.1f, 0.2f, 0.3f, 1f, 2f, 3f }) writer.Write(f); // W X Y Z, X Y Z
                writer.Write(5);
                writer.Write(true);
                writer.Write("tree");
                writer.Write(7);
                // W=1 with zero X, Y and Z comes back as 0, 0, 0, 1.
                foreach (float f in new[] { 1f, 0f, 0f, 0f, -4f, 5f, 6f }) writer.Write(f);
                writer.Write(2);
                writer.Write(false);
                writer.Write("rock");
            }

            string runtimeReader = new ScenaryDataContentWriter().GetRuntimeReader(TargetPlatform.DesktopGL);
            using var xnb = ContentBuild.Build("scenery.tsd", source.ToArray(), typeof(ScenaryDataImporter),
                "ScenaryDataImporter", "ScenaryDataProcessor", new OpaqueDataDictionary(), runtimeReader);

            Assert.Equal(2, xnb.ReadInt32());
            Assert.Equal(3, xnb.ReadInt32());
            Assert.Equal(new[] { 0.1f, 0.2f, 0.3f, 0.5f, 1f, 2f, 3f }, ReadSingles(xnb, 7)); // rotation X Y Z W, position
            Assert.Equal(5, xnb.ReadInt32());
            Assert.True(xnb.ReadBoolean());
            Assert.Equal("tree", xnb.ReadString());
            Assert.Equal(7, xnb.ReadInt32());
            Assert.Equal(new[] { 0f, 0f, 0f, 1f, -4f, 5f, 6f }, ReadSingles(xnb, 7));
            Assert.Equal(2, xnb.ReadInt32());
            Assert.False(xnb.ReadBoolean());
            Assert.Equal("rock", xnb.ReadString());
            Assert.Equal(xnb.BaseStream.Length, xnb.BaseStream.Position);
        }

        /// <summary>
        /// Reads count floats in order, so a rotation and position group compares as one array.
        /// </summary>
        private static float[] ReadSingles(BinaryReader reader, int count)
        {
            var values = new float[count];
            for (int i = 0; i < count; i++)
                values[i] = reader.ReadSingle();
            return values;
        }
    }
}
