/*
 * Splits the text before an address's first comma into whitespace-separated words and, on Parse,
 * fills number, name, suffix and post-directional from them; the constructor only stores the text.
 */
using System;
using System.Collections.Generic;

namespace PELDEBEX.Library.AddressParser
{
	public enum ParseType
	{
		USA
	}

	/// <summary>
	/// Splits the street line (the text before the first comma) of a free-text address into
	/// number, name, suffix and post-directional.
	/// </summary>
	public class AddressStream
	{
		private static readonly string[] m_suffixes =
		{
			"street", "st", "avenue", "ave", "road", "rd", "boulevard", "blvd", "drive", "dr", "lane", "ln",
			"court", "ct", "place", "pl", "way", "terrace", "ter", "circle", "cir", "parkway", "pkwy",
			"highway", "hwy", "square", "sq", "trail", "trl"
		};

		private static readonly string[] m_directions =
		{
			"n", "s", "e", "w", "ne", "nw", "se", "sw", "north", "south", "east", "west",
			"northeast", "northwest", "southeast", "southwest"
		};

		private readonly string m_address;

		public string StreetNumber { get; private set; }

		public string StreetName { get; private set; }

		public string StreetSuffix { get; private set; }

		public string PostDirectional { get; private set; }

		public AddressStream(string address, ParseType parseType)
		{
			m_address = address;
		}

		public void Parse()
		{
			List<string> words = new List<string>(m_address.Split(',')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
			// A first word starting with a digit is the number; the suffix search below starts one
			// word past the name's start, so "123 Court St" keeps "Court" as name and takes "St".
			int first = words.Count > 0 && char.IsDigit(words[0][0]) ? 1 : 0;
			if (first == 1)
				StreetNumber = words[0];
			int end = words.Count;
			for (int i = first + 1; i < words.Count; i++)
			{
				if (IsOneOf(words[i], m_suffixes))
				{
					StreetSuffix = words[i];
					end = i;
					if (i + 1 < words.Count && IsOneOf(words[i + 1], m_directions))
						PostDirectional = words[i + 1];
					break;
				}
			}
			// The name spans from first up to the suffix, or to the end without one: "12 Broadway"
			// gives "Broadway"; empty text leaves every property null.
			if (end > first)
				StreetName = string.Join(" ", words.GetRange(first, end - first));
		}

		private static bool IsOneOf(string word, string[] list)
		{
			// Trailing periods are trimmed and case is ignored, so "St." and "NORTH" match.
			return Array.IndexOf(list, word.TrimEnd('.').ToLowerInvariant()) >= 0;
		}
	}
}
