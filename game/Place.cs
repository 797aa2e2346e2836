/// <summary>
/// Five placements: the four sides of an area and its center.
/// </summary>
public enum Place
{
	Left = 0,
	Right = 1,
	Top = 2,
	Down = 3,
	Center = 4,
}
