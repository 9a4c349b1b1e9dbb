/*
 * Tests that each root kind keeps its managed object in a 4-byte slot. Create and Set return the
 * root, both getters return that same object, and Free zeroes the slot. Functor objects start with
 * no delegate and call whatever delegate is set in their root at offset 4. A new method-arguments
 * object starts with a null array root.
 */
using System;
using Ixtador;
using ixtador.external.impl;
using Xunit;

public unsafe class RootTests {
    [Fact]
    public void EachRootHoldsItsObjectUntilFreed() {
        // 4 bytes, the size of every root struct. Each root kind reuses it in turn, and each is
        // freed before the next one is created.
        int slot;
        object target = new object();
        object[] array = { 1, "two" };
        var method = typeof(RootTests).GetMethod(nameof(EachRootHoldsItsObjectUntilFreed));
        var matrix = new Matrix();

        Module1.SetObjectRoot(Module1.CreateObjectRoot((ObjectRoot*)&slot), target);
        // A set root leaves a nonzero value in the slot.
        Assert.NotEqual(0, slot);
        Assert.Same(target, Module1.GetObjectRoot((ObjectRoot*)&slot));
        Assert.Same(target, Module1.GetObjectRootConst((ObjectRoot*)&slot));
        Module1.FreeObjectRoot((ObjectRoot*)&slot);
        Assert.Equal(0, slot);

        Module1.SetArrayRoot(Module1.CreateArrayRoot((ArrayRoot*)&slot), array);
        Assert.Same(array, Module1.GetArrayRoot((ArrayRoot*)&slot));
        Assert.Same(array, Module1.GetArrayRootConst((ArrayRoot*)&slot));
        Module1.FreeArrayRoot((ArrayRoot*)&slot);

        Module1.SetMethodRoot(Module1.CreateMethodRoot((MethodRoot*)&slot), method);
        Assert.Same(method, Module1.GetMethodRoot((MethodRoot*)&slot));
        Assert.Same(method, Module1.GetMethodRootConst((MethodRoot*)&slot));
        Module1.FreeMethodRoot((MethodRoot*)&slot);

        Module1.SetTypeRoot(Module1.CreateTypeRoot((TypeRoot*)&slot), typeof(Stresses));
        Assert.Same(typeof(Stresses), Module1.GetTypeRoot((TypeRoot*)&slot));
        Assert.Same(typeof(Stresses), Module1.GetTypeRootConst((TypeRoot*)&slot));
        Module1.FreeTypeRoot((TypeRoot*)&slot);

        Module1.SetMatrixRoot(Module1.CreateMatrixRoot((MatrixRoot*)&slot), matrix);
        Assert.Same(matrix, Module1.GetMatrixRoot((MatrixRoot*)&slot));
        Assert.Same(matrix, Module1.GetMatrixRootConst((MatrixRoot*)&slot));
        Module1.FreeMatrixRoot((MatrixRoot*)&slot);

        // Holds a string, so the check compares by value.
        Module1.SetMessageRoot(Module1.CreateMessageRoot((MessageRoot*)&slot), "message");
        Assert.Equal("message", Module1.GetMessageRoot((MessageRoot*)&slot));
        Module1.FreeMessageRoot((MessageRoot*)&slot);
        Assert.Equal(0, slot);
    }

    [Fact]
    public void RootedValuesUnboxOnlyAsTheirOwnType() {
        int slot;
        ObjectRoot* root = Module1.SetObjectRoot(Module1.CreateObjectRoot((ObjectRoot*)&slot), 2.5);
        Assert.Equal(2.5, Module1.GetRootDouble(root));
        // The root holds a boxed double, and unboxing that as int throws InvalidCastException.
        Assert.Throws<InvalidCastException>(() => Module1.GetRootInt(root));

        // Replaces the object in the same root without a new Create, so the value now unboxes as
        // int.
        Module1.SetObjectRoot(root, 7);
        Assert.Equal(7, Module1.GetRootInt(root));
        Module1.FreeObjectRoot(root);
    }

    [Fact]
    public void FunctorObjectsCallTheDelegateSetInTheirRoot() {
        var strain = new Matrix();
        var replaced = new Stresses();
        Matrix seen = null;
        var stresses = new Stresses();
        var updateStresses = (UpdateStressesImpl*)Module1.CreateUpdateStressesImpl_();
        var calculateMatrix = (CalculateMatrixImpl*)Module1.CreateCalculateMatrixImpl_();
        // New functor objects have no delegate yet.
        Assert.False(Module1.HasUpdateStressesFunctor(updateStresses));
        Assert.False(Module1.HasCalculateMatrixFunctor(calculateMatrix));

        // The lambda needs explicit parameter types because of its ref parameter. It records the
        // strain and replaces current.
        Module1.SetUpdateStressesRoot((UpdateStressesRoot*)((nint)updateStresses + 4), (Matrix incrementalStrain, ref Stresses current) => { seen = incrementalStrain; current = replaced; });
        Module1.SetCalculateMatrixRoot((CalculateMatrixRoot*)((nint)calculateMatrix + 4), matrix => seen = matrix);
        Assert.True(Module1.HasUpdateStressesFunctor(updateStresses));
        Assert.True(Module1.HasCalculateMatrixFunctor(calculateMatrix));
        Module1.GetUpdateStressesRoot((UpdateStressesRoot*)((nint)updateStresses + 4))(strain, ref stresses);

        Assert.Same(strain, seen);
        Assert.Same(replaced, stresses);
        // The delegate is called with null, so seen changes from strain to null.
        Module1.GetCalculateMatrixRoot((CalculateMatrixRoot*)((nint)calculateMatrix + 4))(null);
        Assert.Null(seen);
        Module1.FreeUpdateStressesRoot((UpdateStressesRoot*)((nint)updateStresses + 4));
        Module1.FreeCalculateMatrixRoot((CalculateMatrixRoot*)((nint)calculateMatrix + 4));
        Module1.delete(updateStresses);
        Module1.delete(calculateMatrix);
    }

    [Fact]
    public void MethodArgumentsAndCalculateFunctorsStartEmpty() {
        var arguments = Module1.CreateMethodArgumentsImpl_();
        // 12 stack bytes; only the calculate root at offset 4 is created in them.
        byte* functor = stackalloc byte[12];
        Assert.Null(Module1.GetArrayRoot((ArrayRoot*)((nint)arguments + 4)));
        Module1.CreateCalculateRoot((CalculateRoot*)(functor + 4));
        Assert.False(Module1.HasCalculateFunctor((DelegateFunctorImpl*)functor));

        Module1.SetCalculateRoot((CalculateRoot*)(functor + 4), thickness => thickness * 2);

        Assert.True(Module1.HasCalculateFunctor((DelegateFunctorImpl*)functor));
        // The delegate doubles its input, so 1.5 gives 3.0.
        Assert.Equal(3.0, Module1.GetCalculateRoot((CalculateRoot*)(functor + 4))(1.5));
        Module1.FreeCalculateRoot((CalculateRoot*)(functor + 4));
        Module1.FreeArrayRoot((ArrayRoot*)((nint)arguments + 4));
        Module1.delete(arguments);
    }
}
