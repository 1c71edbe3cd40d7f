/*
 * A user group row read from usergroups into GroupModel.
 */
namespace xLab.Common
{
	public class GroupDto
	{
		public int grp_id { get; set; }
		public string grp_name { get; set; }
	}
}
