using System.Linq;

namespace PELDEBEX.ServerCluster.Property
{
	/// <summary>
	/// A structured postal address, with the free-text FullAddress beside it.
	/// </summary>
	public class PostAddress
	{
		public string Label { get; set; }

		public string FullAddress { get; set; }

		public string Street1 { get; set; }

		public string Street2 { get; set; }

		public string Street3 { get; set; }

		public string Street4 { get; set; }

		public string City { get; set; }

		public string Region { get; set; }

		public string Zip { get; set; }

		public string Country { get; set; }

		/// <summary>
		/// The structured address on one line, e.g. "12 Main St, Springfield, IL 62701, USA".
		/// </summary>
		public override string ToString()
		{
			return Join(", ", Street1, Street2, Street3, Street4, City, Join(" ", Region, Zip), Country);
		}

		private static string Join(string separator, params string[] parts)
		{
			return string.Join(separator, parts.Where(part => !string.IsNullOrEmpty(part)));
		}
	}
}
