/*
 * Two camera choices, Follow and First, valued 0 and 1.
 */
namespace Racing
{
	public enum CameraType
	{
		Follow,
		First
	}
}
