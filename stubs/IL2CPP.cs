// Stand-in for the interop runtime's IL2CPP class and, behind it, the game's il2cpp runtime: a small native image
// "protobuf-net.Core.dll" with just the classes, methods and field that the proxies look up. Native objects live in
// unmanaged memory, the class pointer first and fields after the header; class, method and field pointers are
// 1-based indexes into the tables below, and 0 means "not found".
using System.Runtime.InteropServices;

namespace Il2CppInterop.Runtime;

public static unsafe class IL2CPP
{
    private const int HeaderSize = 16;

    private record NativeClass(string Assembly, string Namespace, string Name);
    private record NativeMethod(nint Class, int Token, Func<nint, nint, nint> Body);
    private record NativeField(nint Class, string Name);

    private static readonly List<NativeClass> Classes = [];
    private static readonly List<NativeMethod> Methods = [];
    private static readonly List<NativeField> Fields = [];
    private static readonly nint ExceptionClass;

    static IL2CPP()
    {
        const string image = "protobuf-net.Core.dll";
        ExceptionClass = AddClass("mscorlib.dll", "System", "Exception");
        Methods.Add(new(AddClass(image, "Microsoft.CodeAnalysis", "EmbeddedAttribute"), 100663297, (obj, args) => 0));
        Methods.Add(new(AddClass(image, "System.Runtime.CompilerServices", "IsUnmanagedAttribute"), 100663298, (obj, args) => 0));
        nint memberTypes = AddClass(image, "System.Diagnostics.CodeAnalysis", "DynamicallyAccessedMemberTypes");
        nint attribute = AddClass(image, "System.Diagnostics.CodeAnalysis", "DynamicallyAccessedMembersAttribute");
        Fields.Add(new(attribute, "<MemberTypes>k__BackingField"));
        Methods.Add(new(attribute, 100663300, (obj, args) => { *(int*)(obj + HeaderSize) = *(int*)((nint*)args)[0]; return 0; }));
        Methods.Add(new(attribute, 100663301, (obj, args) => Box(memberTypes, *(int*)(obj + HeaderSize))));
    }

    private static nint AddClass(string assembly, string @namespace, string name)
    {
        Classes.Add(new(assembly, @namespace, name));
        return Classes.Count;
    }

    private static nint Box(nint klass, int value)
    {
        nint obj = il2cpp_object_new(klass);
        *(int*)il2cpp_object_unbox(obj) = value;
        return obj;
    }

    private static nint NewException(string message)
    {
        nint obj = il2cpp_object_new(ExceptionClass);
        *(nint*)(obj + HeaderSize) = Marshal.StringToHGlobalUni(message);
        return obj;
    }

    internal static string ExceptionMessage(nint exception) => Marshal.PtrToStringUni(*(nint*)(exception + HeaderSize))!;

    private static string ClassName(nint klass)
    {
        NativeClass native = Classes[(int)klass - 1];
        return $"{native.Namespace}.{native.Name}";
    }

    public static nint GetIl2CppClass(string assemblyName, string namespaze, string className) =>
        Classes.FindIndex(c => c.Assembly == assemblyName && c.Namespace == namespaze && c.Name == className) + 1;

    public static nint GetIl2CppMethodByToken(nint clazz, int token) =>
        Methods.FindIndex(m => m.Class == clazz && m.Token == token) + 1;

    public static nint GetIl2CppField(nint clazz, string fieldName) =>
        Fields.FindIndex(f => f.Class == clazz && f.Name == fieldName) + 1;

    /// <summary>No class of this image has a static constructor to run.</summary>
    public static void il2cpp_runtime_class_init(nint klass)
    {
    }

    /// <summary>Every class here has at most one field, which sits right after the header.</summary>
    public static uint il2cpp_field_get_offset(nint field) => HeaderSize;

    public static nint il2cpp_object_new(nint klass)
    {
        nint obj = (nint)NativeMemory.AllocZeroed((nuint)(HeaderSize + sizeof(nint)));
        *(nint*)obj = klass;
        return obj;
    }

    public static nint il2cpp_object_unbox(nint obj) => obj + HeaderSize;

    public static nint Il2CppObjectBaseToPtrNotNull(Il2CppObjectBase obj) => obj?.Pointer ?? throw new NullReferenceException();

    /// <summary>Runs the method's body on obj; a failure comes back through exc as a native exception, never thrown.</summary>
    public static nint il2cpp_runtime_invoke(nint method, nint obj, void** param, out nint exc)
    {
        exc = 0;
        if (method == 0)
        {
            exc = NewException("Method not found in the image.");
            return 0;
        }
        NativeMethod native = Methods[(int)method - 1];
        nint klass = *(nint*)obj;
        if (klass != native.Class)
        {
            exc = NewException($"An object of {ClassName(klass)} is not a {ClassName(native.Class)}.");
            return 0;
        }
        return native.Body(obj, (nint)param);
    }
}
