// Stand-in for the interop runtime's Il2CppSystem.Attribute, the base of the attribute proxies.
using Il2CppInterop.Runtime;

namespace Il2CppSystem;

public class Attribute(nint pointer) : Il2CppObjectBase(pointer);
