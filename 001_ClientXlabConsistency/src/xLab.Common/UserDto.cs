using System.Collections.Generic;

using WebPortal.Types;

using xLab.Enums;

namespace xLab.Common
{
	/// <summary>
	/// An xLab user (table users). Password is the readable password: UserModel stores it
	/// encrypted in UPassword, and a null or empty one leaves the stored one as it is.
	/// </summary>
	public class UserDto
	{
		public int? UID { get; set; }
		public string ucode { get; set; }
		public string UFname { get; set; }
		public string ULname { get; set; }
		public string ULogin { get; set; }
		public string Password { get; set; }
		public string wplogin { get; set; }
		public int? ugroup { get; set; }
		public int? ustartup { get; set; }
		public int? facility { get; set; }
		public bool uDNU { get; set; }
		public WebPortalUser.PermissionList Permissions { get; set; } = new WebPortalUser.PermissionList();
		public List<UserToFacility> userToFacility { get; set; } = new List<UserToFacility>();
		public eStatus Status { get; set; }
	}
}
