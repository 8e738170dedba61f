/*
 * Managed proxy for a native attribute that carries a DynamicallyAccessedMemberTypes flag set. The
 * static constructor resolves the native class, one field and two methods. The constructor passes
 * the flags to the native constructor, and MemberTypes reads them back by invoking the native
 * getter. _MemberTypes_k__BackingField reads or writes the backing field directly at its offset in
 * the native object, with no native method call.
 */
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;

namespace Il2CppSystem.Diagnostics.CodeAnalysis;

public sealed class DynamicallyAccessedMembersAttribute : Attribute
{
    private static readonly nint NativeFieldInfoPtr__MemberTypes_k__BackingField;

    private static readonly nint NativeMethodInfoPtr__ctor_Public_Void_DynamicallyAccessedMemberTypes_0;

    private static readonly nint NativeMethodInfoPtr_get_MemberTypes_Public_get_DynamicallyAccessedMemberTypes_0;

    public unsafe DynamicallyAccessedMemberTypes MemberTypes
    {
        [CallerCount(10)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 10, XrefRangeStart = 0, XrefRangeEnd = 10, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        get
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            nint result = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_MemberTypes_Public_get_DynamicallyAccessedMemberTypes_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out var exception);
            // Must run before unboxing, since a failed call leaves result unusable.
            Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exception);
            // il2cpp_runtime_invoke returns value types boxed, so the flags are read through the
            // pointer to the unboxed data.
            return *(DynamicallyAccessedMemberTypes*)IL2CPP.il2cpp_object_unbox(result);
        }
    }

    public unsafe DynamicallyAccessedMemberTypes _MemberTypes_k__BackingField
    {
        get
        {
            // The field offset is fetched on each access. Adding it to the object's address gives
            // the location of the stored flags, which are read and written as the enum's
            // underlying int.
            return *(DynamicallyAccessedMemberTypes*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__MemberTypes_k__BackingField));
        }
        set
        {
            *(DynamicallyAccessedMemberTypes*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__MemberTypes_k__BackingField)) = value;
        }
    }

    static DynamicallyAccessedMembersAttribute()
    {
        // Set first because class initialization and every lookup below read this pointer.
        Il2CppClassPointerStore<DynamicallyAccessedMembersAttribute>.NativeClassPtr = Il2CppInterop.Runtime.IL2CPP.GetIl2CppClass("protobuf-net.Core.dll", "System.Diagnostics.CodeAnalysis", "DynamicallyAccessedMembersAttribute");
        Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<DynamicallyAccessedMembersAttribute>.NativeClassPtr);
        // Looked up by name, unlike the two methods, which are resolved by token.
        NativeFieldInfoPtr__MemberTypes_k__BackingField = Il2CppInterop.Runtime.IL2CPP.GetIl2CppField(Il2CppClassPointerStore<DynamicallyAccessedMembersAttribute>.NativeClassPtr, "<MemberTypes>k__BackingField");
        NativeMethodInfoPtr__ctor_Public_Void_DynamicallyAccessedMemberTypes_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<DynamicallyAccessedMembersAttribute>.NativeClassPtr, 100663300);
        NativeMethodInfoPtr_get_MemberTypes_Public_get_DynamicallyAccessedMemberTypes_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<DynamicallyAccessedMembersAttribute>.NativeClassPtr, 100663301);
    }

    /// <summary>
    /// The chained pointer constructor allocates the native object first, so the body only has to
    /// run the native constructor on it.
    /// </summary>
    public unsafe DynamicallyAccessedMembersAttribute(DynamicallyAccessedMemberTypes memberTypes) : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<DynamicallyAccessedMembersAttribute>.NativeClassPtr))
    {
        nint* arguments = stackalloc nint[1];
        // The single argument slot holds the address of the local memberTypes. Both the stack
        // array and that address stay valid only for the duration of the call below.
        arguments[0] = (nint)(&memberTypes);
        // Runs the native constructor, which stores the flag set in the backing field.
        IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_DynamicallyAccessedMemberTypes_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)arguments, out var exception);
        Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exception);
    }

    /// <summary>
    /// Wraps an existing native object. The allocating constructor above uses it, and it runs no
    /// native constructor itself.
    /// </summary>
    public DynamicallyAccessedMembersAttribute(nint pointer)
        : base(pointer)
    {
    }
}
