/*
 * Enumerations naming a target platform and one of nine screen anchor positions.
 */
namespace Melderex.Enums
{
	public enum Platform
	{
		None,
		iOS,
		Amazon,
		Android
	}

	public enum Position
	{
		TopLeft,
		TopCentered,
		TopRight,
		
		Left,
		Center,
		Right,

		BottomLeft,
		BottomCentered,
		BottomRight
	}
}
