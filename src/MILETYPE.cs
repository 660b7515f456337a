using System;

/// <summary>Race lengths; timed races always run a mile (ONE and DRAG).</summary>
[Serializable]
public enum MILETYPE
{
	MILE_QUARTER,
	MILE_HALF,
	MILE_ONE,
	MILE_ONE4TH = MILE_QUARTER,
	MILETYPE_QUARTER = MILE_QUARTER,
	MILE_ONE2ND = MILE_HALF,
	MILETYPE_EIGHTHALF = MILE_HALF,
	ONE = MILE_ONE,
	DRAG = MILE_ONE
}
