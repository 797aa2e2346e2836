/// <summary>
/// Four phases of a leg's step cycle, from stance through landing.
/// </summary>
public enum LegCyclePhase
{
	Stance = 0,
	Lift = 1,
	Flight = 2,
	Land = 3,
}
