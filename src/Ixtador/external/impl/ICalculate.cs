/*
 * Declares a delegate that maps a thickness value to a double result.
 */
using System;

namespace ixtador.external.impl
{

	internal delegate double FnCalculate(Double thickness);

	internal struct DelegateFunctorImpl
	{
	}

}
