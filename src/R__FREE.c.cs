#pragma warning disable 169, 649, 660, 661

using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

// Module1

internal partial class Module1 {
    /// <summary>
    /// FixedAddressValueType keeps each of these statics at one address for the life of the domain,
    /// so pointers taken to them stay valid. uninitialized is swapped from 0 to 1 by the first
    /// DomainUnload that gets past the initialized check, which makes the unload work run at most
    /// once.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int uninitialized;
    /// <summary>
    /// The four Progress.State fields are set back to NotStarted by the matching Reset*InitState
    /// methods, and moduleFlag is cleared by ResetModuleFlag, so a later start-up sees each step as
    /// not yet done.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State firstInitState;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool moduleFlag;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State secondInitState;
    /// <summary>
    /// DomainUnload acts only while initialized is non-zero, and ResetInitialized sets it back to
    /// 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int initialized;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State thirdInitState;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State fourthInitState;
    /// <summary>
    /// Counts slots, not bytes, in the app-domain exit table. _initatexit_app_domain starts it at
    /// 32 slots in a 128-byte block, and _atexit_helper raises it when the table grows.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;
    /// <summary>
    /// Both table pointers are stored in encoded form. The slots in use run from begin up to, but
    /// not including, end, so begin equal to end means an empty table.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void** __onexitbegin_app_domain;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void** __onexitend_app_domain;
    /// <summary>
    /// Raw value of the GCHandle behind the module lock. GetLockObject rebuilds a GCHandle from it
    /// only when it is not null.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* lockHandle;
    /// <summary>
    /// Counts InitLock calls not yet matched by TermLock. AddLockReference resets it to 0 whenever
    /// it has to create a new lock object.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int lockRefCount;

    /// <summary>
    /// The exit-table pointers are kept encoded. Each stored value must pass through DecodePointer
    /// before it is used as an address, and each new address through EncodePointer before it is
    /// stored, as _atexit_helper does.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCritical]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* DecodePointer(void* Ptr);


    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCritical]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* EncodePointer(void* Ptr);


    /// <summary>
    /// Methods marked Unmanaged with PreserveSig have native bodies in this module, and the managed
    /// declaration only fixes their signature. Most of them take a pointer to the object they work
    /// on as the first argument.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ixtador.external.Argument* ConstructArgument(ixtador.external.Argument* p0, ixtador.external.TypeID p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ixtador.external.Signature* ConstructSignature(ixtador.external.Signature* p0, ixtador.external.Argument p1, ixtador.external.Argument p2, ixtador.external.Argument p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ixtador.external.Argument* FetchSignatureArgument(ixtador.external.Signature* p0, ixtador.external.Argument* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetSignatureArgumentCount(ixtador.external.Signature* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ixtador.external.Argument* GetSignatureArgument(ixtador.external.Signature* p0, ixtador.external.Argument* p1, int p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ixtador.external.impl.IMethodArgumentsImpl* GetMethodArgumentsImpl(ixtador.external.MethodArguments* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ixtador.external.Method* ConstructMethod(ixtador.external.Method* p0, ixtador.external.impl.IMethodImpl* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ixtador.external.impl.IMethodImpl* GetMethodImpl(ixtador.external.Method* p0);

    /// <summary>
    /// Deletes the implementation object the Method points to and nulls the field, leaving the
    /// Method's own memory in place. DeleteMethod calls this first and frees the Method itself only
    /// when bit 0 of its flags is set.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void ReleaseMethod(ixtador.external.Method* p0) {
        delete(p0->impl);
        p0->impl = null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ixtador.external.Object* ConstructObject(ixtador.external.Object* p0, ixtador.external.impl.IObjectImpl* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ixtador.external.impl.IObjectImpl* GetObjectImpl(ixtador.external.Object* p0);

    /// <summary>
    /// The length counts characters without the terminating zero, as ConstructString stores it.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe uint GetStringLength(std.wstring* p0) {
        return p0->length;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AssignStringRef(std.r* p0, std.wstring* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AssignStringRefSize(std.r* p0, uint p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyComponentVector(gtl.ad* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe gtl.ab* ConstructMethodHandle(gtl.ab* p0, ixtador.external.Method* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyMethodHandle(gtl.ab* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe gtl.w* ConstructTypeHandle(gtl.w* p0, ixtador.external.Type* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyTypeHandle(gtl.w* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe gtl.w* AssignTypeHandle(gtl.w* p0, gtl.w* p1);

    /// <summary>
    /// Returns the handle's target field unchanged. GetObjectType uses it on the handle that sits 4
    /// bytes into an ObjectImpl.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe ixtador.external.Type* GetTypeHandleTarget(gtl.w* p0) {
        return p0->target;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ixtador.external.Type* GetInvalidType();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* LockStringBuffer(std.wstring* p0, uint p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* FindCharacter(char* p0, char* p1, char* p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void InitDouble(double* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void InitInt(int* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void InitUInt(uint* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe gtl.status* StatusErrorDouble(gtl.status* p0, std.wstring* p1, double* p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe gtl.status* StatusErrorInt(gtl.status* p0, std.wstring* p1, int* p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.wstring* FormatStringInt(std.wstring* p0, int* p1, std.wstring* p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool IsStringNotEmpty(std.wstring* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe gtl.status* StatusErrorFormat(gtl.status* p0, int* p1, std.wstring* p2, std.wstring* p3, std.wstring* p4, std.wstring* p5, std.wstring* p6);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.wstring* DeriveString(std.wstring* p0, std.wstring* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe gtl.status* StatusErrorFormat(gtl.status* p0, std.wstring* p1, std.wstring* p2, std.wstring* p3, std.wstring* p4, std.wstring* p5, std.wstring* p6);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.wstring* GetFpuExceptionText(std.wstring* p0, math.fpu.Exception* p1);

    [System.Runtime.InteropServices.DllImport("msvcr120.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern uint GetFpuStatus();


    [System.Runtime.InteropServices.DllImport("msvcr120.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool CheckFpuException(math.fpu.Exception* p0, uint p1);


    [System.Runtime.InteropServices.DllImport("msvcr120.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe math.fpu.Exception* ConstructFpuException(math.fpu.Exception* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.wstring* ConstructString(std.wstring* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool IsStatusOk(gtl.status* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe gtl.status* MoveStatus(gtl.status* p0, gtl.status* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe gtl.handle_ref_counter* ConstructRefCounter(gtl.handle_ref_counter* p0);


    [System.Runtime.InteropServices.DllImport("msvcr120.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void NativeDelete(void* p0);

    /// <summary>
    /// Returns the raw character buffer. as_String pairs it with GetStringLength, so the terminator
    /// never becomes part of the managed copy.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe char* GetStringChars(std.wstring* p0) {
        return p0->chars;
    }

    [System.Runtime.InteropServices.DllImport("msvcr120.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(uint p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe gtl.status* ConstructStatus(gtl.status* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ClearStatus(gtl.status* p0);

    /// <summary>
    /// Frees the character buffer, then resets both fields. Afterwards the struct holds a null
    /// buffer and a length of 0 rather than a pointer to freed memory.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void DestroyString(std.wstring* p0) {
        delete(p0->chars);
        p0->chars = null;
        p0->length = 0U;
    }

    /// <summary>
    /// Frees the block owned by the container and nulls the pointer. DestroyFormatView reuses this
    /// by treating its argument as this container type.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void DestroyContainer(std.aa* p0) {
        delete(p0->block);
        p0->block = null;
    }

    [System.Runtime.InteropServices.DllImport("msvcr120.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe gtl.status* AssignStatus(gtl.status* p0, gtl.status* p1);

    [System.Runtime.InteropServices.DllImport("msvcr120.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern uint SetFpuControl(uint p0);


    [System.Runtime.InteropServices.DllImport("msvcr120.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern uint GetFpuControl();


    /// <summary>
    /// Makes two allocations, the header first and then an item block of p0 * sizeof(DataParamType)
    /// bytes, and records p0 as the count. For p0 = 3 the block holds entries 0 to 2, which
    /// SetParamArrayItem fills.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe std.bk* NewParamArray(uint p0) {
        std.bk* array = (std.bk*)@new((uint)sizeof(std.bk));
        array->items = (DataParamType*)@new(p0 * (uint)sizeof(DataParamType));
        array->count = p0;
        return array;
    }

    /// <summary>
    /// Writes with no bounds check, so p1 must be below the count the array was created with.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void SetParamArrayItem(std.bk* p0, uint p1, DataParamType p2) {
        p0->items[p1] = p2;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DeleteParamArray(std.bk* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool IsMissingValue(double* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void Undefine();


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* NewDataArray(uint p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DeleteDataArray(uint p0, void* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void InitDataScalar();


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double InitDataValue(void* p0, double p1, double p2, DataParamType p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyDataScalar(void* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double GetDataArrayItem(void* p0, uint p1, DataParamType p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* OpenData(std.wstring* p0, uint p1, uint p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetDataArrayItem(void* p0, uint p1, DataParamType p2, double p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* NewDataMatrix(DataParamType p0, std.bk* p1, uint p2);

    /// <summary>
    /// Reinterprets the bits without a range check: 5 stays 5, while -1 becomes 4294967295.
    /// CreateParamArray uses it to compare its uint index with an int length.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static uint as_unsigned(int p0) {
        return (uint)p0;
    }

    /// <summary>
    /// Every InitLimit* method derives its limit from this processor count.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static int GetNativeCount() {
        return Environment.ProcessorCount;
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe math.bo* InitBo(math.bo* p0, double* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe math.bp* InitBp(math.bp* p0, double* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe math.bq* InitBq(math.bq* p0, double* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe math.br* InitBr(math.br* p0, double* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe math.bs* InitBs(math.bs* p0, double* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe math.bt* InitBt(math.bt* p0, double* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe math.bu* InitBu(math.bu* p0, double* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe math.bv* InitBv(math.bv* p0, double* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe math.bw* InitBw(math.bw* p0, double* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe math.bx* InitBx(math.bx* p0, double* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe math.bz* InitBz(math.bz* p0, double* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe math.ca* InitCa(math.ca* p0, double* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe math.cb* InitCb(math.cb* p0, double* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe math.cc* InitCc(math.cc* p0, double* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe math.cd* InitCd(math.cd* p0, double* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe math.ce* InitCe(math.ce* p0, double* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe math.cf* InitCf(math.cf* p0, double* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe math.cg* InitCg(math.cg* p0, double* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe math.ch* InitCh(math.ch* p0, double* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe math.ci* InitCi(math.ci* p0, double* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe math.cj* InitCj(math.cj* p0, double* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe math.ck* InitCk(math.ck* p0, double* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe math.cl* InitCl(math.cl* p0, double* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe math.cm* InitCm(math.cm* p0, double* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe math.cn* InitCn(math.cn* p0, double* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe math.co* InitCo(math.co* p0, double* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe math.cp* InitCp(math.cp* p0, double* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.wstring* ConcatStrings(std.wstring* p0, std.wstring* p1, std.wstring* p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReleaseThreadState(sys.thread.da* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SetupExternalDocumentAccess* ConstructSetupExternalDocumentAccess(SetupExternalDocumentAccess* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sys.thread.da* InitThreadState(sys.thread.da* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* NewNativeArray1(uint p0);


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* NewNativeArray2(uint p0);


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* NewNativeArray3(uint p0);


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* NewNativeArray4(uint p0);


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern double MissingDouble();


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* NewNativeArray5(uint p0);

    /// <summary>
    /// Compares the range that starts at p0 and ends just before p1 with the range that starts at
    /// p2, one double at a time, and stops at the first difference. An empty range (p0 equal to p1)
    /// returns true. The test uses !=, so a NaN in both ranges counts as a difference, and 0.0
    /// equals -0.0.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ValuesEqual(double* p0, double* p1, double* p2) {
        for (; p0 != p1; p0 = p0 + 1, p2 = p2 + 1) {
            if (*p0 != *p2) {
                return false;
            }
        }
        return true;
    }

    [System.Runtime.InteropServices.DllImport("EG.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void MpC(double* p0, double p1, int p2, int p3);


    [System.Runtime.InteropServices.DllImport("EG.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void MxC(double* p0, double p1, int p2, int p3);

    [System.Runtime.InteropServices.DllImport("EG.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double fVxV2C(double* p0, double* p1, int p2);

    [System.Runtime.InteropServices.DllImport("EG.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VxV2M(double* p0, double* p1, double* p2, int p3);


    [System.Runtime.InteropServices.DllImport("EG.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void MtM(double* p0, double* p1, int p2, int p3);


    [System.Runtime.InteropServices.DllImport("EG.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void MmM(double* p0, double* p1, int p2, int p3);

    [System.Runtime.InteropServices.DllImport("EG.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void MpM(double* p0, double* p1, int p2, int p3);


    [System.Runtime.InteropServices.DllImport("EG.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void MxM(double* p0, double* p1, double* p2, int p3, int p4, int p5);


    [System.Runtime.InteropServices.DllImport("EG.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void NULLM(double* p0, int p1, int p2);

    /// <summary>
    /// AllocMatrixData and FreeMatrixData use this pair, so matrix blocks must be released with
    /// free, not with delete.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcr120.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void free(void* p0);

    [System.Runtime.InteropServices.DllImport("msvcr120.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* malloc(uint p0);

    /// <summary>
    /// Counts characters up to the zero terminator, then copies them and the terminator into a new
    /// buffer of (length + 1) * 2 bytes. For "abc" the length is 3 and 8 bytes are copied. An empty
    /// input still gets a 2-byte buffer that holds only the terminator. p1 must be zero-terminated,
    /// because the counting loop stops only at a zero character.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe std.wstring* ConstructString(std.wstring* p0, char* p1) {
        uint length = 0U;
        uint byteCount;
        while (p1[length] != '\0') {
            length = length + 1;
        }
        byteCount = (length + 1U) * 2U;
        p0->chars = (char*)@new(byteCount);
        Buffer.MemoryCopy(p1, p0->chars, byteCount, byteCount);
        // length excludes the terminator, which matches what GetStringLength and as_String expect.
        p0->length = length;
        return p0;
    }

    [System.Runtime.InteropServices.DllImport("msvcr120.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.locale.id* ConstructLocaleId(std.locale.id* p0, uint p1);


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std._Generic_error_category* ConstructGenericErrorCategory(std._Generic_error_category* p0);


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyGenericErrorCategory(std._Generic_error_category* p0);


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std._Iostream_error_category* ConstructIostreamErrorCategory(std._Iostream_error_category* p0);


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyIostreamErrorCategory(std._Iostream_error_category* p0);


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std._System_error_category* ConstructSystemErrorCategory(std._System_error_category* p0);


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroySystemErrorCategory(std._System_error_category* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std._Ignore* ConstructIgnore(std._Ignore* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern uint GetNativeValue();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GID* ConstructGid(GID* p0, uint p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.aa* SwapContainer(std.aa* p0, std.aa* p1);


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();

    [System.Runtime.InteropServices.DllImport("msvcr120.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void _amsg_exit(int p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    [System.Runtime.InteropServices.DllImport("msvcr120.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    [System.Runtime.InteropServices.DllImport("msvcr120.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [System.Runtime.InteropServices.DllImport("msvcr120.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();


    /// <summary>
    /// Builds a managed string from exactly length characters, read from the start of the buffer.
    /// Anything after them, including the terminator, is left out, and the uint length is cast to
    /// int for the constructor.
    /// </summary>
    internal static unsafe string as_String(std.wstring* value) {
        return new string(GetStringChars(value), 0, (int)GetStringLength(value));
    }

    /// <summary>
    /// Tests the type against each supported type in turn and returns on the first match. Any other
    /// type maps to Invalid, and so do the by-ref forms of the other types, such as ref double.
    /// </summary>
    internal static ixtador.external.TypeID GetTypeId(System.Type pType) {
        if (pType.Equals(typeof(double)))
            return ixtador.external.TypeID.Double;
        if (pType.Equals(typeof(void)))
            return ixtador.external.TypeID.Void;
        if (pType.Equals(typeof(uint)))
            return ixtador.external.TypeID.UInt;
        if (pType.Equals(typeof(int)))
            return ixtador.external.TypeID.Int;
        if (pType.Equals(typeof(string)))
            return ixtador.external.TypeID.String;
        if (pType.Equals(typeof(Ixtador.Matrix)))
            return ixtador.external.TypeID.Matrix;
        // Stresses is recognised only as a by-ref parameter whose element type is Ixtador.Stresses.
        if ((pType.IsByRef) && (pType.GetElementType() == typeof(Ixtador.Stresses)))
            return ixtador.external.TypeID.Stresses;

        return ixtador.external.TypeID.Invalid;
    }

    /// <summary>
    /// Public instance members only, so reflection lookups that use these flags skip static and
    /// non-public members.
    /// </summary>
    internal static System.Reflection.BindingFlags GetPublicInstanceFlags() {
        return (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
    }

    /// <summary>
    /// Stores the value GetFpuControl returns in the first four bytes of the object and returns the
    /// same pointer.
    /// </summary>
    internal static unsafe ixtador.external.ScopedFPUException* InitScopedFpuException(ixtador.external.ScopedFPUException* self) {
        *(int*)self = (int)GetFpuControl();
        return self;
    }

    /// <summary>
    /// Allocates 12 bytes for the native object and constructs it through
    /// ConstructMethodArgumentsImpl. The finally block releases the memory when construction
    /// throws, so no half-built allocation leaks. A null allocation returns null without
    /// constructing.
    /// </summary>
    internal static unsafe ixtador.external.impl.IMethodArgumentsImpl* CreateMethodArgumentsImpl_() {
        ixtador.external.impl.MethodArgumentsImpl* instance;
        bool constructed;
        instance = (ixtador.external.impl.MethodArgumentsImpl*)@new(12U);
        constructed = false;
        ixtador.external.impl.MethodArgumentsImpl* result;
        try {
            if (instance != null) {
                result = ConstructMethodArgumentsImpl(instance);
            }
            else {
                result = null;
            }
            constructed = true;
        }
        finally {
            if (!(constructed)) {
                delete(instance);
            }
        }
        // The cast only reinterprets the pointer. A null result from a failed allocation passes
        // through as a null interface pointer.
        return (ixtador.external.impl.IMethodArgumentsImpl*)result;
    }

    /// <summary>
    /// The type handle sits 4 bytes into the ObjectImpl, and its target is returned as it is.
    /// </summary>
    internal static unsafe ixtador.external.Type* GetObjectType(ixtador.external.impl.ObjectImpl* self) {
        return GetTypeHandleTarget((gtl.w*)((nint)self + 4));
    }

    /// <summary>
    /// Uses the same allocate-construct-release-on-throw pattern, here with
    /// ConstructCalculateMatrixImpl as the constructor.
    /// </summary>
    internal static unsafe ixtador.external.impl.ICalculateMatrixImpl* CreateCalculateMatrixImpl_() {
        ixtador.external.impl.CalculateMatrixImpl* instance;
        bool constructed;
        instance = (ixtador.external.impl.CalculateMatrixImpl*)@new(12U);
        constructed = false;
        ixtador.external.impl.CalculateMatrixImpl* result;
        try {
            if (instance != null) {
                result = ConstructCalculateMatrixImpl(instance);
            }
            else {
                result = null;
            }
            constructed = true;
        }
        finally {
            if (!(constructed)) {
                delete(instance);
            }
        }
        return (ixtador.external.impl.ICalculateMatrixImpl*)result;
    }

    /// <summary>
    /// True when the delegate root stored 4 bytes into the object has a non-null target. A freshly
    /// created root has none, so this stays false until SetCalculateMatrixRoot stores a delegate.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasCalculateMatrixFunctor(ixtador.external.impl.CalculateMatrixImpl* self) {
        return (GetCalculateMatrixRoot((CalculateMatrixRoot*)((nint)self + 4)) != null);
    }

    /// <summary>
    /// Uses the same allocate-construct-release-on-throw pattern, here with
    /// ConstructUpdateStressesImpl as the constructor.
    /// </summary>
    internal static unsafe ixtador.external.impl.IUpdateStressesImpl* CreateUpdateStressesImpl_() {
        ixtador.external.impl.UpdateStressesImpl* instance;
        bool constructed;
        instance = (ixtador.external.impl.UpdateStressesImpl*)@new(12U);
        constructed = false;
        ixtador.external.impl.UpdateStressesImpl* result;
        try {
            if (instance != null) {
                result = ConstructUpdateStressesImpl(instance);
            }
            else {
                result = null;
            }
            constructed = true;
        }
        finally {
            if (!(constructed)) {
                delete(instance);
            }
        }
        return (ixtador.external.impl.IUpdateStressesImpl*)result;
    }

    /// <summary>
    /// Same test as HasCalculateMatrixFunctor, applied to the update-stresses root 4 bytes into the
    /// object.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasUpdateStressesFunctor(ixtador.external.impl.UpdateStressesImpl* self) {
        return (GetUpdateStressesRoot((UpdateStressesRoot*)((nint)self + 4)) != null);
    }

    /// <summary>
    /// Same test again, applied to the calculate root 4 bytes into the functor object.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasCalculateFunctor(ixtador.external.impl.DelegateFunctorImpl* self) {
        return (GetCalculateRoot((CalculateRoot*)((nint)self + 4)) != null);
    }

    /// <summary>
    /// Allocates a normal GCHandle with a null target and stores the handle value in the first four
    /// bytes of the struct as a 32-bit integer. The handle keeps any later target reachable until
    /// FreeObjectRoot runs.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe ObjectRoot* CreateObjectRoot(ObjectRoot* self) {
        IntPtr intPtr;
        intPtr = (nint)GCHandle.Alloc((object)(null));
        *(int*)self = (int)intPtr.ToPointer();
        return self;
    }

    /// <summary>
    /// Frees the handle and zeroes the stored value. It must run exactly once for each
    /// CreateObjectRoot, because after it Set and Get on this struct have no live handle to work
    /// with.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeObjectRoot(ObjectRoot* self) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        gcHandle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Replaces the target of the existing handle. The handle value in the struct does not change,
    /// so anyone holding the struct still reaches the new target.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ObjectRoot* SetObjectRoot(ObjectRoot* self, object value) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        gcHandle.Target = (object)value;
        return self;
    }

    /// <summary>
    /// Returns the current target, which stays null until a Set call stores an object.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe object GetObjectRoot(ObjectRoot* self) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        return gcHandle.Target;
    }

    /// <summary>
    /// Performs the same read as GetObjectRoot and returns the target unchanged.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe object GetObjectRootConst(ObjectRoot* self) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        return gcHandle.Target;
    }

    /// <summary>
    /// Uses the object-root scheme with the target typed as object[]. SetArrayRoot accepts only
    /// object[] values, so the cast in GetArrayRoot matches what was stored, and a root never set
    /// returns null.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe ArrayRoot* CreateArrayRoot(ArrayRoot* self) {
        IntPtr intPtr;
        intPtr = (nint)GCHandle.Alloc((object)(null));
        *(int*)self = (int)intPtr.ToPointer();
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeArrayRoot(ArrayRoot* self) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        gcHandle.Free();
        *(int*)self = 0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ArrayRoot* SetArrayRoot(ArrayRoot* self, object[] value) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        gcHandle.Target = (object)value;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe object[] GetArrayRoot(ArrayRoot* self) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        return (object[])gcHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe object[] GetArrayRootConst(ArrayRoot* self) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        return (object[])gcHandle.Target;
    }

    /// <summary>
    /// Uses the same handle scheme for a MethodInfo target. The getters cast the target back to
    /// MethodInfo.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe MethodRoot* CreateMethodRoot(MethodRoot* self) {
        IntPtr intPtr;
        intPtr = (nint)GCHandle.Alloc((object)(null));
        *(int*)self = (int)intPtr.ToPointer();
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeMethodRoot(MethodRoot* self) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        gcHandle.Free();
        *(int*)self = 0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe MethodRoot* SetMethodRoot(MethodRoot* self, MethodInfo value) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        gcHandle.Target = (object)value;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe MethodInfo GetMethodRoot(MethodRoot* self) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        return (MethodInfo)gcHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe MethodInfo GetMethodRootConst(MethodRoot* self) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        return (MethodInfo)gcHandle.Target;
    }

    /// <summary>
    /// Uses the same handle scheme for a Type target.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe TypeRoot* CreateTypeRoot(TypeRoot* self) {
        IntPtr intPtr;
        intPtr = (nint)GCHandle.Alloc((object)(null));
        *(int*)self = (int)intPtr.ToPointer();
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeTypeRoot(TypeRoot* self) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        gcHandle.Free();
        *(int*)self = 0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe TypeRoot* SetTypeRoot(TypeRoot* self, Type value) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        gcHandle.Target = (object)value;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe Type GetTypeRoot(TypeRoot* self) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        return (Type)gcHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Type GetTypeRootConst(TypeRoot* self) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        return (Type)gcHandle.Target;
    }

    /// <summary>
    /// Uses the same handle scheme for a FnCalculateMatrix delegate. HasCalculateMatrixFunctor
    /// tests this root for a non-null target.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe CalculateMatrixRoot* CreateCalculateMatrixRoot(CalculateMatrixRoot* self) {
        IntPtr intPtr;
        intPtr = (nint)GCHandle.Alloc((object)(null));
        *(int*)self = (int)intPtr.ToPointer();
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeCalculateMatrixRoot(CalculateMatrixRoot* self) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        gcHandle.Free();
        *(int*)self = 0;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe CalculateMatrixRoot* SetCalculateMatrixRoot(CalculateMatrixRoot* self, ixtador.external.impl.FnCalculateMatrix value) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        gcHandle.Target = (object)value;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe ixtador.external.impl.FnCalculateMatrix GetCalculateMatrixRoot(CalculateMatrixRoot* self) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        return (ixtador.external.impl.FnCalculateMatrix)gcHandle.Target;
    }

    /// <summary>
    /// Uses the same handle scheme for an Ixtador.Matrix target.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe MatrixRoot* CreateMatrixRoot(MatrixRoot* self) {
        IntPtr intPtr;
        intPtr = (nint)GCHandle.Alloc((object)(null));
        *(int*)self = (int)intPtr.ToPointer();
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeMatrixRoot(MatrixRoot* self) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        gcHandle.Free();
        *(int*)self = 0;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe MatrixRoot* SetMatrixRoot(MatrixRoot* self, Ixtador.Matrix value) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        gcHandle.Target = (object)value;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe Ixtador.Matrix GetMatrixRoot(MatrixRoot* self) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        return (Ixtador.Matrix)gcHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Ixtador.Matrix GetMatrixRootConst(MatrixRoot* self) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        return (Ixtador.Matrix)gcHandle.Target;
    }

    /// <summary>
    /// Uses the same handle scheme for a FnUpdateStresses delegate, which HasUpdateStressesFunctor
    /// checks.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe UpdateStressesRoot* CreateUpdateStressesRoot(UpdateStressesRoot* self) {
        IntPtr intPtr;
        intPtr = (nint)GCHandle.Alloc((object)(null));
        *(int*)self = (int)intPtr.ToPointer();
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeUpdateStressesRoot(UpdateStressesRoot* self) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        gcHandle.Free();
        *(int*)self = 0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe UpdateStressesRoot* SetUpdateStressesRoot(UpdateStressesRoot* self, ixtador.external.impl.FnUpdateStresses value) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        gcHandle.Target = (object)value;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe ixtador.external.impl.FnUpdateStresses GetUpdateStressesRoot(UpdateStressesRoot* self) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        return (ixtador.external.impl.FnUpdateStresses)gcHandle.Target;
    }

    /// <summary>
    /// Uses the same handle scheme for a FnCalculate delegate, which HasCalculateFunctor checks.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe CalculateRoot* CreateCalculateRoot(CalculateRoot* self) {
        IntPtr intPtr;
        intPtr = (nint)GCHandle.Alloc((object)(null));
        *(int*)self = (int)intPtr.ToPointer();
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeCalculateRoot(CalculateRoot* self) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        gcHandle.Free();
        *(int*)self = 0;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe CalculateRoot* SetCalculateRoot(CalculateRoot* self, ixtador.external.impl.FnCalculate value) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        gcHandle.Target = (object)value;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe ixtador.external.impl.FnCalculate GetCalculateRoot(CalculateRoot* self) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        return (ixtador.external.impl.FnCalculate)gcHandle.Target;
    }

    /// <summary>
    /// Bit 0 of flags decides whether the Method's own memory is deleted after its implementation
    /// is released. With flags 1 both are freed, and with flags 0 only the implementation is. The
    /// original address is returned either way, so callers must not use it after a delete.
    /// </summary>
    internal static unsafe void* DeleteMethod(ixtador.external.Method* self, uint flags) {
        ReleaseMethod(self);
        if ((flags & 1U) != (0U)) {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// Uses the same flag convention: bit 0 set means the memory is deleted after ReleaseType runs.
    /// </summary>
    internal static unsafe void* DeleteType(ixtador.external.Type* self, uint flags) {
        ReleaseType(self);
        if ((flags & 1U) != (0U)) {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// Unboxes the root's target, so the target must be a boxed double. A boxed int throws
    /// InvalidCastException, and a null target throws NullReferenceException.
    /// </summary>
    internal static unsafe double GetRootDouble(ObjectRoot* gcr) {
        return (double)GetObjectRoot(gcr);
    }

    /// <summary>
    /// The same unboxing rule applies here: the target must be a boxed int.
    /// </summary>
    internal static unsafe int GetRootInt(ObjectRoot* gcr) {
        return (int)GetObjectRoot(gcr);
    }

    /// <summary>
    /// Reinterprets the format view as the container type, so its leading layout must match std.aa
    /// for DestroyContainer to free the right block.
    /// </summary>
    internal static unsafe void DestroyFormatView(str.fmt.am* self) {
        DestroyContainer((std.aa*)self);
    }

    /// <summary>
    /// Reinterprets the object as a wide string, so its leading fields must be the character buffer
    /// and length that DestroyString resets.
    /// </summary>
    internal static unsafe void DestroyFormatString(str.fmt.an* self) {
        DestroyString((std.wstring*)self);
    }

    /// <summary>
    /// Follows the same flag convention as DeleteMethod. The string's buffer is always freed, and
    /// the string struct itself is freed only when bit 0 is set.
    /// </summary>
    internal static unsafe void* DeleteString(std.wstring* self, uint flags) {
        DestroyString(self);
        if ((flags & 1U) != (0U)) {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// Does nothing to the object and returns the same pointer.
    /// </summary>
    internal static unsafe gtl.not_copyable* InitNotCopyable(gtl.not_copyable* self) {
        return self;
    }

    /// <summary>
    /// Processor count minus 1: with 8 processors limitA becomes 7, and with a single processor it
    /// becomes 0.
    /// </summary>
    internal static void InitLimitA() {
        limitA = (uint)(GetNativeCount() - 1);
    }

    /// <summary>
    /// Processor count minus 2: with 8 processors limitB becomes 6. With a single processor the
    /// result is -1, which the uint cast turns into 4294967295.
    /// </summary>
    internal static void InitLimitB() {
        limitB = (uint)(GetNativeCount() - 2);
    }

    /// <summary>
    /// Uses the same minus-2 rule as InitLimitB, for limitC.
    /// </summary>
    internal static void InitLimitC() {
        limitC = (uint)(GetNativeCount() - 2);
    }

    internal static unsafe void* ToPointer(IntPtr mem) {
        return mem.ToPointer();
    }

    /// <summary>
    /// Copies each managed Ixtador.DataParamType into a new native array of the same length,
    /// converting each value by cast. The do-while sits behind an if, so an empty input yields an
    /// array with count 0 and no writes. Three items are written to indexes 0, 1 and 2. The caller
    /// gets the only reference to the new array.
    /// </summary>
    internal static unsafe std.bk* CreateParamArray(Ixtador.DataParamType[] @params) {
        uint dataParamIndex;
        std.bk* localParamArray;
        localParamArray = NewParamArray((uint)@params.GetLength(0));
        dataParamIndex = 0U;
        if (dataParamIndex < as_unsigned(@params.GetLength(0))) {
            do {
                SetParamArrayItem(localParamArray, dataParamIndex, (DataParamType)@params[(int)dataParamIndex]);
                dataParamIndex = dataParamIndex + 1;
            } while ((dataParamIndex < as_unsigned(@params.GetLength(0))));
        }
        return localParamArray;
    }

    /// <summary>
    /// Uses the same minus-1 rule as InitLimitA, for limitD.
    /// </summary>
    internal static void InitLimitD() {
        limitD = (uint)(GetNativeCount() - 1);
    }

    /// <summary>
    /// Uses the same minus-2 rule as InitLimitB, for limitE.
    /// </summary>
    internal static void InitLimitE() {
        limitE = (uint)(GetNativeCount() - 2);
    }

    /// <summary>
    /// Uses the same minus-2 rule as InitLimitB, for limitF.
    /// </summary>
    internal static void InitLimitF() {
        limitF = (uint)(GetNativeCount() - 2);
    }

    /// <summary>
    /// Allocates one block with a 16-byte header followed by the values. The rows go at offset 0,
    /// the columns at offset 4, and offset 8 holds a pointer to the first value at offset 16. For 2
    /// rows and 3 columns that is 6 * 8 + 16 = 64 bytes, with the values in bytes 16 to 63. If
    /// malloc fails, 0 comes back and no header is written, so callers must check for 0 before
    /// reading.
    /// </summary>
    internal static unsafe nint AllocMatrixData(int nRow, int nCol) {
        Ixtador.MatrixData* matData;
        matData = (Ixtador.MatrixData*)malloc((uint)((nRow * nCol) * 8 + 16));
        if (matData != null) {
            *(int*)matData = nRow;
            *(int*)(((nint)matData) + 4) = nCol;
            *(nint*)(((nint)matData) + 8) = (nint)matData + 16;
        }
        return (nint)matData;
    }

    /// <summary>
    /// Frees the block and clears the caller's variable, so the variable no longer holds the freed
    /// address.
    /// </summary>
    internal static unsafe void FreeMatrixData(ref nint mem) {
        free((void*)mem);
        mem = 0;
    }

    /// <summary>
    /// Multiplies the column count at offset 4 by the row count at offset 0, so a 2 by 3 block
    /// gives 6.
    /// </summary>
    internal static unsafe int GetMatrixElementCount(ref IntPtr mem) {
        Ixtador.MatrixData* memCount;
        memCount = (Ixtador.MatrixData*)(mem.ToPointer());
        return (int)(*(int*)(((nint)mem.ToPointer()) + 4) * *(int*)(memCount));
    }

    /// <summary>
    /// Two blocks are equal only when their row and column counts match and every value matches in
    /// order. A 2 by 3 and a 3 by 2 block are unequal even when they hold the same six values.
    /// Blocks with zero elements compare equal, because ValuesEqual gets an empty range.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MatrixDataEquals(ref IntPtr lhs_mem, ref IntPtr rhs_mem) {
        Ixtador.MatrixData* lhsMatData;
        Ixtador.MatrixData* rhsMatData;
        int arraySize;
        double* lhsVals;
        lhsMatData = (Ixtador.MatrixData*)(lhs_mem.ToPointer());
        rhsMatData = (Ixtador.MatrixData*)(rhs_mem.ToPointer());
        if (*(int*)(lhsMatData) == *(int*)(rhsMatData) && *(int*)(((nint)lhsMatData) + 4) == *(int*)(((nint)rhsMatData) + 4)) {
            // Converts the element count to bytes: 6 elements give 48, so the end pointer below
            // lands just past the sixth double.
            arraySize = (int)((uint)GetMatrixElementCount(ref lhs_mem) * 8U);
            lhsVals = (double*)*(nint*)(((nint)lhsMatData) + 8);
            // The range starts at the left block's value pointer and the right values are read
            // from the right block's pointer at offset 8, not from a fixed header offset.
            return (ValuesEqual(lhsVals, (double*)((byte*)lhsVals + arraySize), (double*)(*(nint*)(((nint)rhsMatData) + 8))));
        }
        return false;
    }

    /// <summary>
    /// Returns the length when the block has a single row or a single column: 1 by 5 and 5 by 1
    /// both give 5, and 1 by 1 gives 1 through the first branch. Any other shape, such as 3 by 4,
    /// gives -1.
    /// </summary>
    internal static unsafe int GetVectorLength(ref IntPtr mem) {
        Ixtador.MatrixData* matData;
        matData = (Ixtador.MatrixData*)(mem.ToPointer());
        if (*(int*)(matData) == 1) {
            return *(int*)(((nint)mem.ToPointer()) + 4);
        }
        else if (*(int*)(((nint)mem.ToPointer()) + 4) == 1) {
            return *(int*)(matData);
        }
        return -1;
    }

    /// <summary>
    /// uint.MaxValue and any reason other than 0 or 1 give true. Reasons 0 and 1 give false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsOutsideDllMain() {
        if (__native_dllmain_reason == uint.MaxValue) {
            return true;
        }
        else {
            return __native_dllmain_reason != 1U && __native_dllmain_reason != 0U;
        }
    }

    /// <summary>
    /// Thrown when cleanup fails after a load failure. It carries both the first exception and the
    /// one raised during cleanup, and Cleanup passes null for the second when the thrown object was
    /// not an Exception.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(System.Exception innerException, System.Exception nestedException) {
        throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage) {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, System.Exception innerException) {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// InitializeUninitializer adds DomainUnload through this method, so DomainUnload runs when the
    /// module uninitializer raises its event.
    /// </summary>
    internal static void RegisterUninitializer(System.EventHandler handler) {
        CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Reads the 16-byte structure field by field in the process's byte order: a uint at offset 0,
    /// two ushorts at offsets 4 and 6, then the eight single bytes at offsets 8 to 15.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Guid ToGuid(_GUID* guid) {
        Guid result;
        byte* bytes = (byte*)guid;
        result = new System.Guid(*(uint*)bytes, *(ushort*)(bytes + 4), *(ushort*)(bytes + 6), bytes[8], bytes[9], bytes[10], bytes[11], bytes[12], bytes[13], bytes[14], bytes[15]);
        return result;
    }

    /// <summary>
    /// Always returns 0.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe int KeepAliveCallback(void* cookie) {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// Initialization is needed when a process part exists that is not yet initialized. It is also
    /// needed when a native part exists that is not initialized while the native start-up state is
    /// still __eUninitialized.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    [SecuritySafeCritical]
    internal static bool IsInitializationNeeded() {
        return (HasProcessPart() && !processPartInitialized) || (HasNativePart() && !nativePartInitialized && __native_startup_state == __enative_startup_state.__eUninitialized);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsProcessInitialized() {
        return processInitialized;
    }

    /// <summary>
    /// Each Reset method returns one piece of module state to its starting value. Nothing here
    /// takes the module lock.
    /// </summary>
    internal static void ResetInitialized() {
        initialized = 0;
    }

    internal static void ResetUninitialized() {
        uninitialized = 0;
    }

    internal static void ResetModuleFlag() {
        moduleFlag = false;
    }

    internal static void ResetThirdInitState() {
        thirdInitState = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetSecondInitState() {
        secondInitState = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetFourthInitState() {
        fourthInitState = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetFirstInitState() {
        firstInitState = CrtImplementationDetails.Progress.State.NotStarted;
    }

    /// <summary>
    /// Stores the failure text for this phase before calling InitializeProcess. If
    /// InitializeProcess throws and Initialize catches it with the same self, GetMessageRoot
    /// returns this text.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void InitializeDefaultDomain(CrtImplementationDetails.LanguageSupport* self) {
        SetMessageRoot((MessageRoot*)self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        InitializeProcess();
    }

    /// <summary>
    /// Stores this phase's failure text, then registers DomainUnload so that unloading the domain
    /// runs the exit steps.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void InitializeUninitializer(CrtImplementationDetails.LanguageSupport* self) {
        SetMessageRoot((MessageRoot*)self, "The C++ module failed to load during registration for the unload events.\n");
        RegisterUninitializer(new System.EventHandler(DomainUnload));
    }

    [SecurityCritical]
    internal static void RunAppExitCallback() {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callbacks, then clears processPartInitialized. The native runtime is shut
    /// down through _cexit only when nativeRuntimeStarted is set, after which the start-up state is
    /// reset so a later load can initialize again. nativePartInitialized is always cleared.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int ExitCallback(void* cookie) {
        _exit_callback();
        processPartInitialized = false;
        if (nativeRuntimeStarted) {
            _cexit();
            __native_startup_state = __enative_startup_state.__eUninitialized;
            nativeRuntimeStarted = false;
        }
        nativePartInitialized = false;
        return 0;
    }

    /// <summary>
    /// Runs at most once per module. The Exchange on uninitialized ensures that only the first
    /// unload call past the initialized check does the work. Only the call that brings the shared
    /// count moduleCount to zero runs RunLastModuleExit.
    /// </summary>
    [ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [PrePrepareMethod]
    [SecurityCritical]
    internal static void DomainUnload(object source, System.EventArgs arguments) {
        bool lastModuleToExit;
        // initialized is tested first, so a call made before start-up finished does not spend the
        // one-time Exchange on uninitialized.
        if (initialized != 0 && Interlocked.Exchange(ref uninitialized, 1) == 0) {
            lastModuleToExit = (Interlocked.Decrement(ref moduleCount) == 0);
            // Every module that unloads runs its app exit callback. Only the module that takes
            // moduleCount to zero runs RunLastModuleExit, and it does so after the callback.
            RunAppExitCallback();
            if (lastModuleToExit) {
                RunLastModuleExit();
            }
        }
    }

    /// <summary>
    /// Undoes the moduleCount increment made by Initialize and runs the same exit steps as
    /// DomainUnload. Any exception raised along the way is rethrown as a nested load exception that
    /// also carries innerException, so the first failure stays attached.
    /// </summary>
    [ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void Cleanup(CrtImplementationDetails.LanguageSupport* self, System.Exception innerException) {
        bool lastModuleToExit;
        try {
            lastModuleToExit = (Interlocked.Decrement(ref moduleCount) == 0);
            RunAppExitCallback();
            if (lastModuleToExit) {
                RunLastModuleExit();
            }
        }
        catch (System.Exception ex) {
            ThrowNestedModuleLoadException(innerException, ex);
        }
        catch {
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    /// <summary>
    /// Creates the message root in the first four bytes of the LanguageSupport object. This must
    /// happen before Initialize or any phase stores a message, and DestroyLanguageSupport must run
    /// once afterwards to free the handle.
    /// </summary>
    [SecurityCritical]
    internal static unsafe CrtImplementationDetails.LanguageSupport* ConstructLanguageSupport(CrtImplementationDetails.LanguageSupport* self) {
        CreateMessageRoot((MessageRoot*)self);
        return self;
    }

    [SecurityCritical]
    internal static unsafe void DestroyLanguageSupport(CrtImplementationDetails.LanguageSupport* self) {
        FreeMessageRoot((MessageRoot*)self);
    }

    /// <summary>
    /// moduleCount is raised inside an empty try with the work in its finally. This is a
    /// constrained region, so the increment and the flag cannot be split by a thread abort. The
    /// flag tells the catch handlers whether Cleanup must undo the increment.
    /// </summary>
    [ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void Initialize(CrtImplementationDetails.LanguageSupport* self) {
        bool moduleUninitializerCreated;
        moduleUninitializerCreated = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try {
            // Stores the general message first. A phase that calls SetMessageRoot on the same self
            // replaces it, and the catch blocks report whichever text was stored last.
            SetMessageRoot((MessageRoot*)self, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try {

            }
            finally {
                Interlocked.Increment(ref moduleCount);
                moduleUninitializerCreated = true;
            }
            // Runs only after the count has been raised, so any failure inside the phases reaches
            // a catch with moduleUninitializerCreated set, and Cleanup then balances the count.
            RunStartupPhases(self);
        }
        catch (System.Exception ex) {
            // When the failure came before the increment, such as from the first SetMessageRoot,
            // the flag is still false and Cleanup is skipped, because no count needs undoing.
            if (moduleUninitializerCreated) {
                Cleanup(self, ex);
            }
            // ThrowModuleLoadException always throws, so Initialize never returns normally after a
            // failure.
            ThrowModuleLoadException(GetMessageRoot((MessageRoot*)self), ex);
        }
        catch {
            if (moduleUninitializerCreated) {
                Cleanup(self, null);
            }
            ThrowModuleLoadException(GetMessageRoot((MessageRoot*)self), null);
        }
    }

    /// <summary>
    /// Uses the same handle scheme as the other roots. Its target is the string that Initialize
    /// reports when loading fails.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe MessageRoot* CreateMessageRoot(MessageRoot* self) {
        IntPtr intPtr;
        intPtr = (nint)GCHandle.Alloc((object)(null));
        *(int*)self = (int)intPtr.ToPointer();
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeMessageRoot(MessageRoot* self) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        gcHandle.Free();
        *(int*)self = 0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe MessageRoot* SetMessageRoot(MessageRoot* self, string value) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        gcHandle.Target = (object)value;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe string GetMessageRoot(MessageRoot* self) {
        nint intPtrVal;
        GCHandle gcHandle;
        intPtrVal = new IntPtr(*(int*)self);
        gcHandle = (GCHandle)intPtrVal;
        return (string)gcHandle.Target;
    }

    /// <summary>
    /// Rebuilds the GCHandle from lockHandle and returns it boxed, or returns null when no handle
    /// is stored.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ValueType GetLockObject() {
        IntPtr intPtrVal;
        GCHandle gcHandle;
        if (lockHandle != null) {
            intPtrVal = new IntPtr(lockHandle);
            gcHandle = GCHandle.FromIntPtr(intPtrVal);
            return gcHandle;
        }
        return null;
    }

    /// <summary>
    /// The stored handle is cleared before AllocLockHandle stores the new lock object, so no
    /// earlier handle stays reachable from this field.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void SetLockObject(object value) {
        lockHandle = null;
        AllocLockHandle(value);
    }

    /// <summary>
    /// Whether GetLockTarget returns non-null is the only test for the lock's existence, and
    /// TryEnterLock, TryExitLock and InitLock all rely on it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static bool IsLockCreated() {
        return GetLockTarget() != null;
    }

    /// <summary>
    /// The first reference creates a new lock object and resets the count, so three calls on a
    /// fresh module leave lockRefCount at 3.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void AddLockReference() {
        if (!(IsLockCreated())) {
            SetLockObject(new object());
            lockRefCount = 0;
        }
        lockRefCount = lockRefCount + 1;
    }

    /// <summary>
    /// Only the release that brings the count to zero calls FreeLockHandle. An unmatched extra
    /// release would take the count below zero and never reach zero again.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ReleaseLockReference() {
        lockRefCount = lockRefCount - 1;
        if (lockRefCount == 0) {
            FreeLockHandle();
        }
    }

    /// <summary>
    /// Monitor.Enter throws ArgumentNullException when the target is null. Callers therefore go
    /// through TryEnterLock, which enters only when IsLockCreated is true.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterLock() {
        Monitor.Enter(GetLockTarget());
    }

    /// <summary>
    /// Monitor.Exit throws SynchronizationLockException when the calling thread does not hold the
    /// lock, so it must follow an EnterLock on the same thread.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitLock() {
        Monitor.Exit(GetLockTarget());
    }

    /// <summary>
    /// Returns true only when it entered the lock. _atexit_helper pairs a true result with
    /// TryExitLock in a finally block.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static bool TryEnterLock() {
        bool locked;
        locked = false;
        if (IsLockCreated()) {
            EnterLock();
            locked = true;
        }
        return locked;
    }

    /// <summary>
    /// Exits only when the lock exists, mirroring TryEnterLock. The result says whether Exit was
    /// called.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static bool TryExitLock() {
        bool unlocked;
        unlocked = false;
        if (IsLockCreated()) {
            ExitLock();
            unlocked = true;
        }
        return unlocked;
    }

    /// <summary>
    /// Adds a reference even when the lock already exists, then reports whether a lock object is in
    /// place. Each call needs a matching TermLock.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static bool InitLock() {
        AddLockReference();
        return IsLockCreated();
    }

    /// <summary>
    /// Drops the reference taken by InitLock. Only the release that brings the count to zero frees
    /// the lock handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void TermLock() {
        ReleaseLockReference();
    }

    /// <summary>
    /// Appends func to an exit table of 4-byte slots described by the encoded begin and end
    /// pointers and the slot count. It returns 0 once func is stored. It returns -1 when func is
    /// null, when no lock exists, or when both attempts to grow the table run out of memory.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, void*** __ponexitend_e, void*** __ponexitbegin_e) {
        void** exitBegin;
        void** exitEnd;
        int bytesInUse;
        uint currentBytes;
        uint growBytes;
        uint currentSize;
        uint growSize;
        IntPtr newBlock;
        delegate*<void> registered = null;
        if (func == null) {
            return -1;
        }
        // Every table read and write happens while the module lock is held. Without a lock the
        // method returns -1 and leaves the table as it was.
        if (TryEnterLock()) {
            try {
                try {
                    // Both pointers are stored encoded and must be decoded before the bytes in use
                    // can be computed from their difference.
                    exitBegin = (void**)DecodePointer(*__ponexitbegin_e);
                    exitEnd = (void**)DecodePointer(*__ponexitend_e);
                    bytesInUse = (int)((nint)exitEnd - (nint)exitBegin);
                    // The slots in use are bytesInUse / 4, and the table is full when that number
                    // reaches the slot count. With 32 slots and 128 bytes in use, 31 < 32 and the
                    // table grows. With 31 slots in use it does not.
                    if ((*__pexit_list_size - 1U) < ((uint)bytesInUse >> 2)) {
                        try {
                            // The block grows by its own size, but by at most 2048 bytes at a
                            // time. A 32-slot table of 128 bytes becomes 256 bytes, while a
                            // 1024-slot table of 4096 bytes becomes 6144.
                            currentBytes = *__pexit_list_size * 4U;
                            if (currentBytes < 2048U) {
                                growBytes = currentBytes;
                            }
                            else {
                                growBytes = 2048U;
                            }
                            // ReAllocHGlobal may move the block, so both pointers are rebuilt from
                            // the new base, with the end kept at the same byte offset as before.
                            newBlock = Marshal.ReAllocHGlobal(new IntPtr(exitBegin), new IntPtr((int)(currentBytes + growBytes)));
                            exitEnd = (void**)((byte*)newBlock.ToPointer() + bytesInUse);
                            exitBegin = (void**)newBlock.ToPointer();
                            // The slot count grows by min(size, 512) slots, which equals the
                            // min(size * 4, 2048) bytes added above, so 32 slots become 64 and
                            // 1024 become 1536.
                            currentSize = *__pexit_list_size;
                            if (512U < currentSize) {
                                growSize = 512U;
                            }
                            else {
                                growSize = currentSize;
                            }
                            *__pexit_list_size = currentSize + growSize;
                        }
                        catch (System.OutOfMemoryException) {
                            // As a fallback, the code retries with a smaller block of size*4 + 8
                            // bytes and adds the 2 slots of 4 bytes those 8 bytes hold. A second
                            // OutOfMemoryException is caught by the outer handler, which leaves the
                            // table unchanged and returns -1.
                            newBlock = Marshal.ReAllocHGlobal(new IntPtr(exitBegin), new IntPtr((int)(*__pexit_list_size * 4U + 8U)));
                            exitEnd = (void**)((byte*)newBlock.ToPointer() + bytesInUse);
                            exitBegin = (void**)newBlock.ToPointer();
                            *__pexit_list_size = *__pexit_list_size + 2U;
                        }
                    }
                    *exitEnd = (void*)func;
                    exitEnd = exitEnd + 1;
                    registered = func;
                    *__ponexitbegin_e = (void**)EncodePointer(exitBegin);
                    *__ponexitend_e = (void**)EncodePointer(exitEnd);
                }
                catch (System.OutOfMemoryException) {

                }
            }
            finally {
                // The lock is released on every path. That includes the swallowed
                // OutOfMemoryException, where registered stays null and the method returns -1.
                TryExitLock();
            }
            if (registered != null) {
                return 0;
            }
        }
        return -1;
    }

    /// <summary>
    /// Starts the module's exit table as a 128-byte block of 32 four-byte slots, with begin and end
    /// both pointing at its start in encoded form. Returns 1 when a lock exists and the table was
    /// set up, otherwise 0 with the table fields left as they were.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_m() {
        int initializationResult;
        IntPtr localTable;
        initializationResult = 0;
        if (InitLock()) {
            localTable = Marshal.AllocHGlobal(128);
            __onexitbegin_m = (void**)EncodePointer(localTable.ToPointer());
            __onexitend_m = __onexitbegin_m;
            __exit_list_size_m = 32;
            initializationResult = 1;
        }
        return initializationResult;
    }

    /// <summary>
    /// Sets up the app-domain table the same way, with 32 slots in a 128-byte block, whenever
    /// InitLock reports a lock.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_app_domain() {
        IntPtr localTable;
        if (InitLock()) {
            localTable = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (void**)EncodePointer(localTable.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32;
        }
        return 1;
    }

    /// <summary>
    /// Takes the module from a type defined in this module, so tokens resolved against the handle
    /// refer to this module's metadata.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle() {
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the pointer value as a method metadata token of this module, resolves it to a runtime
    /// method handle and returns that method's native entry point. The token must name a method in
    /// this module, or ResolveMethodHandle throws.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken) {
        IntPtr funcPtr;
        RuntimeMethodHandle methodHandle;
        ModuleHandle currentModuleHandle = GetThisModuleHandle();
        methodHandle = currentModuleHandle.ResolveMethodHandle((int)(methodToken));
        funcPtr = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)funcPtr.ToPointer();
    }
}
