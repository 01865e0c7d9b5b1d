/*
 * Reads a .thd file as a 32-bit element count followed by that many floats, and wraps them for the
 * default HeightDataProcessor to reshape.
 */
using System.IO;
using Microsoft.Xna.Framework.Content.Pipeline;

namespace HeightDataPipeline {
    [ContentImporter(".thd", DisplayName = "HeightData Importer", DefaultProcessor = "HeightDataProcessor")]
    public class HeightDataImporter : ContentImporter<HeightDataContent> {
        private float[] _data;
        public override HeightDataContent Import(string filename, ContentImporterContext context) {

            // Path.Combine returns filename unchanged when it is absolute, so only relative names
            // are resolved under the intermediate directory.
            string filePath = Path.Combine(context.IntermediateDirectory, filename);


            if(File.Exists(filePath)) {
                using(BinaryReader reader = new BinaryReader(File.Open(filePath, FileMode.Open, FileAccess.Read))) {
                    if(reader.PeekChar() != -1) {
                        int size = reader.ReadInt32();
                        _data = new float[size];
                        for(int i = 0; i < size; i++) {
                            _data[i] = reader.ReadSingle();
                        }
                    }
                }
            } else {
                throw new System.InvalidOperationException("File must exist, in order to process heightData!");
            }

            return new HeightDataContent(_data);
        }
    }
}
