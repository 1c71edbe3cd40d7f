/*
 * User group kinds; the only member is Physician, with value 0.
 */
namespace xLab.Enums
{
	public enum eUserGroup
	{
		Physician
	}
}
