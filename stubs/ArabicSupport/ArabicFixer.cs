// Stand-in for the ArabicSupport library's ArabicFixer: joins Arabic letters into their contextual
// presentation forms and puts each line in the order a left-to-right text renderer draws it.
// Written from the Unicode tables (Arabic Presentation Forms-B) and the rules of the Unicode
// bidirectional algorithm, as far as plain text lines need them.
using System;
using System.Collections.Generic;
using System.Text;

namespace ArabicSupport
{
	public static class ArabicFixer
	{
		// Presentation Forms-B lists the letters U+0621-U+063A, then U+0641-U+064A, in order from
		// U+FE80, each with 1 form (isolated: hamza), 2 (isolated, final: joins only to the letter
		// before) or 4 (isolated, final, initial, medial).
		const string FormCounts = "12222424244444222244444444" + "4444444224";
		// Lam followed by one of these alefs becomes one ligature: U+FEF5 + 2 * index (isolated), +1 (final).
		const string Alefs = "\u0622\u0623\u0625\u0627";
		const char Lam = '\u0644', Tatweel = '\u0640';
		// Pairs that swap on a right-to-left stretch.
		const string Mirrored = "()[]{}<>\u00AB\u00BB";
		static readonly Dictionary<char, int> firstForm = new Dictionary<char, int>();
		static readonly Dictionary<char, int> formCount = new Dictionary<char, int>();

		static ArabicFixer()
		{
			int form = 0xFE80;
			for (int i = 0; i < FormCounts.Length; i++)
			{
				char letter = (char)(i < 26 ? 0x0621 + i : 0x0641 + i - 26);
				firstForm[letter] = form;
				formCount[letter] = FormCounts[i] - '0';
				form += formCount[letter];
			}
		}

		/// <summary>
		/// Shapes and orders every line holding Arabic letters; other lines and text without Arabic
		/// letters stay as they are. Marks (tashkeel) are dropped unless shown; digits become
		/// Arabic-Indic digits with useHinduNumbers.
		/// </summary>
		public static string Fix(string text, bool showTashkeel, bool useHinduNumbers)
		{
			if (text == null || !HasArabic(text))
			{
				return text;
			}
			var result = new StringBuilder();
			int start = 0;
			for (int i = 0; i <= text.Length; i++)
			{
				if (i == text.Length || text[i] == '\n' || text[i] == '\r')
				{
					result.Append(FixLine(text.Substring(start, i - start), showTashkeel, useHinduNumbers));
					if (i < text.Length)
					{
						result.Append(text[i]);
					}
					start = i + 1;
				}
			}
			return result.ToString();
		}

		static string FixLine(string line, bool showTashkeel, bool useHinduNumbers)
		{
			if (!HasArabic(line))
			{
				return line;
			}
			var kept = new StringBuilder();
			foreach (char c in line)
			{
				if (showTashkeel || !IsMark(c))
				{
					kept.Append(useHinduNumbers && c >= '0' && c <= '9' ? (char)('\u0660' + c - '0') : c);
				}
			}
			string s = kept.ToString();

			// Shaping: each unit is one letter (or lam-alef) in its joined form, with its marks.
			var units = new List<string>();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (IsMark(c) && units.Count > 0)
				{
					units[units.Count - 1] += c;
					continue;
				}
				if (!formCount.ContainsKey(c))
				{
					units.Add(c.ToString());
					continue;
				}
				int p = i - 1, n = i + 1;
				while (p >= 0 && IsMark(s[p])) p--;
				while (n < s.Length && IsMark(s[n])) n++;
				bool joinsPrev = formCount[c] > 1 && p >= 0 && JoinsNext(s[p]);
				int alef = c == Lam && n < s.Length ? Alefs.IndexOf(s[n]) : -1;
				if (alef >= 0)
				{
					units.Add((char)(0xFEF5 + 2 * alef + (joinsPrev ? 1 : 0)) + s.Substring(i + 1, n - i - 1));
					i = n;
					continue;
				}
				bool joinsNext = formCount[c] == 4 && n < s.Length && JoinsPrev(s[n]);
				units.Add(((char)(firstForm[c] + (joinsPrev ? (joinsNext ? 3 : 1) : (joinsNext ? 2 : 0)))).ToString());
			}

			// Direction of each unit: L, R, E (European digit), A (Arabic digit), N (neutral).
			int count = units.Count;
			var type = new char[count];
			char para = '\0';
			for (int i = 0; i < count; i++)
			{
				type[i] = TypeOf(units[i][0]);
				if (para == '\0' && (type[i] == 'L' || type[i] == 'R'))
				{
					para = type[i];
				}
			}
			// A separator between two digits of one kind, and % # $ beside European digits, belong to the number.
			for (int i = 1; i < count - 1; i++)
			{
				char u = units[i][0];
				if (type[i] == 'N' && type[i - 1] == type[i + 1] && (type[i - 1] == 'E' && "+-,.:/".IndexOf(u) >= 0 || type[i - 1] == 'A' && ",.:/".IndexOf(u) >= 0))
				{
					type[i] = type[i - 1];
				}
			}
			for (int i = 0; i < count; i++)
			{
				int j = i;
				while (j < count && type[j] == 'N' && "%#$\u00B0".IndexOf(units[j][0]) >= 0) j++;
				if (j > i && (i > 0 && type[i - 1] == 'E' || j < count && type[j] == 'E'))
				{
					for (int m = i; m < j; m++) type[m] = 'E';
				}
			}
			// European digits after Latin text are Latin; other digits are numbers ('9').
			char strong = para;
			for (int i = 0; i < count; i++)
			{
				if (type[i] == 'L' || type[i] == 'R') strong = type[i];
				else if (type[i] == 'E' && strong == 'L') type[i] = 'L';
				else if (type[i] == 'E' || type[i] == 'A') type[i] = '9';
			}
			// Neutrals between two stretches of one direction take it (numbers count as R); others take the line's.
			for (int i = 0; i < count; i++)
			{
				if (type[i] != 'N') continue;
				int j = i;
				while (j < count && type[j] == 'N') j++;
				char before = i == 0 ? para : (type[i - 1] == 'L' ? 'L' : 'R');
				char after = j == count ? para : (type[j] == 'L' ? 'L' : 'R');
				for (int m = i; m < j; m++) type[m] = before == after ? before : para;
				i = j - 1;
			}

			// Levels (1 right-to-left, 0 and 2 left-to-right), then reverse every stretch from the highest level down.
			var level = new int[count];
			for (int i = 0; i < count; i++)
			{
				level[i] = type[i] == 'R' ? 1 : type[i] == '9' || para == 'R' ? 2 : 0;
			}
			for (int lv = 2; lv >= 1; lv--)
			{
				for (int i = 0; i < count; i++)
				{
					if (level[i] < lv) continue;
					int j = i;
					while (j < count && level[j] >= lv) j++;
					units.Reverse(i, j - i);
					Array.Reverse(level, i, j - i);
					i = j - 1;
				}
			}
			var result = new StringBuilder();
			for (int i = 0; i < count; i++)
			{
				int mirror = level[i] == 1 && units[i].Length == 1 ? Mirrored.IndexOf(units[i][0]) : -1;
				result.Append(mirror >= 0 ? Mirrored[mirror ^ 1].ToString() : units[i]);
			}
			return result.ToString();
		}

		static bool HasArabic(string s)
		{
			foreach (char c in s)
			{
				if (formCount.ContainsKey(c)) return true;
			}
			return false;
		}

		static bool IsMark(char c)
		{
			return c >= '\u064B' && c <= '\u065F' || c == '\u0670';
		}

		/// <summary>Whether a letter joins the letter after it.</summary>
		static bool JoinsNext(char c)
		{
			return c == Tatweel || formCount.ContainsKey(c) && formCount[c] == 4;
		}

		/// <summary>Whether a letter joins the letter before it.</summary>
		static bool JoinsPrev(char c)
		{
			return c == Tatweel || formCount.ContainsKey(c) && formCount[c] > 1;
		}

		static char TypeOf(char c)
		{
			if (c >= '0' && c <= '9') return 'E';
			if (c >= '\u0660' && c <= '\u0669' || c >= '\u06F0' && c <= '\u06F9') return 'A';
			if (c == '\u060C') return 'N';
			if (c >= '\u0600' && c <= '\u06FF' || c >= '\uFB50' && c <= '\uFDFF' || c >= '\uFE70' && c <= '\uFEFF') return 'R';
			return char.IsLetter(c) ? 'L' : 'N';
		}
	}
}
