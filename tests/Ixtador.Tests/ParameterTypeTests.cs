/*
 * Tests the type codes GetTypeId gives to add-in parameters, in declaration order. They also check
 * that the public-instance lookup flags skip static methods. SoilModel here is local to the tests
 * and covers double, Matrix, by-ref Stresses, string, int and uint.
 */
using System.Linq;
using Ixtador;
using ixtador.external;
using Xunit;

public class ParameterTypeTests {
    class SoilModel {
        public double Calculate(double thickness) => thickness;
        public void UpdateStresses(Matrix incrementalStrain, ref Stresses currentStresses) { }
        public string Describe(string name, int layer, uint flags) => name;
        public static void Shared(double value) { }
    }

    static TypeID[] ParameterTypes(string method) {
        // Returns one code per parameter, in declaration order.
        return typeof(SoilModel).GetMethod(method, Module1.GetPublicInstanceFlags()).GetParameters().Select(p => Module1.GetTypeId(p.ParameterType)).ToArray();
    }

    [Fact]
    public void AddInMethodsMapToTypeCodes() {
        Assert.Equal(new[] { TypeID.Double }, ParameterTypes(nameof(SoilModel.Calculate)));
        Assert.Equal(new[] { TypeID.Matrix, TypeID.Stresses }, ParameterTypes(nameof(SoilModel.UpdateStresses)));
        Assert.Equal(new[] { TypeID.String, TypeID.Int, TypeID.UInt }, ParameterTypes(nameof(SoilModel.Describe)));
        Assert.Equal(TypeID.Void, Module1.GetTypeId(typeof(SoilModel).GetMethod(nameof(SoilModel.UpdateStresses)).ReturnType));
        // Shared is static, so a lookup with Public | Instance returns null.
        Assert.Null(typeof(SoilModel).GetMethod(nameof(SoilModel.Shared), Module1.GetPublicInstanceFlags()));
    }

    [Fact]
    public void OnlyStressesIsTakenByReference() {
        // Only by-ref Stresses has a code of its own: int, double and Matrix passed by ref, plain
        // Stresses and float all give Invalid.
        Assert.Equal(TypeID.Invalid, Module1.GetTypeId(typeof(int).MakeByRefType()));
        Assert.Equal(TypeID.Invalid, Module1.GetTypeId(typeof(double).MakeByRefType()));
        Assert.Equal(TypeID.Invalid, Module1.GetTypeId(typeof(Matrix).MakeByRefType()));
        Assert.Equal(TypeID.Invalid, Module1.GetTypeId(typeof(Stresses)));
        Assert.Equal(TypeID.Invalid, Module1.GetTypeId(typeof(float)));
    }
}
