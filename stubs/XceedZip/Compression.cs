// Stand-in for Xceed.Compression.CompressionLevel and CompressionMethod (Xceed Zip for .NET): numbered as the deflate levels and the zip method codes.
namespace Xceed.Compression
{
    public enum CompressionLevel
    {
        None = 0,
        Lowest = 1,
        Normal = 6,
        Highest = 9
    }

    public enum CompressionMethod
    {
        Stored = 0,
        Deflated = 8
    }
}
