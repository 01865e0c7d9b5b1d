/*
 * Reads a binary .tsd scenery file into ScenaryDataContent, which the pipeline hands to
 * ScenaryDataProcessor by default. The file is an Int32 item count followed by one record per
 * item.
 */
using System.IO;
using Microsoft.Xna.Framework.Content.Pipeline;

namespace ScenaryDataPipeline
{
    [ContentImporter(".tsd", DisplayName = "ScenaryData Importer", DefaultProcessor = "ScenaryDataProcessor")]
    public class ScenaryDataImporter : ContentImporter<ScenaryDataContent>
    {
        public override ScenaryDataContent Import(string filename, ContentImporterContext context)
        {
            ScenaryDataContent dataContent = new ScenaryDataContent();

            // Path.Combine returns filename unchanged when it is rooted. If no file exists at the
            // resulting path, both lists are left null.
            string filePath = Path.Combine(context.IntermediateDirectory, filename);
            if (File.Exists(filePath))
            {
                using (BinaryReader br = new BinaryReader(File.Open(filePath, FileMode.Open, FileAccess.Read)))
                {
                    int size = br.ReadInt32();

                    dataContent.itemTypes = new System.Collections.Generic.List<int>(size);

                    dataContent.itemProperties = new System.Collections.Generic.List<ScenaryDataContent.ScenaryDataProperties>(size);

                    // One struct is reused on every pass; because it is a value type, Add stores a
                    // copy, so later reads never alter entries already added.
                    ScenaryDataContent.ScenaryDataProperties newData = new ScenaryDataContent.ScenaryDataProperties();

                    for (int i = 0; i < size; i++)
                    {
                        dataContent.itemTypes.Add(br.ReadInt32());
                        // Rotation is stored W first, then X, Y, Z. A record is 37 fixed bytes
                        // before the length-prefixed name: a 4-byte type, 7 floats (28), a 4-byte
                        // block size and a 1-byte bool.
                        newData.rotation.W = br.ReadSingle();
                        newData.rotation.X = br.ReadSingle();
                        newData.rotation.Y = br.ReadSingle();
                        newData.rotation.Z = br.ReadSingle();
                        newData.position.X = br.ReadSingle();
                        newData.position.Y = br.ReadSingle();
                        newData.position.Z = br.ReadSingle();
                        newData.pathBlockSize = br.ReadInt32();
                        newData.isPathBlocked = br.ReadBoolean();

                        newData.name = br.ReadString();
                        dataContent.itemProperties.Add(newData);
                    }
                }
            }
            return dataContent;
        }
    }
}
