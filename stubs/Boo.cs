// Stand-in: a small working replacement for the Boo runtime (Boo.Lang, Boo.Lang.Runtime) and the UnityScript runtime
// (UnityScript.Lang) that the decompiled scripts call. Only the members the code uses, written from their callers.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Boo.Lang
{
	// A Boo generator: an enumerable whose enumerator is a hand-written state machine (see GenericGeneratorEnumerator).
	public abstract class GenericGenerator<T> : IEnumerable<T>
	{
		public abstract IEnumerator<T> GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	// The state machine behind a Boo generator: MoveNext switches on _state; Yield stores the value and the state to resume in.
	public abstract class GenericGeneratorEnumerator<T> : IEnumerator<T>
	{
		public int _state;
		protected T _current;

		public T Current => _current;

		object IEnumerator.Current => _current;

		public abstract bool MoveNext();

		public bool Yield(int state, T value)
		{
			_state = state;
			_current = value;
			return true;
		}

		public bool YieldDefault(int state)
		{
			_state = state;
			_current = default(T);
			return true;
		}

		public void Reset()
		{
			throw new NotSupportedException();
		}

		public void Dispose()
		{
		}
	}
}

namespace Boo.Lang.Runtime
{
	// Boo's dynamic operators, as the compiler emits them for string concatenation, '==' on objects and casts.
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs)
		{
			return lhs + rhs;
		}

		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}

		public static string op_Addition(object lhs, string rhs)
		{
			return lhs + rhs;
		}

		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == rhs)
			{
				return true;
			}
			if (lhs == null || rhs == null)
			{
				return false;
			}
			if (IsNumber(lhs) && IsNumber(rhs))
			{
				return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			}
			return lhs.Equals(rhs);
		}

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value))
			{
				return value;
			}
			if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(toType))
			{
				return Convert.ChangeType(value, toType, System.Globalization.CultureInfo.InvariantCulture);
			}
			throw new InvalidCastException("Cannot coerce " + value.GetType() + " to " + toType);
		}

		static bool IsNumber(object o)
		{
			return o is int || o is long || o is float || o is double || o is short || o is byte || o is decimal || o is uint;
		}
	}
}

namespace UnityScript.Lang
{
	// UnityScript's array helpers.
	public static class Extensions
	{
		public static int get_length(Array a)
		{
			return a.Length;
		}
	}
}
