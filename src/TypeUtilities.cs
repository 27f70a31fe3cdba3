/*
 * Tells whether a boxed value is one of the eleven numeric types NumericType compares.
 */
using System;

namespace Utilities
{
	public static class TypeUtilities
	{
		public static bool IsNumbericType(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			switch (Type.GetTypeCode(obj.GetType()))
			{
			case TypeCode.SByte:
			case TypeCode.Byte:
			case TypeCode.Int16:
			case TypeCode.UInt16:
			case TypeCode.Int32:
			case TypeCode.UInt32:
			case TypeCode.Int64:
			case TypeCode.UInt64:
			case TypeCode.Single:
			case TypeCode.Double:
			case TypeCode.Decimal:
				return true;
			default:
				return false;
			}
		}
	}
}
