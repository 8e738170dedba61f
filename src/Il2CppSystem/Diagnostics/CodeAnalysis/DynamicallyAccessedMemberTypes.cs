/*
 * Flag set of member kinds, combined with bitwise OR. PublicConstructors is 3, so it includes the
 * PublicParameterlessConstructor bit 1, and All is -1, which sets every bit.
 */
using Il2CppInterop.Common.Attributes;

namespace Il2CppSystem.Diagnostics.CodeAnalysis;

[System.Flags]
[OriginalName("protobuf-net.Core.dll", "System.Diagnostics.CodeAnalysis", "DynamicallyAccessedMemberTypes")]
public enum DynamicallyAccessedMemberTypes
{
    None = 0,
    PublicParameterlessConstructor = 1,
    PublicConstructors = 3,
    NonPublicConstructors = 4,
    PublicMethods = 8,
    NonPublicMethods = 0x10,
    PublicFields = 0x20,
    NonPublicFields = 0x40,
    PublicNestedTypes = 0x80,
    NonPublicNestedTypes = 0x100,
    PublicProperties = 0x200,
    NonPublicProperties = 0x400,
    PublicEvents = 0x800,
    NonPublicEvents = 0x1000,
    All = -1
}
