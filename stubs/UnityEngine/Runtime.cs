// Stand-in for the UnityScript and Boo runtimes that the UnityScript-compiled scripts call: late-bound
// get and set of members by name and numeric operators by name. Boo.Lang is not served by NuGet.
using System;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase;

		static object Convert(object value, Type type)
		{
			return value == null || type.IsInstanceOfType(value) ? value : System.Convert.ChangeType(value, type);
		}

		// On a boxed struct the box itself changes; PropagateValueTypeChanges writes it back.
		public static object SetProperty(object target, string name, object value)
		{
			Type t = target.GetType();
			PropertyInfo p = t.GetProperty(name, Flags);
			if (p != null) { p.SetValue(target, Convert(value, p.PropertyType)); return value; }
			FieldInfo f = t.GetField(name, Flags);
			if (f == null) throw new MissingMemberException(t.Name, name);
			f.SetValue(target, Convert(value, f.FieldType));
			return value;
		}

		public static object GetProperty(object target, string name)
		{
			Type t = target.GetType();
			PropertyInfo p = t.GetProperty(name, Flags);
			if (p != null) return p.GetValue(target);
			FieldInfo f = t.GetField(name, Flags);
			if (f == null) throw new MissingMemberException(t.Name, name);
			return f.GetValue(target);
		}

		public static bool ToBool(object value)
		{
			if (value == null) return false;
			if (value is bool) return (bool)value;
			if (value is IConvertible && !(value is string)) return System.Convert.ToDouble(value) != 0;
			return true;
		}

		public static string op_Addition(string a, string b) { return a + b; }

		// Numeric operators by name: integers stay integers, otherwise floats.
		public static object InvokeBinaryOperator(string op, object a, object b)
		{
			if (op == "op_Addition" && (a is string || b is string)) return "" + a + b;
			bool ints = (a is int || a is long) && (b is int || b is long);
			double x = System.Convert.ToDouble(a), y = System.Convert.ToDouble(b), r;
			switch (op)
			{
				case "op_LessThan": return x < y;
				case "op_GreaterThan": return x > y;
				case "op_LessThanOrEqual": return x <= y;
				case "op_GreaterThanOrEqual": return x >= y;
				case "op_Equality": return x == y;
				case "op_Inequality": return x != y;
				case "op_Addition": r = x + y; break;
				case "op_Subtraction": r = x - y; break;
				case "op_Multiply": r = x * y; break;
				// With two integer operands, a zero divisor raises no DivideByZeroException here,
				// as .NET integer division would. Instead the infinite or NaN quotient goes on to
				// the int cast.
				case "op_Division": r = ints ? Math.Truncate(x / y) : x / y; break;
				case "op_Modulus": r = x % y; break;
				default: throw new MissingMethodException("RuntimeServices", op);
			}
			// A long operand still comes back as int, so values beyond the int range are not kept,
			// where .NET long arithmetic keeps a long.
			if (ints) return (int)r;
			return a is double || b is double ? (object)r : (float)r;
		}
	}
}

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static object GetProperty(object target, string name) { return Boo.Lang.Runtime.RuntimeServices.GetProperty(target, name); }

		public abstract class ValueTypeChange
		{
			public abstract void Propagate();
		}

		// Writes a changed struct copy back into the member of the object it came from.
		public class MemberValueTypeChange : ValueTypeChange
		{
			readonly object target, value;
			readonly string member;
			public MemberValueTypeChange(object target, string member, object value) { this.target = target; this.member = member; this.value = value; }
			public override void Propagate() { Boo.Lang.Runtime.RuntimeServices.SetProperty(target, member, value); }
		}

		public static void PropagateValueTypeChanges(ValueTypeChange[] changes)
		{
			foreach (ValueTypeChange c in changes) c.Propagate();
		}
	}
}
