/*
 * Runs the module from start to unload in one Main. It constructs and initializes language
 * support, then uses reflection to print the type codes of SoilModel's parameters. It gives an
 * UpdateStresses functor object a delegate, calls the delegate through the object's root, and then
 * frees the root and deletes the object. Next it fills, compares and frees two matrix blocks, and
 * it puts an exit callback on the domain exit table before DomainUnload runs that table. The
 * LanguageSupport value on Main's stack is constructed first and destroyed last.
 */
using System;
using System.Reflection;
using Ixtador;

// The host's part: starts the module, types an add-in's parameters, calls the add-in through a
// functor object, compares matrix blocks, and unloads the module with an exit callback registered.

internal class SoilModel {
    /// <summary>
    /// Returns half the thickness, so 4.0 gives 2.0. Main never calls it; it only reads its
    /// parameter type.
    /// </summary>
    public double Calculate(double thickness) {
        return thickness * 0.5;
    }

    /// <summary>
    /// Replaces the caller's Stresses with a new object through the ref parameter, which is what
    /// the reference check after the call detects.
    /// </summary>
    public void UpdateStresses(Matrix incrementalStrain, ref Stresses currentStresses) {
        Console.WriteLine("  UpdateStresses called with a {0}; it hands back new stresses", incrementalStrain.GetType().Name);
        currentStresses = new Stresses();
    }
}

internal static unsafe class Program {
    /// <summary>
    /// Static and without parameters, so &amp;OnModuleExit converts to the delegate*&lt;void&gt;
    /// that _atexit_helper takes. It prints during DomainUnload.
    /// </summary>
    static void OnModuleExit() {
        Console.WriteLine("  exit callback: the module is unloading");
    }

    static void Main() {
        // A 4-byte struct on the stack whose address the module works on. ConstructLanguageSupport
        // must run before Initialize, and DestroyLanguageSupport closes the run.
        CrtImplementationDetails.LanguageSupport self;
        Module1.ConstructLanguageSupport(&self);
        Module1.Initialize(&self);
        Console.WriteLine("1. module started: initialized={0}, process part ready={1}", Module1.initialized, Module1.processPartInitialized);

        Console.WriteLine("2. add-in parameter types:");
        // GetPublicInstanceFlags yields Public | Instance, so a static method of the same name
        // would not be found.
        foreach (MethodInfo method in new[] { typeof(SoilModel).GetMethod("Calculate", Module1.GetPublicInstanceFlags()), typeof(SoilModel).GetMethod("UpdateStresses", Module1.GetPublicInstanceFlags()) }) {
            foreach (ParameterInfo parameter in method.GetParameters()) {
                // thickness maps to Double, incrementalStrain to Matrix, and the by-ref
                // currentStresses to Stresses.
                Console.WriteLine("  {0}({1}): {2}", method.Name, parameter.Name, Module1.GetTypeId(parameter.ParameterType));
            }
        }

        var functor = (ixtador.external.impl.UpdateStressesImpl*)Module1.CreateUpdateStressesImpl_();
        // The root lives 4 bytes into the functor object, the same offset at which
        // ConstructUpdateStressesImpl creates it.
        var root = (UpdateStressesRoot*)((nint)functor + 4);
        // Prints False here, because a new functor object has no delegate until its root is set.
        Console.WriteLine("3. functor object created: has functor={0}", Module1.HasUpdateStressesFunctor(functor));
        Module1.SetUpdateStressesRoot(root, new SoilModel().UpdateStresses);
        Console.WriteLine("  delegate set: has functor={0}", Module1.HasUpdateStressesFunctor(functor));
        Stresses before = new Stresses();
        Stresses stresses = before;
        // Passing stresses by ref lets the add-in's replacement land in this local, while before
        // keeps the original object.
        Module1.GetUpdateStressesRoot(root)(new Matrix(), ref stresses);
        Console.WriteLine("  stresses replaced by the add-in: {0}", !ReferenceEquals(before, stresses));
        // The root is freed before the object that holds it is deleted.
        Module1.FreeUpdateStressesRoot(root);
        Module1.delete(functor);

        // Each block keeps a pointer at offset 8 to its elements, which start at offset 16. A 2x3
        // block therefore has 6 doubles, occupying bytes 16 to 63.
        nint first = Module1.AllocMatrixData(2, 3);
        nint second = Module1.AllocMatrixData(2, 3);
        // Writes 0 through 5 into both blocks straight at offset 16, which is the address the
        // pointer at offset 8 holds.
        for (int i = 0; i < 6; i++) {
            ((double*)(first + 16))[i] = i;
            ((double*)(second + 16))[i] = i;
        }
        // The count is rows times columns, so 2 × 3 = 6. Equal is True because the shapes and all
        // six values match.
        Console.WriteLine("4. two 2x3 blocks of {0} elements: equal={1}", Module1.GetMatrixElementCount(ref first), Module1.MatrixDataEquals(ref first, ref second));
        ((double*)(second + 16))[5] = 10;
        // Element 5 is now 10 in second but 5 in first, so this prints False.
        Console.WriteLine("  after one value changes: equal={0}", Module1.MatrixDataEquals(ref first, ref second));
        // FreeMatrixData takes the handle by ref and sets it to 0, so the next line prints 0 and
        // 0.
        Module1.FreeMatrixData(ref first);
        Module1.FreeMatrixData(ref second);
        Console.WriteLine("  freed: handles are {0} and {1}", first, second);

        int registered;
        // The three statics are pinned because _atexit_helper receives their addresses and writes
        // the table's new size, end and begin back through them.
        fixed (uint* size = &Module1.__exit_list_size_app_domain)
        fixed (void*** end = &Module1.__onexitend_app_domain)
        fixed (void*** begin = &Module1.__onexitbegin_app_domain) {
            // Returns 0 when the function is added, and -1 without a lock or with a null function.
            registered = Module1._atexit_helper(&OnModuleExit, size, end, begin);
        }
        Console.WriteLine("5. exit callback registered: {0}; unloading", registered);
        // Runs the domain table from its last entry to its first, then the process table, so
        // OnModuleExit prints here.
        Module1.DomainUnload(null, EventArgs.Empty);
        Console.WriteLine("  module unloaded: process part ready={0}", Module1.processPartInitialized);
        Module1.DestroyLanguageSupport(&self);
    }
}
