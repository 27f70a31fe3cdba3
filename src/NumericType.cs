/*
 * Wraps a boxed number so it can be compared with the usual operators whatever its numeric type.
 * Only > and < look at the values. The ==, !=, <= and >= operators are built from those two, and
 * Equals routes through ==; a null wrapper or a NaN value equals nothing.
 */
using System;
using Exceptions;
using Utilities;

public class NumericType : IEquatable<NumericType>
{
	private object value;

	/// <summary>
	/// The type of the value, set by the constructor and SetValue; the comparison operators switch on it.
	/// </summary>
	private Type type;

	public NumericType(object obj)
	{
		// Rejecting non-numeric input here lets later comparisons assume a numeric type code.
		if (!TypeUtilities.IsNumbericType(obj))
		{
			throw new NumericTypeExpectedException("The type of object in the NumericType constructor must be numeric.");
		}
		value = obj;
		type = obj.GetType();
	}

	public object GetValue()
	{
		return value;
	}

	public void SetValue(object newValue)
	{
		value = newValue;
		type = newValue.GetType();
	}

	public bool Equals(NumericType other)
	{
		return this == other;
	}

	public override bool Equals(object obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (!(obj is NumericType))
		{
			return GetValue().Equals(obj);
		}
		return Equals((NumericType)obj);
	}

	public override int GetHashCode()
	{
		// Hashes the boxed value itself, so wrappers around equal ints hash alike.
		return GetValue().GetHashCode();
	}

	public override string ToString()
	{
		return GetValue().ToString();
	}

	public static bool operator <(NumericType left, NumericType right)
	{
		object value = left.GetValue();
		object value2 = right.GetValue();
		// Both values are unboxed to left's recorded type, so right must hold the same boxed type.
		// For example, an int on the left and a long on the right makes the (int) unbox throw
		// InvalidCastException.
		switch (Type.GetTypeCode(left.type))
		{
		case TypeCode.SByte:
			return (sbyte)value < (sbyte)value2;
		case TypeCode.Byte:
			return (byte)value < (byte)value2;
		case TypeCode.Int16:
			return (short)value < (short)value2;
		case TypeCode.UInt16:
			return (ushort)value < (ushort)value2;
		case TypeCode.Int32:
			return (int)value < (int)value2;
		case TypeCode.UInt32:
			return (uint)value < (uint)value2;
		case TypeCode.Int64:
			return (long)value < (long)value2;
		case TypeCode.UInt64:
			return (ulong)value < (ulong)value2;
		case TypeCode.Single:
			return (float)value < (float)value2;
		case TypeCode.Double:
			return (double)value < (double)value2;
		case TypeCode.Decimal:
			return (decimal)value < (decimal)value2;
		default:
			throw new NumericTypeExpectedException("Please compare valid numeric types.");
		}
	}

	public static bool operator >(NumericType left, NumericType right)
	{
		object value = left.GetValue();
		object value2 = right.GetValue();
		switch (Type.GetTypeCode(left.type))
		{
		case TypeCode.SByte:
			return (sbyte)value > (sbyte)value2;
		case TypeCode.Byte:
			return (byte)value > (byte)value2;
		case TypeCode.Int16:
			return (short)value > (short)value2;
		case TypeCode.UInt16:
			return (ushort)value > (ushort)value2;
		case TypeCode.Int32:
			return (int)value > (int)value2;
		case TypeCode.UInt32:
			return (uint)value > (uint)value2;
		case TypeCode.Int64:
			return (long)value > (long)value2;
		case TypeCode.UInt64:
			return (ulong)value > (ulong)value2;
		case TypeCode.Single:
			return (float)value > (float)value2;
		case TypeCode.Double:
			return (double)value > (double)value2;
		case TypeCode.Decimal:
			return (decimal)value > (decimal)value2;
		default:
			throw new NumericTypeExpectedException("Please compare valid numeric types.");
		}
	}

	public static bool operator ==(NumericType left, NumericType right)
	{
		// Values are equal when neither is greater nor less. For 3 and 3, both 3 > 3 and 3 < 3 are
		// false, so the result is true.
		if ((object)left == null || (object)right == null || IsNaN(left) || IsNaN(right))
		{
			return (object)left == null && (object)right == null;
		}
		if (!(left > right))
		{
			return !(left < right);
		}
		return false;
	}

	public static bool operator !=(NumericType left, NumericType right)
	{
		// Values are unequal when either ordering holds. For 2 and 5 the > test fails and 2 < 5 is
		// true.
		if ((object)left == null || (object)right == null || IsNaN(left) || IsNaN(right))
		{
			return (object)left != null || (object)right != null;
		}
		if (!(left > right))
		{
			return left < right;
		}
		return true;
	}

	private static bool IsNaN(NumericType n)
	{
		return (n.value is double && double.IsNaN((double)n.value)) || (n.value is float && float.IsNaN((float)n.value));
	}

	public static bool operator <=(NumericType left, NumericType right)
	{
		// Differing values fall back to the strict comparison; equal values return true.
		if (left != right)
		{
			return left < right;
		}
		return true;
	}

	public static bool operator >=(NumericType left, NumericType right)
	{
		if (left != right)
		{
			return left > right;
		}
		return true;
	}
}
