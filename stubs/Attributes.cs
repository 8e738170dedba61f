// Stand-in for the interop runtime's metadata attributes (Il2CppInterop.Common.Attributes) that the proxies carry.
namespace Il2CppInterop.Common.Attributes;

public sealed class CallerCountAttribute(int count) : Attribute
{
    public int Count { get; } = count;
}

public sealed class CachedScanResultsAttribute : Attribute
{
    public int RefRangeStart;
    public int RefRangeEnd;
    public int XrefRangeStart;
    public int XrefRangeEnd;
    public long MetadataInitTokenRva;
    public long MetadataInitFlagRva;
}

public sealed class OriginalNameAttribute(string assemblyName, string @namespace, string name) : Attribute
{
    public string AssemblyName { get; } = assemblyName;
    public string Namespace { get; } = @namespace;
    public string Name { get; } = name;
}
