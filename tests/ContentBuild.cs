/*
 * Writes one source file to a fresh temporary directory and builds it with MonoGame's
 * PipelineManager for DesktopGL. It then checks the .xnb header and returns a reader at the first
 * byte of the built object. Callers read the writer's output field by field and can compare the
 * stream position with its length to catch extra bytes.
 */
using System.IO;
using Microsoft.Xna.Framework.Content.Pipeline;
using MonoGame.Framework.Content.Pipeline.Builder;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Builds one source file with the content builder's PipelineManager, as mgcb does, and
    /// opens the .xnb past its header.
    /// </summary>
    static class ContentBuild
    {
        public static BinaryReader Build(string fileName, byte[] source, System.Type pipelineType,
            string importer, string processor, OpaqueDataDictionary parameters, string expectedReader)
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            string sourcePath = Path.Combine(dir, fileName);
            File.WriteAllBytes(sourcePath, source);
            var manager = new PipelineManager(dir, Path.Combine(dir, "bin"), Path.Combine(dir, "obj"))
            {
                Platform = TargetPlatform.DesktopGL
            };
            // Loading the pipeline assembly lets the importer and processor be found by the names
            // passed next.
            manager.AddAssembly(pipelineType.Assembly.Location);
            var buildEvent = manager.BuildContent(sourcePath, null, importer, processor, parameters);

            var reader = new BinaryReader(File.OpenRead(buildEvent.DestFile));
            Assert.Equal("XNBd", new string(reader.ReadChars(4)));
            reader.ReadByte(); // version
            reader.ReadByte(); // flags
            reader.ReadInt32(); // size
            // The build must register exactly one type reader, named as the caller expects; the
            // type id 1 read below refers to it, since ids count from one.
            Assert.Equal(1, reader.Read7BitEncodedInt());
            Assert.Equal(expectedReader, reader.ReadString());
            reader.ReadInt32(); // reader version
            Assert.Equal(0, reader.Read7BitEncodedInt()); // shared resources
            Assert.Equal(1, reader.Read7BitEncodedInt()); // type id
            return reader;
        }
    }
}
