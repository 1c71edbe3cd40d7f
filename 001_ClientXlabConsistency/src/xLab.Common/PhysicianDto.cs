/*
 * Holds one physicians row, filled by matching property names to PhysicianModel's column aliases,
 * plus the phy2loc links that PhysicianModel reads per physician and inserts.
 */
using System.Collections.Generic;

namespace xLab.Common
{
	/// <summary>
	/// An xLab physician (table physicians) with its location links.
	/// </summary>
	public class PhysicianDto
	{
		/// <summary>
		/// Null until InsertOrUpdate inserts the row and sets it; a value makes InsertOrUpdate
		/// update instead.
		/// </summary>
		public int? docId { get; set; }
		public string doc_code { get; set; }
		public string doc_fname { get; set; }
		public string doc_lname { get; set; }
		public string doc_middlename { get; set; }
		public string doc_upin { get; set; }
		public string fullName { get; set; }
		public int? doc_facility { get; set; }
		public bool active { get; set; }
		public List<PhyToLocDto> phy2loc { get; set; } = new List<PhyToLocDto>();
	}
}
