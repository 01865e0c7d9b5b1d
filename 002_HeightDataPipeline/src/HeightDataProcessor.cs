/*
 * Reshapes imported heights into a MapWidth by MapHeight grid and computes one unit normal per
 * grid point. Process converts the content first, which allocates HeightData and NormalData.
 * SetupTerrainNormals then builds scaled positions, adds each interior cell's face normal to three
 * points, normalizes the sums, replaces invalid results with Up and copies them into NormalData.
 */
using System.ComponentModel;
using System.Diagnostics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content.Pipeline;

namespace HeightDataPipeline
{

    
    [ContentProcessor(DisplayName = "HeightData Processor")]
    public class HeightDataProcessor : ContentProcessor<HeightDataContent, HeightDataContent>
    {
        /// <summary>
        /// DefaultValue on the properties below only labels the default, so these initializers
        /// supply the actual 512, 512 and 10.
        /// </summary>
        private int _mapWidth = 512;
        private int _mapHeight = 512;
        private int _scale = 10;
        internal bool doDebugLauncher;
        /// <summary>
        /// A working vertex holds a grid position and a running sum of face normals, normalized
        /// only after all cells are visited.
        /// </summary>
        struct VbData
        {
            public Vector3 Position;
            public Vector3 Normal;
        }

        [DisplayName("Launch Debugger for given heightmap?")]
        [DefaultValue(false)]
        [Description("If true, will launch the debugger when this heightmap is being processed.")]
        public bool DoDebugLauncher
        {
            get
            {
                return doDebugLauncher;
            }
            set
            {
                doDebugLauncher = value;
            }
        }

        [DefaultValue(10)]
        [Description("Terrain Scale, used to build Normals.")]
        [DisplayName("Terrain Scale")]
        public int Scale
        {
            get
            {
                return _scale;
            }
            set
            {
                _scale = value;
            }
        }

        [DisplayName("Terrain MapWidth")]
        [DefaultValue(512)]
        [Description("Terrain MapWidth, used to process heightData.")]
        public int MapWidth {
            get
            {
                return _mapWidth;
            }
            set
            {
                _mapWidth = value;
            }
        }
        [DefaultValue(512)]
        [Description("Terrain MapHeight, used to process heightData.")]
        [DisplayName("Terrain MapHeight")]
        public int MapHeight {
            get
            {
                return _mapHeight;
            }
            set
            {
                _mapHeight = value;
            }
        }

        public override HeightDataContent Process(HeightDataContent input, ContentProcessorContext context)
        {
            if (doDebugLauncher) // launching debugger
                Debugger.Launch();
            
            // Only zero is rejected here, and the raw data must still hold at least
            // MapWidth*MapHeight floats or the conversion indexes past it.
            if (_mapWidth == 0 || _mapHeight == 0)
                throw new System.InvalidOperationException("MapWidth or MapHeight values are zero!  You must set a MapWidth/MapHeight value before proceesing the heightMap.");

            // This must run first because it allocates HeightData and NormalData, which
            // SetupTerrainNormals reads and fills.
            input.ConvertDataToMultiArrayHeightData(_mapWidth, _mapHeight);
            
            // compute the terrain vertex normals.
            SetupTerrainNormals(input);

            return input;
        }

        private void SetupTerrainNormals(HeightDataContent input)
        {

            // First, create an array of vertices.
            Vector3 currentPositionValue = Vector3.Zero;
            Vector3 normal;

            var vertices = new VbData[_mapWidth*_mapHeight];

            // First, loop through each vertex and set up it's initial values.


            for (int x = 0; x < _mapWidth; x++)
            {
                for (int y = 0; y < _mapHeight; y++)
                {
                    // X and Z are spaced by Scale while Y keeps the raw height; with Scale 10,
                    // grid point (3,2) sits at (30, h, 20).
                    currentPositionValue.X = x * _scale;
                    currentPositionValue.Y = input.HeightData[x, y];
                    currentPositionValue.Z = y*_scale;

                    // Same x + y*mapWidth indexing as NormalData, so the two stay aligned.
                    int vertexIndex = x + (y * _mapWidth);

                    vertices[vertexIndex].Position = currentPositionValue;

                    

                }
            }

            

            // Next, compute the normal directions, including neighbour verticies
            // on the edges of each vertex.


            for (int x=1; x < _mapWidth-1; x++) // -1 because we just don't want edges
            {
                // Cells run from 1 to size-2 on each axis, so points with x=0 or y=0, and the far
                // corner, receive no face normal and keep a zero sum.
                for (int y=1; y < _mapHeight-1; y++) // -1 because we just don't want edges
                {
                    int pointer = x + (y * _mapWidth);
                    Vector3 v1, v2, v3, v4;
                    v1 = vertices[1 + x + (y * _mapWidth)].Position;
                    v2 = vertices[pointer].Position;
                    Vector3.Subtract(ref v1, ref v2, out v3);

                    v1 = vertices[pointer].Position;
                    v2 = vertices[x + ((y + 1) * _mapWidth)].Position;
                    Vector3.Subtract(ref v1, ref v2, out v4);

                    // Cross of v3=(s,a,0) and v4=(0,-b,-s), where a and b are the rises toward +x
                    // and +y, is (-a*s, s*s, -b*s), so Y points up for any nonzero Scale; flat
                    // ground with Scale 10 gives (0,100,0), normalized to (0,1,0).
                    Vector3.Cross(ref v3, ref v4, out normal);
                    normal.Normalize();
                    // The same unit face normal goes to this point and, below, to its +x and +y
                    // neighbours, so each point sums every cell face that touches it.
                    Vector3 vertexNormal = vertices[pointer].Normal;
                    Vector3.Add(ref vertexNormal, ref normal, out vertexNormal);
                    vertices[pointer].Normal = vertexNormal;
                    

                    pointer = 1 + x + (y * _mapWidth);
                    vertexNormal = vertices[pointer].Normal;
                    Vector3.Add(ref vertexNormal, ref normal, out vertexNormal);
                    vertices[pointer].Normal = vertexNormal;
                    

                    pointer = x + ((y + 1) * _mapWidth);
                    vertexNormal = vertices[pointer].Normal;
                    Vector3.Add(ref vertexNormal, ref normal, out vertexNormal);
                    vertices[pointer].Normal = vertexNormal;
                    
                }
            }

            // normalize all vertex normals
            for (int j = 0; j < vertices.Length; ++j) {
                // This turns each sum into an average direction; a zero sum has no direction and
                // gives an invalid result, handled next.
                vertices[j].Normal.Normalize();
            }


            // NaN components are reset toward Up and a remaining zero vector becomes Up, so points
            // whose sum stayed zero, such as the untouched edges, end up pointing up.
            for (int j = 0; j < vertices.Length; ++j) {
                if (float.IsNaN(vertices[j].Normal.X))
                    vertices[j].Normal.X = 0.0f;
                if (float.IsNaN(vertices[j].Normal.Y))
                    vertices[j].Normal.Y = 1.0f;
                if (float.IsNaN(vertices[j].Normal.Z))
                    vertices[j].Normal.Z = 0.0f;
                if (vertices[j].Normal == Vector3.Zero)
                    vertices[j].Normal = Vector3.Up;
            }

            // store normals on input, edges included.
            for (int x = 0; x < _mapWidth; x++)
            {
                // This uses the same x + y*MapWidth index as vertices and the writer, so edge
                // points carry their fallback normals too.
                for (int y = 0; y < _mapHeight; y++)
                    input.NormalData[x + (y * _mapWidth)] = vertices[x + (y * _mapWidth)].Normal;
            }

        }
    }
}
