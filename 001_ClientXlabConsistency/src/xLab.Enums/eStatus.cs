/*
 * Create (the default, 0) means insert the record; Update means update it.
 */
namespace xLab.Enums
{
	public enum eStatus
	{
		Create,
		Update
	}
}
