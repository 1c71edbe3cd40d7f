using xLab.Enums;

namespace WebPortal.Types
{
	/// <summary>
	/// A portal user with its enabled flag, permissions and whether it is to be created or
	/// updated.
	/// </summary>
	public class WebPortalUserExt : WebPortalUser
	{
		public bool enabled { get; set; }
		public eStatus Status { get; set; }
		public PermissionList Permissions { get; set; } = new PermissionList();
	}
}
