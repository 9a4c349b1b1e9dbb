/*
 * Declares Matrix, Stresses and a 16-byte MatrixData layout.
 */
using System.Runtime.InteropServices;

namespace Ixtador
{
	public class Matrix
	{
	}

	public class Stresses
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct MatrixData
	{
	}

}
