namespace TWTerrainToolsWPF.Enums
{
    /// <summary>
    /// The type of bloom.
    /// </summary>
    public enum BloomType
    {
        Default,
        Soft,
        DeSaturated,
        Saturated,
        Blurry,
        Subtle
    }
    /// <summary>
    /// Combo box items show for the "Height Tools" dropdown.
    /// </summary>
    public enum HeightTool
    {
        Select,
        Raise,
        Lower,
        Smooth,
        Flatten
    }
    /// <summary>
    /// Combo box items show for the "Paint Tools" dropdown.
    /// </summary>
    public enum PaintTool
    {
        Select,
        Fill,
        Unfill
    }
    /// <summary>
    /// Combo box items show for the "Shadow Quality" dropdown.
    /// </summary>
    public enum ShadowQuality
    {
        /// <summary>
        /// Members keep their declared order as values 0 to 2, so reordering them changes any
        /// stored or compared value.
        /// </summary>
        Low,
        Medium,
        High
    }
    /// <summary>
    /// Combo box items show for the "Shadow Type" dropdown.
    /// </summary>
    public enum ShadowType
    {
        Simple,
        PercentageCloseFilter_1,
        PercentageCloseFilter_2,
        Variance
    }
    /// <summary>
    /// Combo box items show for the "Lighting Type" dropdown.
    /// </summary>
    public enum TerrainLightingType
    {
        Plastic,
        Metal,
        Blinn,
        Glossy
    }
    /// <summary>
    /// Not a combo box source like the others here; names the texture a viewport shows.
    /// </summary>
    public enum ViewPortTexture
    {
        Refraction,
        Reflection,
        Bump
    }
    /// <summary>
    /// Combo box items show for the "Water Type" dropdown.
    /// </summary>
    public enum WaterType
    {
        /// <summary>
        /// None is the first member and so the default value of a WaterType field.
        /// </summary>
        None,
        Lake,
        Ocean
    }
}
