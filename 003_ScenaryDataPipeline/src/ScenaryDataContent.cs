/*
 * Holds scenery items as two parallel lists, item type codes and their placement properties, and
 * serializes them into compiled content. A leading count is followed by one record per item, in
 * the same field order the importer reads from the .tsd file.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content.Pipeline;
using Microsoft.Xna.Framework.Content.Pipeline.Serialization.Compiler;

namespace ScenaryDataPipeline
{
    public class ScenaryDataContent
    {
        /// <summary>
        /// Entry i here and entry i of itemProperties describe the same item, so both lists must
        /// hold the same count.
        /// </summary>
        public List<int> itemTypes;
        public List<ScenaryDataProperties> itemProperties;
        public struct ScenaryDataProperties
        {
            public Vector3 position;
            public Quaternion rotation;
            public bool isPathBlocked;
            public int pathBlockSize;
            public string name;
        }
    }

    [ContentTypeWriter]
    public class ScenaryDataContentWriter : ContentTypeWriter<ScenaryDataContent>
    {
        /// <summary>
        /// The loop runs over itemTypes.Count and indexes itemProperties with the same i, so a
        /// shorter itemProperties list would throw.
        /// </summary>
        protected override void Write(ContentWriter output, ScenaryDataContent value)
        {
            output.Write(value.itemTypes.Count);
            for (int i = 0; i < value.itemTypes.Count; i++)
            {
                output.Write(value.itemTypes[i]);
                output.Write(value.itemProperties[i].rotation);
                output.Write(value.itemProperties[i].position);
                output.Write(value.itemProperties[i].pathBlockSize);
                output.Write(value.itemProperties[i].isPathBlocked);
                output.Write(value.itemProperties[i].name);
            }
        }

        public override string GetRuntimeType(TargetPlatform targetPlatform)
        {
            return "TWEngine.SceneItems.ScenaryItemScene, XNA_RTS2008, Version=1.0.0.0, Culture=neutral";
        }

        public override string GetRuntimeReader(TargetPlatform targetPlatform)
        {
            return "TWEngine.SceneItems.ScenaryDataReader, XNA_RTS2008, Version=1.0.0.0, Culture=neutral";
        }

    }
}
