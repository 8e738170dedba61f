// Stand-in for the interop runtime's object base, class pointer store and native exception (Il2CppInterop.Runtime).
namespace Il2CppInterop.Runtime;

/// <summary>Keeps the native object pointer that a proxy wraps.</summary>
public class Il2CppObjectBase(nint pointer)
{
    public nint Pointer { get; } = pointer;
}

public static class Il2CppClassPointerStore<T>
{
    public static nint NativeClassPtr;
}

/// <summary>A native exception raised inside the il2cpp runtime, carrying its message.</summary>
public sealed class Il2CppException(nint exception) : Exception(IL2CPP.ExceptionMessage(exception))
{
    public static void RaiseExceptionIfNecessary(nint returnedException)
    {
        if (returnedException != 0)
            throw new Il2CppException(returnedException);
    }
}
