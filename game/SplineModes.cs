/// <summary>
/// Spline settings: end-point mode, orientation by node or tangent, and once-or-loop wrapping.
/// </summary>
public enum eEndPointsMode
{
	AUTO = 0,
	AUTOCLOSED = 1,
	EXPLICIT = 2,
}

public enum eOrientationMode
{
	NODE = 0,
	TANGENT = 1,
}

public enum eWrapMode
{
	ONCE = 0,
	LOOP = 1,
}
