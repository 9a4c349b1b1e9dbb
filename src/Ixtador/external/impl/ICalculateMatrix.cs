/*
 * Declares a delegate that takes an Ixtador.Matrix and returns nothing, alongside two empty
 * structs.
 */
namespace ixtador.external.impl
{
	internal delegate void FnCalculateMatrix(Ixtador.Matrix matrix);

	internal struct ICalculateMatrixImpl
	{
	}

	internal struct CalculateMatrixImpl
	{
	}

}
