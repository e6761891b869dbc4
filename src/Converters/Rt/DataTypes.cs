namespace SA_A1_FileConverter.Converters.Rt
{
    /// <summary>
    /// OctaveSettingChunk.DataType の値
    /// </summary>
    public enum DataTypes : short
    {
        TShort = 0,
        TLong = 1,
    }

    /// <summary>
    /// OctaveChannelSettingChunk.OctaveMode の値
    /// </summary>
    public enum OctaveTypes : short
    {
        Octave1Band = 0,
        Octave3Band = 1,
    }
}
