/*
 * Tests Location built from free text and from a PostAddress, its equality, and
 * AddressStream.Parse on single street lines. Text input yields Street1 from the parsed street
 * parts while City, Province, PostalCode and Country stay empty strings; PostAddress input copies
 * its fields, with Region as Province and Zip as PostalCode, and renders Address from them.
 */
using PELDEBEX.Client.Map.IProvider;
using PELDEBEX.Library.AddressParser;
using PELDEBEX.ServerCluster.Property;
using Xunit;

namespace Tests
{
	public class LocationTests
	{
		[Fact]
		public void TextAddressGivesStreet1FromTheParsedParts()
		{
			Location location = new Location("12 Main St N, Springfield, IL 62701");
			Assert.Equal("12 Main St N", location.Street1);
			Assert.Equal("12 Main St N, Springfield, IL 62701", location.Address);
			Assert.Equal(new[] { "", "", "", "" }, new[] { location.City, location.Province, location.PostalCode, location.Country });
		}

		/// <summary>
		/// Traced through Parse: "Main St" has no digit, so first is 0 and the search starts at
		/// "St"; in the first case "St." is the suffix at index 3 and "north" right after it the
		/// post-directional, leaving "N Main" as name.
		/// </summary>
		[Theory]
		[InlineData("12 N Main St. north, Springfield, IL 62701", "12", "N Main", "St.", "north")]
		[InlineData("123 Court St", "123", "Court", "St", null)]
		[InlineData("Main St", null, "Main", "St", null)]
		[InlineData("12 Broadway", "12", "Broadway", null, null)]
		[InlineData("", null, null, null, null)]
		public void ParseSplitsTheStreetLine(string address, string number, string name, string suffix, string postDirectional)
		{
			AddressStream stream = new AddressStream(address, ParseType.USA);
			stream.Parse();
			Assert.Equal(new[] { number, name, suffix, postDirectional }, new[] { stream.StreetNumber, stream.StreetName, stream.StreetSuffix, stream.PostDirectional });
		}

		[Fact]
		public void PostAddressGivesTheFieldsAndTheRenderedAddress()
		{
			// FullAddress is ignored when structured fields are set.
			Location location = new Location(new PostAddress { Label = "Home", FullAddress = "unused", Street1 = "12 Main St", Street2 = "Apt 4", City = "Springfield", Region = "IL", Zip = "62701", Country = "USA" });
			Assert.Equal(new[] { "Home", "12 Main St", "Apt 4", null, null, "Springfield", "IL", "62701", "USA" },
				new[] { location.Label, location.Street1, location.Street2, location.Street3, location.Street4, location.City, location.Province, location.PostalCode, location.Country });
			Assert.Equal("12 Main St, Apt 4, Springfield, IL 62701, USA", location.Address);
			// Empty parts are skipped: Join(" ", null, "62701") gives "62701", so only City and
			// that part are joined with ", ".
			Assert.Equal("Springfield, 62701", new Location(new PostAddress { City = "Springfield", Zip = "62701" }).Address);
			location.Address = "13 Main St";
			Assert.Equal("13 Main St", location.Address);
		}

		[Fact]
		public void PostAddressWithOnlyFullAddressKeepsTheText()
		{
			// With no structured field, Address falls back to FullAddress; a null PostAddress
			// leaves Label, Address and Street1 null.
			Location location = new Location(new PostAddress { Label = "Home", FullAddress = "12 Main St, Springfield" });
			Assert.Equal(new[] { "Home", "12 Main St, Springfield", null, null }, new[] { location.Label, location.Address, location.Street1, location.City });
			Location none = new Location((PostAddress)null);
			Assert.Equal(new string[] { null, null, null }, new[] { none.Label, none.Address, none.Street1 });
		}

		[Fact]
		public void EqualityIgnoresCaseAndSurroundingSpaces()
		{
			Location location = new Location("12 Main St");
			Location same = new Location("  12 MAIN st ");
			Assert.True(location.Equals(same));
			Assert.True(location == same);
			Assert.Equal(location.GetHashCode(), same.GetHashCode());
			Assert.True(location != new Location("13 Main St"));
			Assert.False(location == null);
			Location first = null, second = null;
			Assert.True(first == second);
			// A null PostAddress and an empty one compare equal and hash alike.
			Location none = new Location((PostAddress)null);
			Assert.True(none.Equals(new Location(new PostAddress())));
			Assert.False(none.Equals(location));
			Assert.Equal(none.GetHashCode(), new Location(new PostAddress()).GetHashCode());
		}
	}
}
