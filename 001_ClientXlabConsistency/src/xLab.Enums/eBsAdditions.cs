/*
 * Extra combo entries; Select has value 0, used by FacilityDto.Select.
 */
namespace xLab.Enums
{
	public enum eBsAdditions
	{
		Select
	}
}
