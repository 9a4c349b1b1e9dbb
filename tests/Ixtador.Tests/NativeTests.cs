/*
 * Tests the native-facing helpers. It covers matrix blocks and their shape rules, conversion of
 * native strings, GUIDs and parameter codes to managed values, and the release functions for the
 * native objects. It also checks the start-up limits, the saving of the FPU control word,
 * resolving a method token to code, and the DllMain reason check. Each matrix block is laid out
 * with its element pointer at offset 8 and the elements from offset 16. The helper Block fills the
 * elements through that pointer.
 */
using System;
using System.Reflection;
using Xunit;

public unsafe class NativeTests {
    /// <summary>
    /// Copies values into the elements the block points to. Passing fewer values than rows ×
    /// columns leaves the remaining elements as they were allocated.
    /// </summary>
    static nint Block(int rows, int columns, params double[] values) {
        nint mem = Module1.AllocMatrixData(rows, columns);
        double* data = (double*)*(nint*)(mem + 8);
        for (int i = 0; i < values.Length; i++) {
            data[i] = values[i];
        }
        return mem;
    }

    [Fact]
    public void MatrixBlocksCarryTheirShapeAndCompareByValue() {
        nint lhs = Block(2, 3, 1, 2, 3, 4, 5, 6);
        nint rhs = Block(2, 3, 1, 2, 3, 4, 5, 6);
        // The pointer stored at offset 8 equals the block's address plus 16.
        Assert.Equal(lhs + 16, *(nint*)(lhs + 8));
        Assert.Equal(6, Module1.GetMatrixElementCount(ref lhs));
        // Returns -1 for a 2x3 block, which is neither a single row nor a single column.
        Assert.Equal(-1, Module1.GetVectorLength(ref lhs));
        Assert.True(Module1.MatrixDataEquals(ref lhs, ref rhs));

        ((double*)(rhs + 16))[5] = 6.5;
        // Changing element 5 from 6 to 6.5 is enough to make the blocks unequal.
        Assert.False(Module1.MatrixDataEquals(ref lhs, ref rhs));

        Module1.FreeMatrixData(ref lhs);
        Module1.FreeMatrixData(ref rhs);
        Assert.Equal((nint)0, lhs);
        Assert.Equal((nint)0, rhs);
    }

    [Fact]
    public void BlocksOfAnotherShapeAreNeverEqual() {
        nint wide = Block(2, 3, 1, 2, 3, 4, 5, 6);
        nint tall = Block(3, 2, 1, 2, 3, 4, 5, 6);
        nint row = Block(1, 4);
        nint column = Block(4, 1);
        // Same six values but shapes 2x3 and 3x2, so the blocks are not equal. Likewise 1x4 and
        // 4x1 share a vector length of 4 yet differ, so shape counts and not just element count.
        Assert.False(Module1.MatrixDataEquals(ref wide, ref tall));
        Assert.Equal(4, Module1.GetVectorLength(ref row));
        Assert.Equal(4, Module1.GetVectorLength(ref column));
        Assert.False(Module1.MatrixDataEquals(ref row, ref column));
        Module1.FreeMatrixData(ref wide);
        Module1.FreeMatrixData(ref tall);
        Module1.FreeMatrixData(ref row);
        Module1.FreeMatrixData(ref column);
    }

    [Fact]
    public void NativeValuesBecomeManagedValues() {
        std.wstring text;
        Guid guid = Guid.NewGuid();
        fixed (char* chars = "soil model") {
            Module1.ConstructString(&text, chars);
        }
        fixed (byte* bytes = guid.ToByteArray()) {
            // The 16 bytes of the Guid read as a _GUID convert back to the same Guid.
            Assert.Equal(guid, Module1.ToGuid((_GUID*)bytes));
        }
        std.bk* codes = Module1.CreateParamArray(new[] { Ixtador.DataParamType.eXCoord, Ixtador.DataParamType.ePWP, Ixtador.DataParamType.eUndefined });

        Assert.Equal("soil model", Module1.as_String(&text));
        Assert.Equal(3U, codes->count);
        // Each enum value is stored as its integer code, in input order.
        Assert.Equal(new[] { 3, 63, -1 }, new[] { (int)codes->items[0], (int)codes->items[1], (int)codes->items[2] });
        Module1.DestroyString(&text);
    }

    [Fact]
    public void StringsKeepEmbeddedNullsAndEmptyArraysStayEmpty() {
        std.wstring text;
        fixed (char* chars = "a\0b") {
            // text points straight at the pinned characters with length 3, so the assertion has to
            // stay inside the fixed block.
            text.chars = chars;
            text.length = 3U;
            Assert.Equal("a\0b", Module1.as_String(&text));
        }
        Assert.Equal(0U, Module1.CreateParamArray(new Ixtador.DataParamType[0])->count);
    }

    [Fact]
    public void ReleasesGiveBackWhatTheObjectsHold() {
        var method = (ixtador.external.Method*)Module1.@new((uint)sizeof(ixtador.external.Method));
        var type = (ixtador.external.Type*)Module1.@new(4U);
        var text = (std.wstring*)Module1.@new((uint)sizeof(std.wstring));
        std.aa view;
        std.wstring formatted;
        // 4 bytes followed by a gtl.w, whose target field GetObjectType reads.
        byte* objectImpl = stackalloc byte[4 + sizeof(gtl.w)];
        method->impl = (ixtador.external.impl.IMethodImpl*)Module1.@new(8U);
        Module1.SetTypeRoot(Module1.CreateTypeRoot((TypeRoot*)type), typeof(string));
        view.block = Module1.@new(16U);
        ((gtl.w*)(objectImpl + 4))->target = type;
        fixed (char* chars = "format") {
            Module1.ConstructString(text, chars);
            Module1.ConstructString(&formatted, chars);
        }

        Assert.True(Module1.GetObjectType((ixtador.external.impl.ObjectImpl*)objectImpl) == type);
        // With flag 0 the object is returned and only its contents are released, as the reads that
        // follow show. The calls with flag 1 come at the end, after every read.
        Assert.True(Module1.DeleteMethod(method, 0U) == method);
        Assert.True(method->impl == null);
        Assert.True(Module1.DeleteType(type, 0U) == type);
        // The type's 4 bytes are now 0, so a fresh root is created for it before the final
        // DeleteType.
        Assert.Equal(0, *(int*)type);
        Assert.True(Module1.DeleteString(text, 0U) == text);
        Assert.True(text->chars == null && text->length == 0U);
        Module1.DestroyFormatView((str.fmt.am*)&view);
        Assert.True(view.block == null);
        Module1.DestroyFormatString((str.fmt.an*)&formatted);
        Assert.True(formatted.chars == null);

        Module1.DeleteMethod(method, 1U);
        Module1.CreateTypeRoot((TypeRoot*)type);
        Module1.DeleteType(type, 1U);
        Module1.DeleteString(text, 1U);
    }

    [Fact]
    public void StartUpSetsTheLimitsAndTheFpuScopeSavesTheControlWord() {
        CrtImplementationDetails.LanguageSupport self;
        ixtador.external.ScopedFPUException scope;
        uint count = (uint)Environment.ProcessorCount;
        ModuleState.Start(&self);

        // On 8 processors this is 7, 6, 6, 7, 6, 6. With the unchecked uint arithmetic, count − 2
        // on one processor wraps to uint.MaxValue.
        Assert.Equal(new[] { count - 1, count - 2, count - 2, count - 1, count - 2, count - 2 }, new[] { Module1.limitA, Module1.limitB, Module1.limitC, Module1.limitD, Module1.limitE, Module1.limitF });
        Assert.True(Module1.InitScopedFpuException(&scope) == &scope);
        // The first 4 bytes of scope hold the same control word that GetFpuControl returns.
        Assert.Equal(Module1.GetFpuControl(), *(uint*)&scope);
        Assert.NotEqual(0U, *(uint*)&scope);
        Module1.DomainUnload(null, EventArgs.Empty);
        Module1.DestroyLanguageSupport(&self);
    }

    [Fact]
    public void MethodTokensResolveToCallableCode() {
        // GetPublicInstanceFlags is a non-public static member of Module1.
        MethodInfo flags = typeof(Module1).GetMethod(nameof(Module1.GetPublicInstanceFlags), BindingFlags.NonPublic | BindingFlags.Static);

        // The method's metadata token is passed as if it were a function pointer, and
        // ResolveFunctionPointer turns it into the code address.
        var code = Module1.ResolveFunctionPointer((delegate*<void*>)flags.MetadataToken);

        Assert.Equal(flags.MethodHandle.GetFunctionPointer(), (IntPtr)code);
        // Calling the resolved pointer runs GetPublicInstanceFlags and returns Public | Instance.
        Assert.Equal(BindingFlags.Public | BindingFlags.Instance, ((delegate*<BindingFlags>)code)());
    }

    [Theory]
    [InlineData(uint.MaxValue, true)]
    [InlineData(0U, false)]
    [InlineData(1U, false)]
    [InlineData(2U, true)]
    public void ManagedStartUpIsUnsafeOnlyDuringDllMainReasonsZeroAndOne(uint reason, bool outside) {
        Module1.__native_dllmain_reason = reason;
        Assert.Equal(outside, Module1.IsOutsideDllMain());
        // Restored to its start value so that later tests see it as outside DllMain.
        Module1.__native_dllmain_reason = uint.MaxValue;
    }
}
