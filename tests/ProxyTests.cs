/*
 * Checks the attribute proxies against the stub runtime. Each test creates a native object through
 * a proxy constructor and wraps the same pointer in a second proxy. It then reads the class
 * pointer at the object's start or calls a member through the runtime. The last test checks that
 * an invoke on an object of the wrong class comes back as an Il2CppException.
 */
using System.Runtime.InteropServices;
using Il2CppInterop.Runtime;
using Il2CppMicrosoft.CodeAnalysis;
using Il2CppSystem.Diagnostics.CodeAnalysis;
using Il2CppSystem.Runtime.CompilerServices;
using Xunit;

namespace Tests;

public class ProxyTests
{
    /// <summary>
    /// Reads the object's first pointer-sized word, where il2cpp_object_new stores the class
    /// pointer; a null proxy throws NullReferenceException first.
    /// </summary>
    private static nint NativeClassOf(Il2CppObjectBase proxy) => Marshal.ReadIntPtr(IL2CPP.Il2CppObjectBaseToPtrNotNull(proxy));

    [Fact]
    public void EmbeddedAttributeAllocatesAndWrapsNativeObject()
    {
        var created = new EmbeddedAttribute();
        // Wrapping an existing pointer allocates nothing, so the class read below is the one
        // written when `created` was allocated.
        var wrapped = new EmbeddedAttribute(created.Pointer);

        Assert.Equal(IL2CPP.GetIl2CppClass("protobuf-net.Core.dll", "Microsoft.CodeAnalysis", "EmbeddedAttribute"), NativeClassOf(wrapped));
        // GetIl2CppClass returns 0 on a failed lookup, so this keeps two zeros from passing the
        // equality above.
        Assert.NotEqual(0, NativeClassOf(wrapped));
    }

    [Fact]
    public void IsUnmanagedAttributeAllocatesAndWrapsNativeObject()
    {
        var created = new IsUnmanagedAttribute();
        var wrapped = new IsUnmanagedAttribute(created.Pointer);

        Assert.Equal(IL2CPP.GetIl2CppClass("protobuf-net.Core.dll", "System.Runtime.CompilerServices", "IsUnmanagedAttribute"), NativeClassOf(wrapped));
        Assert.NotEqual(0, NativeClassOf(wrapped));
    }

    [Fact]
    public void MemberTypesReadsBackTheFlagsGivenToTheConstructor()
    {
        var created = new DynamicallyAccessedMembersAttribute(DynamicallyAccessedMemberTypes.PublicMethods | DynamicallyAccessedMemberTypes.PublicFields);

        // A fresh wrapper has only the pointer, so reading 0x28 (PublicMethods 0x8 | PublicFields
        // 0x20) shows the flags live in native memory.
        Assert.Equal(0x28, (int)new DynamicallyAccessedMembersAttribute(created.Pointer).MemberTypes);
    }

    [Fact]
    public void BackingFieldWriteIsSeenByTheNativeGetter()
    {
        var attribute = new DynamicallyAccessedMembersAttribute(DynamicallyAccessedMemberTypes.PublicConstructors);
        Assert.Equal(DynamicallyAccessedMemberTypes.PublicConstructors, attribute._MemberTypes_k__BackingField);

        attribute._MemberTypes_k__BackingField = DynamicallyAccessedMemberTypes.All;

        Assert.Equal(DynamicallyAccessedMemberTypes.All, attribute.MemberTypes);
    }

    [Fact]
    public void NativeExceptionIsRaisedAsIl2CppException()
    {
        // Wraps an EmbeddedAttribute object as a members attribute, so the getter's invoke finds a
        // class that differs from the method's.
        var wrongClass = new DynamicallyAccessedMembersAttribute(new EmbeddedAttribute().Pointer);

        var exception = Assert.Throws<Il2CppException>(() => wrongClass.MemberTypes);

        // The stub's message names both classes, as in "An object of
        // Microsoft.CodeAnalysis.EmbeddedAttribute is not a …".
        Assert.Contains("EmbeddedAttribute", exception.Message);
    }
}
