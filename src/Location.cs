/*
 * Location holds one address in one of two forms. In the first, it is backed by a PostAddress: the
 * structured fields are copied from it, and Address is rendered from it each time it is read. In
 * the second, it is free text: Street1 is built from a USA-rules parse of that text. Assigning
 * Address always switches the object to free text. Equality and hashing look only at the trimmed
 * Address text, ignoring case, so the two forms compare equal when their rendered text matches.
 */
using System.Text;
using PELDEBEX.Library.AddressParser;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.Client.Map.IProvider
{
	public class Location
	{
		private readonly PostAddress m_postAddress;

		private string m_address;

		private bool m_isPostAddress;

		private string m_label;

		private readonly string m_street1;

		private readonly string m_street2;

		private readonly string m_street3;

		private readonly string m_street4;

		private readonly string m_city;

		private readonly string m_province;

		private readonly string m_postalCode;

		private readonly string m_country;

		public string Address
		{
			get
			{
				// The flag picks the source: a live rendering of the PostAddress, or the stored
				// text.
				if (m_isPostAddress)
				{
					return m_postAddress.ToString();
				}
				return m_address;
			}
			set
			{
                // The readonly street, city and other fields keep their constructor values after
                // this, so they can disagree with the new text.
                m_isPostAddress = false;
				m_address = value;
			}
		}

		public string Label
		{
			get
			{
				return m_label;
			}
			set
			{
                m_label = value;
			}
		}

		public string Street1 => m_street1;

		public string Street2 => m_street2;

		public string Street3 => m_street3;

		public string Street4 => m_street4;

		public string City => m_city;

		public string Province => m_province;

		public string PostalCode => m_postalCode;

		public string Country => m_country;

		public Location(PostAddress postAddress)
		{
			// With a null postAddress every field stays null, and Address returns null.
			if (postAddress != null)
			{
				Label = postAddress.Label;
				// A PostAddress that renders as empty falls back to its FullAddress as free text.
				// The Label is still kept, but the structured fields stay null.
				if (string.IsNullOrEmpty(postAddress.ToString()))
				{
					m_address = postAddress.FullAddress;
					m_isPostAddress = false;
					return;
				}
				m_postAddress = postAddress;
				m_street1 = postAddress.Street1;
				m_street2 = postAddress.Street2;
				m_street3 = postAddress.Street3;
				m_street4 = postAddress.Street4;
				m_city = postAddress.City;
				m_province = postAddress.Region;
				m_postalCode = postAddress.Zip;
				m_country = postAddress.Country;
				m_isPostAddress = true;
			}
		}

		public Location(string address)
		{
			// Only the street parts of the parse reach Street1, each followed by a space except
			// the last. For example, "12", "Main" and "St" with no post-directional give "12 Main
			// St " with a trailing space.
			AddressStream addressStream = new AddressStream(address, ParseType.USA);
			addressStream.Parse();
			StringBuilder stringBuilder = new StringBuilder();
			if (!string.IsNullOrEmpty(addressStream.StreetNumber))
			{
				stringBuilder.Append(addressStream.StreetNumber);
				stringBuilder.Append(" ");
			}
			if (!string.IsNullOrEmpty(addressStream.StreetName))
			{
				stringBuilder.Append(addressStream.StreetName);
				stringBuilder.Append(" ");
			}
			if (!string.IsNullOrEmpty(addressStream.StreetSuffix))
			{
				stringBuilder.Append(addressStream.StreetSuffix);
				stringBuilder.Append(" ");
			}
			if (!string.IsNullOrEmpty(addressStream.PostDirectional))
			{
				stringBuilder.Append(addressStream.PostDirectional);
			}
			m_street1 = stringBuilder.ToString();
			m_city = string.Empty;
			m_province = string.Empty;
			m_postalCode = string.Empty;
			m_country = string.Empty;
			m_address = address;
			m_isPostAddress = false;
		}

		public override string ToString()
		{
			return Address;
		}

		public override bool Equals(object obj)
		{
			if (obj == this)
			{
				return true;
			}
			if (obj == null)
			{
				return false;
			}
			if (obj.GetType() != GetType())
			{
				return false;
			}
			Location location = (Location)obj;
			// string.Compare treats two null Addresses as equal. A null and a non-null Address
			// compare unequal.
			return string.Compare(Address?.Trim(), location.Address?.Trim(), System.StringComparison.OrdinalIgnoreCase) == 0;
		}

		public static bool operator ==(Location obj1, Location obj2)
		{
			// The object casts compare references, so this check does not call back into this
			// operator.
			if ((object)obj1 == (object)obj2)
			{
				return true;
			}
			if ((object)obj1 == null || (object)obj2 == null)
			{
				return false;
			}
			return obj1.Equals(obj2);
		}

		public static bool operator !=(Location obj1, Location obj2)
		{
			return !(obj1 == obj2);
		}

		public override int GetHashCode()
		{
			// Hashes the trimmed, lower-cased Address, so addresses that differ only in case or
			// surrounding spaces produce the same hash. A null Address hashes to 0.
			return Address?.Trim().ToLower().GetHashCode() ?? 0;
		}
	}
}
