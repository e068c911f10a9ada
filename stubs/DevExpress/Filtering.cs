// Stand-in for the vendor's criteria language (DevExpress.Data.Filtering): the equality tests this
// program writes, as text ("Prop = 'text'", "[Prop] = ?", "[Ref.Prop] = ?") or as BinaryOperator.
// Only the members this program calls.
using System;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;

namespace DevExpress.Data.Filtering {
	public abstract class CriteriaOperator {
		static readonly Regex equality = new Regex(@"^\s*\[?([\w.]+)\]?\s*=\s*(.+?)\s*$");

		/// <summary>Reads "[Prop] = operand" or "[Ref.Prop] = operand"; the operand is '...', {guid}, a number, true/false or ? for the next parameter.</summary>
		public static CriteriaOperator Parse(string criteria, params object[] parameters) {
			Match match = equality.Match(criteria ?? string.Empty);
			if (!match.Success) throw new FormatException("Cannot parse criteria: " + criteria);
			string operand = match.Groups[2].Value;
			object value;
			if (operand == "?") value = parameters[0];
			else if (operand.StartsWith("'") && operand.EndsWith("'") && operand.Length > 1) value = operand.Substring(1, operand.Length - 2).Replace("''", "'");
			else if (operand.StartsWith("{") && operand.EndsWith("}")) value = new Guid(operand.Trim('{', '}'));
			else if (operand == "True" || operand == "False" || operand == "true" || operand == "false") value = bool.Parse(operand);
			else {
				int number;
				double real;
				if (int.TryParse(operand, NumberStyles.Integer, CultureInfo.InvariantCulture, out number)) value = number;
				else if (double.TryParse(operand, NumberStyles.Float, CultureInfo.InvariantCulture, out real)) value = real;
				else throw new FormatException("Cannot parse operand: " + operand);
			}
			return new BinaryOperator(match.Groups[1].Value, value);
		}

		internal abstract bool Fit(object obj);
	}

	public class BinaryOperator : CriteriaOperator {
		readonly string propertyName;
		readonly object value;
		public BinaryOperator(string propertyName, object value) {
			this.propertyName = propertyName;
			this.value = value;
		}

		/// <summary>
		/// Follows a dotted path, where a null reference on the way does not fit; throws for a property
		/// the object's class lacks; an enum compares with its name.
		/// </summary>
		internal override bool Fit(object obj) {
			object actual = obj;
			foreach (string name in propertyName.Split('.')) {
				if (actual == null) return false;
				PropertyInfo property = actual.GetType().GetProperty(name);
				if (property == null) throw new InvalidOperationException("Property '" + name + "' not found on " + actual.GetType().FullName);
				actual = property.GetValue(actual, null);
			}
			if (actual == null || value == null) return actual == null && value == null;
			if (actual is Enum && value is string) return actual.ToString() == (string)value;
			if (IsNumber(actual) && IsNumber(value))
				return Convert.ToDecimal(actual, CultureInfo.InvariantCulture) == Convert.ToDecimal(value, CultureInfo.InvariantCulture);
			return actual.Equals(value);
		}

		static bool IsNumber(object o) {
			return o is int || o is long || o is short || o is byte || o is double || o is float || o is decimal;
		}

		/// <summary>Text that Parse reads back.</summary>
		public override string ToString() {
			string operand;
			if (value is string || value is Enum) operand = "'" + value.ToString().Replace("'", "''") + "'";
			else if (value is Guid) operand = "{" + value + "}";
			else operand = Convert.ToString(value, CultureInfo.InvariantCulture);
			return "[" + propertyName + "] = " + operand;
		}
	}
}
