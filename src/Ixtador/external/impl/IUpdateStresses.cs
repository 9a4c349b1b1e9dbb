/*
 * Declares a delegate that takes an incremental strain matrix and writes updated stresses back
 * through its ref argument.
 */
namespace ixtador.external.impl
{
	internal delegate void FnUpdateStresses(Ixtador.Matrix incrementalStrain, ref Ixtador.Stresses currentStresses);

	internal struct IUpdateStressesImpl
	{
	}

	internal struct UpdateStressesImpl
	{
	}

}
