/*
 * Thrown when NumericType is given or asked to compare a value that is not numeric.
 */
using System;

namespace Exceptions
{
	public class NumericTypeExpectedException : Exception
	{
		public NumericTypeExpectedException(string message) : base(message)
		{
		}
	}
}
