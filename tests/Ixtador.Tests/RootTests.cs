using System;
using Ixtador;
using ixtador.external.impl;
using Xunit;

public unsafe class RootTests {
    [Fact]
    public void EachRootHoldsItsObjectUntilFreed() {
        int slot;
        object target = new object();
        object[] array = { 1, "two" };
        var method = typeof(RootTests).GetMethod(nameof(EachRootHoldsItsObjectUntilFreed));
        var matrix = new Matrix();

        Module1.SetObjectRoot(Module1.CreateObjectRoot((ae*)&slot), target);
        Assert.NotEqual(0, slot);
        Assert.Same(target, Module1.GetObjectRoot((ae*)&slot));
        Assert.Same(target, Module1.GetObjectRootConst((ae*)&slot));
        Module1.FreeObjectRoot((ae*)&slot);
        Assert.Equal(0, slot);

        Module1.SetArrayRoot(Module1.CreateArrayRoot((af*)&slot), array);
        Assert.Same(array, Module1.GetArrayRoot((af*)&slot));
        Assert.Same(array, Module1.GetArrayRootConst((af*)&slot));
        Module1.FreeArrayRoot((af*)&slot);

        Module1.SetMethodRoot(Module1.CreateMethodRoot((ag*)&slot), method);
        Assert.Same(method, Module1.GetMethodRoot((ag*)&slot));
        Assert.Same(method, Module1.GetMethodRootConst((ag*)&slot));
        Module1.FreeMethodRoot((ag*)&slot);

        Module1.SetTypeRoot(Module1.CreateTypeRoot((ah*)&slot), typeof(Stresses));
        Assert.Same(typeof(Stresses), Module1.GetTypeRoot((ah*)&slot));
        Assert.Same(typeof(Stresses), Module1.GetTypeRootConst((ah*)&slot));
        Module1.FreeTypeRoot((ah*)&slot);

        Module1.SetMatrixRoot(Module1.CreateMatrixRoot((aj*)&slot), matrix);
        Assert.Same(matrix, Module1.GetMatrixRoot((aj*)&slot));
        Assert.Same(matrix, Module1.GetMatrixRootConst((aj*)&slot));
        Module1.FreeMatrixRoot((aj*)&slot);

        Module1.SetMessageRoot(Module1.CreateMessageRoot((dc*)&slot), "message");
        Assert.Equal("message", Module1.GetMessageRoot((dc*)&slot));
        Module1.FreeMessageRoot((dc*)&slot);
        Assert.Equal(0, slot);
    }

    [Fact]
    public void RootedValuesUnboxOnlyAsTheirOwnType() {
        int slot;
        ae* root = Module1.SetObjectRoot(Module1.CreateObjectRoot((ae*)&slot), 2.5);
        Assert.Equal(2.5, Module1.GetRootDouble(root));
        Assert.Throws<InvalidCastException>(() => Module1.GetRootInt(root));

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
        Assert.False(Module1.HasUpdateStressesFunctor(updateStresses));
        Assert.False(Module1.HasCalculateMatrixFunctor(calculateMatrix));

        Module1.SetUpdateStressesRoot((ak*)((nint)updateStresses + 4), (Matrix incrementalStrain, ref Stresses current) => { seen = incrementalStrain; current = replaced; });
        Module1.SetCalculateMatrixRoot((ai*)((nint)calculateMatrix + 4), matrix => seen = matrix);
        Assert.True(Module1.HasUpdateStressesFunctor(updateStresses));
        Assert.True(Module1.HasCalculateMatrixFunctor(calculateMatrix));
        Module1.GetUpdateStressesRoot((ak*)((nint)updateStresses + 4))(strain, ref stresses);

        Assert.Same(strain, seen);
        Assert.Same(replaced, stresses);
        Module1.GetCalculateMatrixRoot((ai*)((nint)calculateMatrix + 4))(null);
        Assert.Null(seen);
        Module1.FreeUpdateStressesRoot((ak*)((nint)updateStresses + 4));
        Module1.FreeCalculateMatrixRoot((ai*)((nint)calculateMatrix + 4));
        Module1.delete(updateStresses);
        Module1.delete(calculateMatrix);
    }

    [Fact]
    public void MethodArgumentsAndCalculateFunctorsStartEmpty() {
        var arguments = Module1.CreateMethodArgumentsImpl_();
        byte* functor = stackalloc byte[12];
        Assert.Null(Module1.GetArrayRoot((af*)((nint)arguments + 4)));
        Module1.CreateCalculateRoot((al*)(functor + 4));
        Assert.False(Module1.HasCalculateFunctor((DelegateFunctorImpl*)functor));

        Module1.SetCalculateRoot((al*)(functor + 4), thickness => thickness * 2);

        Assert.True(Module1.HasCalculateFunctor((DelegateFunctorImpl*)functor));
        Assert.Equal(3.0, Module1.GetCalculateRoot((al*)(functor + 4))(1.5));
        Module1.FreeCalculateRoot((al*)(functor + 4));
        Module1.FreeArrayRoot((af*)((nint)arguments + 4));
        Module1.delete(arguments);
    }
}
