/*
 * Passes the imported scenery data through unchanged, so the writer receives exactly what the
 * importer built.
 */
using Microsoft.Xna.Framework.Content.Pipeline;

namespace ScenaryDataPipeline
{
    [ContentProcessor(DisplayName = "ScenaryData Processor")]
    public class ScenaryDataProcessor : ContentProcessor<ScenaryDataContent, ScenaryDataContent>
    {
        public override ScenaryDataContent Process(ScenaryDataContent input, ContentProcessorContext context)
        {
            return input;
        }
    }
}
