// Stand-in for FarPoint Spread (namespaces FarPoint.Win.Spread.Model and FarPoint.CalcEngine, and
// the small formula evaluator the sheets' formulas need: + - * / ^ &, comparisons, A1/R1C1
// references, ranges, custom names, IF, SUM, ROUND, ROUNDUP, ROUNDDOWN, INT, TRUE, FALSE),
// written from the project's callers. Only the members the project calls are here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using FarPoint.CalcEngine;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread.Model
{
	public enum ReferenceStyle { A1, R1C1, A1Style = A1 }

	/// <summary>A block of cells: first row and column, and how many of each.</summary>
	public class CellRange
	{
		public int Row { get; }
		public int Column { get; }
		public int RowCount { get; }
		public int ColumnCount { get; }

		public CellRange(int row, int column, int rowCount, int columnCount)
		{
			Row = row; Column = column; RowCount = rowCount; ColumnCount = columnCount;
		}

		/// <summary>Whether the block covers the column (every column when ColumnCount is -1).</summary>
		public bool IntersectColumn(int column) { return ColumnCount < 0 || column >= Column && column < Column + ColumnCount; }

		/// <summary>The letters of a column in A1 references: 0 is A, 26 is AA.</summary>
		internal static string ColumnLetters(int column)
		{
			var s = "";
			for (int c = column + 1; c > 0; c = (c - 1) / 26) s = (char)('A' + (c - 1) % 26) + s;
			return s;
		}
	}
}

namespace FarPoint.CalcEngine
{
	/// <summary>A parsed custom name.</summary>
	public abstract class Expression { internal Expression() { } }

	/// <summary>A custom name that refers to a block of cells.</summary>
	public class ReferenceExpression : Expression
	{
		public int Row { get; }
		public int Column { get; }
		internal int RowCount { get; }
		internal int ColumnCount { get; }

		internal ReferenceExpression(int row, int column, int rowCount, int columnCount)
		{
			Row = row; Column = column; RowCount = rowCount; ColumnCount = columnCount;
		}
	}

	/// <summary>A custom name that refers to one cell.</summary>
	public class CellExpression : ReferenceExpression
	{
		internal CellExpression(int row, int column) : base(row, column, 1, 1) { }
	}

	/// <summary>Turns cell values (formula results, numbers, numeric text, bools) into doubles.</summary>
	public static class CalcConvert
	{
		public static double ToDouble(object value)
		{
			if (value == null || value is string s && s.Trim().Length == 0) return 0;
			if (value is bool b) return b ? 1 : 0;
			if (value is string text) return double.Parse(text, NumberStyles.Any, CultureInfo.CurrentCulture);
			return Convert.ToDouble(value, CultureInfo.InvariantCulture);
		}
	}

	/// <summary>A custom name that stands for a formula or constant.</summary>
	internal class FormulaExpression : Expression
	{
		internal string Formula { get; }
		internal FormulaExpression(string formula) { Formula = formula; }
	}
}

namespace FarPoint.Win.Spread
{
	/// <summary>Works out the value of a cell's formula against its sheet.</summary>
	internal sealed class Evaluator
	{
		/// <summary>A cell's error value, shown as its text.</summary>
		internal sealed class Error
		{
			readonly string text;
			internal Error(string text) { this.text = text; }
			public override string ToString() { return text; }
		}

		static readonly Error RefError = new Error("#REF!"), ValueError = new Error("#VALUE!"), NameError = new Error("#NAME?"), DivError = new Error("#DIV/0!");
		static readonly Regex Token = new Regex(@"\G\s*(?:(?<num>\d+(\.\d*)?([eE][-+]?\d+)?|\.\d+)|(?<str>""([^""]|"""")*"")|(?<op><>|<=|>=|[-+*/^&=<>(),:])|(?<id>[A-Za-z_$](?:[A-Za-z0-9_.$]|\[-?\d+\])*))", RegexOptions.Compiled);
		static readonly Regex A1 = new Regex(@"^\$?([A-Za-z]{1,3})\$?(\d+)$", RegexOptions.Compiled);
		static readonly Regex R1C1 = new Regex(@"^[Rr](\[-?\d+\]|\d+)?[Cc](\[-?\d+\]|\d+)?$", RegexOptions.Compiled);

		readonly SheetView sheet;
		readonly HashSet<long> busy;
		List<string> tokens;
		int pos, baseRow, baseColumn;

		internal Evaluator(SheetView sheet) : this(sheet, new HashSet<long>()) { }
		Evaluator(SheetView sheet, HashSet<long> busy) { this.sheet = sheet; this.busy = busy; }

		internal static bool IsNumber(object v)
		{
			return v is double || v is int || v is float || v is decimal || v is long || v is short || v is byte;
		}

		/// <summary>The value of the cell at (row, column): its formula's result or its value.</summary>
		internal object Cell(int row, int column)
		{
			var d = sheet.Find(row, column);
			if (d?.Formula == null) return d?.Value;
			long key = ((long)row << 32) | (uint)column;
			if (sheet.CalcCache.TryGetValue(key, out var known)) return known;
			// Such a cell reads as #REF! here, while Excel warns of the circular reference and
			// shows 0.
			if (!busy.Add(key)) return RefError;   // a circular reference
			try { return sheet.CalcCache[key] = Formula(d.Formula, row, column); }
			finally { busy.Remove(key); }
		}

		object Formula(string formula, int row, int column)
		{
			var inner = new Evaluator(sheet, busy) { baseRow = row, baseColumn = column, tokens = Tokenize(formula.TrimStart('=')) };
			if (inner.tokens == null) return NameError;
			try
			{
				var v = inner.Compare();
				if (inner.pos != inner.tokens.Count) return NameError;
				return v is Block b ? inner.Single(b) : v;
			}
			catch (FormatException) { return NameError; }
		}

		static List<string> Tokenize(string s)
		{
			var list = new List<string>();
			int i = 0;
			while (i < s.Length)
			{
				if (char.IsWhiteSpace(s[i])) { i++; continue; }
				var m = Token.Match(s, i);
				if (!m.Success || m.Length == 0) return null;
				list.Add(m.Value.Trim());
				i += m.Length;
			}
			return list;
		}

		string Peek { get { return pos < tokens.Count ? tokens[pos] : null; } }
		bool Take(string op) { if (Peek == op) { pos++; return true; } return false; }

		/// <summary>A block of cells met as a value.</summary>
		sealed class Block
		{
			internal int Row, Column, Row2, Column2;
		}

		object Compare()
		{
			var left = Concat();
			for (; ; )
			{
				var op = Peek;
				if (op != "=" && op != "<>" && op != "<" && op != ">" && op != "<=" && op != ">=") return left;
				pos++;
				var right = Concat();
				left = CompareValues(Value(left), Value(right), op);
			}
		}

		static object CompareValues(object a, object b, string op)
		{
			if (a is Error) return a;
			if (b is Error) return b;
			int c;
			// TRUE and FALSE count as 1 and 0 here, so TRUE=1 is TRUE. A number against text falls
			// to the text comparison below, so 10="10" is TRUE as well. Excel ranks numbers below
			// text below logicals and never finds values of two kinds equal.
			if ((IsNumber(a) || a is bool || a == null) && (IsNumber(b) || b is bool || b == null)) c = ToNumber(a).CompareTo(ToNumber(b));
			else c = string.Compare(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
			switch (op)
			{
				case "=": return c == 0;
				case "<>": return c != 0;
				case "<": return c < 0;
				case ">": return c > 0;
				case "<=": return c <= 0;
				default: return c >= 0;
			}
		}

		object Concat()
		{
			var left = Sum();
			while (Take("&"))
			{
				var a = Value(left); var b = Value(Sum());
				left = a is Error ? a : b is Error ? b : Text(a) + Text(b);
			}
			return left;
		}

		object Sum()
		{
			var left = Product();
			for (; ; )
			{
				if (Take("+")) left = Arith(left, Product(), (x, y) => x + y);
				else if (Take("-")) left = Arith(left, Product(), (x, y) => x - y);
				else return left;
			}
		}

		object Product()
		{
			var left = Power();
			for (; ; )
			{
				if (Take("*")) left = Arith(left, Power(), (x, y) => x * y);
				else if (Take("/")) left = Arith(left, Power(), (x, y) => y == 0 ? double.NaN : x / y);
				else return left;
			}
		}

		object Power()
		{
			var left = Unary();
			while (Take("^")) left = Arith(left, Unary(), Math.Pow);
			return left;
		}

		object Unary()
		{
			if (Take("-")) return Arith(0.0, Unary(), (x, y) => x - y);
			if (Take("+")) return Unary();
			return Primary();
		}

		object Arith(object a, object b, Func<double, double, double> f)
		{
			a = Value(a); b = Value(b);
			if (a is Error) return a;
			if (b is Error) return b;
			if (!TryNumber(a, out var x) || !TryNumber(b, out var y)) return ValueError;
			var r = f(x, y);
			// Every NaN result becomes #DIV/0!, so (-1)^0.5 gives #DIV/0! here, where Excel gives
			// #NUM!.
			return double.IsNaN(r) ? DivError : (object)r;
		}

		object Primary()
		{
			var t = Peek ?? throw new FormatException();
			pos++;
			if (t == "(") { var v = Compare(); if (!Take(")")) throw new FormatException(); return v; }
			if (t[0] == '"') return t.Substring(1, t.Length - 2).Replace("\"\"", "\"");
			if (char.IsDigit(t[0]) || t[0] == '.')
			{
				// Only whole rows are read this way. A whole-column block such as A:A, which Excel
				// accepts, ends as #NAME? here, because the leftover tokens fail the
				// end-of-formula check.
				if (Peek == ":" && int.TryParse(t, out int row1))   // a run of whole rows, 1:3
				{
					pos++;
					int row2 = int.Parse(tokens[pos++]);
					return new Block { Row = row1 - 1, Column = 0, Row2 = row2 - 1, Column2 = sheet.ColumnCount - 1 };
				}
				return double.Parse(t, CultureInfo.InvariantCulture);
			}
			if (Peek == "(") { pos++; return Function(t.ToUpperInvariant()); }
			var cell = Reference(t);
			if (cell != null)
			{
				if (!Take(":")) return cell;
				var end = Reference(tokens[pos++]) ?? throw new FormatException();
				return new Block { Row = Math.Min(cell.Row, end.Row), Column = Math.Min(cell.Column, end.Column), Row2 = Math.Max(cell.Row2, end.Row2), Column2 = Math.Max(cell.Column2, end.Column2) };
			}
			var upper = t.ToUpperInvariant();
			if (upper == "TRUE") return true;
			if (upper == "FALSE") return false;
			if (sheet.CustomNames.TryGetValue(t, out var name))
			{
				if (name is ReferenceExpression re) return new Block { Row = re.Row, Column = re.Column, Row2 = re.Row + re.RowCount - 1, Column2 = re.Column + re.ColumnCount - 1 };
				if (name is FormulaExpression fe) return Formula(fe.Formula, baseRow, baseColumn);
			}
			return NameError;
		}

		/// <summary>Reads an A1 or R1C1 cell reference, in the sheet's style first.</summary>
		Block Reference(string t)
		{
			Block a1 = null, r1c1 = null;
			var m = A1.Match(t);
			if (m.Success)
			{
				int col = 0;
				foreach (char ch in m.Groups[1].Value.ToUpperInvariant()) col = col * 26 + (ch - 'A' + 1);
				int row = int.Parse(m.Groups[2].Value) - 1;
				a1 = new Block { Row = row, Column = col - 1, Row2 = row, Column2 = col - 1 };
			}
			m = R1C1.Match(t);
			if (m.Success)
			{
				int row = Part(m.Groups[1].Value, baseRow), col = Part(m.Groups[2].Value, baseColumn);
				r1c1 = new Block { Row = row, Column = col, Row2 = row, Column2 = col };
			}
			return sheet.ReferenceStyle == ReferenceStyle.R1C1 ? r1c1 ?? a1 : a1 ?? r1c1;
		}

		static int Part(string s, int baseIndex)
		{
			if (s.Length == 0) return baseIndex;
			if (s[0] == '[') return baseIndex + int.Parse(s.Substring(1, s.Length - 2));
			return int.Parse(s) - 1;
		}

		List<object> Arguments()
		{
			var args = new List<object>();
			if (Take(")")) return args;
			do args.Add(Compare()); while (Take(","));
			if (!Take(")")) throw new FormatException();
			return args;
		}

		object Function(string name)
		{
			var args = Arguments();
			switch (name)
			{
				case "TRUE": return true;
				case "FALSE": return false;
				case "IF":
					{
						if (args.Count < 2) return ValueError;
						var cond = Value(args[0]);
						if (cond is Error) return cond;
						if (!TryNumber(cond, out var c)) return ValueError;
						return c != 0 ? Value(args[1]) : args.Count > 2 ? Value(args[2]) : (object)false;
					}
				case "SUM":
					{
						double total = 0;
						foreach (var a in args)
						{
							if (a is Block b)
							{
								for (int r = b.Row; r <= b.Row2; r++)
									for (int c = b.Column; c <= b.Column2; c++)
									{
										var v = Cell(r, c);
										if (v is Error) return v;
										if (IsNumber(v)) total += Convert.ToDouble(v);
									}
							}
							else
							{
								var v = Value(a);
								if (v is Error) return v;
								if (!TryNumber(v, out var x)) return ValueError;
								total += x;
							}
						}
						return total;
					}
				case "ROUND": return Round(args, (x, f) => Math.Round(x * f, MidpointRounding.AwayFromZero) / f);
				case "ROUNDUP": return Round(args, (x, f) => Math.Sign(x) * Math.Ceiling(Math.Abs(x) * f) / f);
				case "ROUNDDOWN": return Round(args, (x, f) => Math.Sign(x) * Math.Floor(Math.Abs(x) * f) / f);
				case "INT":
					{
						if (args.Count != 1) return ValueError;
						var v = Value(args[0]);
						if (v is Error) return v;
						return TryNumber(v, out var x) ? (object)Math.Floor(x) : ValueError;
					}
			}
			return NameError;
		}

		object Round(List<object> args, Func<double, double, double> f)
		{
			if (args.Count != 2) return ValueError;
			var a = Value(args[0]); var b = Value(args[1]);
			if (a is Error) return a;
			if (b is Error) return b;
			if (!TryNumber(a, out var x) || !TryNumber(b, out var digits)) return ValueError;
			return f(x, Math.Pow(10, Math.Truncate(digits)));
		}

		/// <summary>A single value: a one-cell block gives its cell's value.</summary>
		object Value(object v) { return v is Block b ? Single(b) : v; }

		object Single(Block b) { return b.Row == b.Row2 && b.Column == b.Column2 ? Cell(b.Row, b.Column) : ValueError; }

		static double ToNumber(object v) { TryNumber(v, out var d); return d; }

		static bool TryNumber(object v, out double d)
		{
			d = 0;
			if (v == null) return true;
			if (v is bool b) { d = b ? 1 : 0; return true; }
			if (IsNumber(v)) { d = Convert.ToDouble(v, CultureInfo.InvariantCulture); return true; }
			var s = v as string;
			// Empty text counts as 0 here, so ""+1 gives 1, where Excel gives #VALUE! for empty
			// text in arithmetic.
			if (s != null && s.Length == 0) return true;
			return s != null && double.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d);
		}

		static string Text(object v)
		{
			if (v is bool b) return b ? "TRUE" : "FALSE";
			return Convert.ToString(v, CultureInfo.CurrentCulture);
		}

		/// <summary>A formula with its relative A1 references moved by rows and columns.</summary>
		internal static string Move(string formula, int rows, int columns)
		{
			return Regex.Replace(formula, @"(""[^""]*"")|(?<![A-Za-z0-9_.])(\$?)([A-Za-z]{1,3})(\$?)(\d+)(?![A-Za-z0-9_(.])", m =>
			{
				if (m.Groups[1].Success) return m.Value;
				int col = 0;
				foreach (char ch in m.Groups[3].Value.ToUpperInvariant()) col = col * 26 + (ch - 'A' + 1);
				int row = int.Parse(m.Groups[5].Value);
				if (m.Groups[2].Value.Length == 0) col += columns;
				if (m.Groups[4].Value.Length == 0) row += rows;
				if (col < 1 || row < 1) return "#REF!";
				return m.Groups[2].Value + CellRange.ColumnLetters(col - 1) + m.Groups[4].Value + row;
			});
		}

		/// <summary>Parses what a custom name stands for: a cell, a block, or a formula.</summary>
		internal static Expression ParseName(SheetView sheet, string value, int baseRow, int baseColumn)
		{
			var ev = new Evaluator(sheet) { baseRow = baseRow, baseColumn = baseColumn, tokens = Tokenize((value ?? "").TrimStart('=')) };
			if (ev.tokens != null && ev.tokens.Count > 0)
			{
				try
				{
					var v = ev.Primary();
					if (ev.pos == ev.tokens.Count && v is Block b)
					{
						if (b.Row == b.Row2 && b.Column == b.Column2) return new CellExpression(b.Row, b.Column);
						return new ReferenceExpression(b.Row, b.Column, b.Row2 - b.Row + 1, b.Column2 - b.Column + 1);
					}
				}
				catch (FormatException) { }
				catch (ArgumentOutOfRangeException) { }
			}
			return new FormulaExpression(value);
		}
	}
}
