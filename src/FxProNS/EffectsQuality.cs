/*
 * Four quality levels, valued 0 for High through 3 for Fastest.
 */
namespace FxProNS
{
	public enum EffectsQuality
	{
		High=0,
		Normal=1,
		Fast=2,
		Fastest=3
	}
	
}
