/*
 * Allocates native objects through the two marker attribute proxies and prints their addresses. It
 * then builds the members attribute from two combined flags and reads MemberTypes back. Last, it
 * overwrites the backing field and reads again, showing that the getter sees the write.
 */
using Il2CppMicrosoft.CodeAnalysis;
using Il2CppSystem.Diagnostics.CodeAnalysis;
using Il2CppSystem.Runtime.CompilerServices;

var embedded = new EmbeddedAttribute();
System.Console.WriteLine($"EmbeddedAttribute: native object 0x{embedded.Pointer:x}");
var isUnmanaged = new IsUnmanagedAttribute();
System.Console.WriteLine($"IsUnmanagedAttribute: native object 0x{isUnmanaged.Pointer:x}");

var flags = DynamicallyAccessedMemberTypes.PublicMethods | DynamicallyAccessedMemberTypes.PublicFields;
// PublicMethods (0x8) | PublicFields (0x20) gives 0x28, the value the tests expect for this
// combination.
System.Console.WriteLine($"PublicMethods | PublicFields = 0x{(int)flags:x}");
var attribute = new DynamicallyAccessedMembersAttribute(flags);
System.Console.WriteLine($"MemberTypes: {attribute.MemberTypes}");
// The write goes to the object's native field slot, so the MemberTypes read on the next line
// prints PublicProperties.
attribute._MemberTypes_k__BackingField = DynamicallyAccessedMemberTypes.PublicProperties;
System.Console.WriteLine($"after writing the backing field, MemberTypes: {attribute.MemberTypes}");
