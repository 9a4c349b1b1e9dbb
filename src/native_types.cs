/*
 * Gives the native half's types a C# shape so that Module1 and the tests can point at them, read
 * fields from them and size blocks for them. The six root structs used in the tests take 4 bytes
 * each: Create writes a nonzero value into the slot, and Free writes 0 back. _GUID takes 16 bytes
 * to match a Guid's byte array. TypeID lists the type codes that GetTypeId returns for add-in
 * parameters. Only the structs that the code reads or writes carry fields.
 */
using System.Runtime.InteropServices;

// The native half's types. Module1 only points at most of them, so they stay empty; where it
// writes bytes into one, the struct has that size, and where a native reads a field, that field.

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ObjectRoot {
}

/// <summary>
/// A root is a 4-byte slot, which is why the tests can use an int local as one.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ArrayRoot {
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct MethodRoot {
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct TypeRoot {
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CalculateMatrixRoot {
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct MatrixRoot {
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct UpdateStressesRoot {
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CalculateRoot {
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct MessageRoot {
}

/// <summary>
/// 16 bytes, the length of Guid.ToByteArray, so those bytes can be read as a _GUID.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _GUID {
}

internal struct SetupExternalDocumentAccess {
}

internal struct GID {
}

internal struct _EXCEPTION_POINTERS {
}

internal enum DataParamType {
}

/// <summary>
/// __eUninitialized has the value 0, so a zero-filled static starts uninitialized.
/// </summary>
internal enum __enative_startup_state {
    __eUninitialized,
    __eInitialized
}

namespace std {
    /// <summary>
    /// length is a count of characters rather than a terminator, so "a\0b" with length 3 converts
    /// with its embedded null intact.
    /// </summary>
    internal unsafe struct wstring {
        internal char* chars;
        internal uint length;
    }

    internal unsafe struct aa {
        /// <summary>
        /// The tests check that DestroyFormatView sets block to null.
        /// </summary>
        internal void* block;
    }

    internal unsafe struct bk {
        /// <summary>
        /// Paired with count: CreateParamArray makes one item per input value, and an empty input
        /// gives a count of 0.
        /// </summary>
        internal DataParamType* items;
        internal uint count;
    }

    internal struct r {
    }

    internal struct _Generic_error_category {
    }

    internal struct _Iostream_error_category {
    }

    internal struct _System_error_category {
    }

    internal struct _Ignore {
    }
}

namespace std.locale {
    internal struct id {
    }
}

namespace gtl {
    internal unsafe struct w {
        /// <summary>
        /// GetObjectType reads this field from offset 4 of an ObjectImpl.
        /// </summary>
        internal ixtador.external.Type* target;
    }

    internal struct ad {
    }

    internal struct ab {
    }

    internal struct status {
    }

    internal struct handle_ref_counter {
    }

    internal struct not_copyable {
    }
}

namespace math {
    internal struct bo {
    }

    internal struct bp {
    }

    internal struct bq {
    }

    internal struct br {
    }

    internal struct bs {
    }

    internal struct bt {
    }

    internal struct bu {
    }

    internal struct bv {
    }

    internal struct bw {
    }

    internal struct bx {
    }

    internal struct bz {
    }

    internal struct ca {
    }

    internal struct cb {
    }

    internal struct cc {
    }

    internal struct cd {
    }

    internal struct ce {
    }

    internal struct cf {
    }

    internal struct cg {
    }

    internal struct ch {
    }

    internal struct ci {
    }

    internal struct cj {
    }

    internal struct ck {
    }

    internal struct cl {
    }

    internal struct cm {
    }

    internal struct cn {
    }

    internal struct co {
    }

    internal struct cp {
    }
}

namespace math.fpu {
    internal struct Exception {
    }
}

namespace sys.thread {
    internal struct da {
    }
}

namespace str.fmt {
    internal struct am {
    }

    internal struct an {
    }
}

namespace ixtador.external {
    /// <summary>
    /// Invalid has the value 0 and is what GetTypeId returns for unsupported types such as float,
    /// by-ref int, or Stresses not passed by ref.
    /// </summary>
    internal enum TypeID {
        Invalid,
        Void,
        Double,
        UInt,
        Int,
        String,
        Matrix,
        Stresses
    }

    internal unsafe struct Method {
        /// <summary>
        /// DeleteMethod with flag 0 sets this to null.
        /// </summary>
        internal impl.IMethodImpl* impl;
    }

    /// <summary>
    /// Same 4-byte size as TypeRoot, so ReleaseType and DeleteType can treat a Type's bytes as its
    /// root.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct Type {
    }

    /// <summary>
    /// Its first 4 bytes receive the FPU control word saved by InitScopedFpuException.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ScopedFPUException {
    }

    internal struct Argument {
    }

    internal struct Signature {
    }

    internal struct MethodArguments {
    }

    internal struct Object {
    }
}

namespace ixtador.external.impl {
    internal struct IMethodArgumentsImpl {
    }

    internal struct MethodArgumentsImpl {
    }

    internal struct IMethodImpl {
    }

    internal struct IObjectImpl {
    }

    internal struct ObjectImpl {
    }
}
