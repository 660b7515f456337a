using System;

/// <summary>
/// One race kind has several names; each extra name is an alias of the fullest.
/// ML, TimeTrial, RaceGame and GAMETYPE_RACE are names of the drag race; SE is the
/// timed tutorial race.
/// </summary>
[Serializable]
public enum GameType
{
	DRAG,
	TIME,
	FightGame,
	Drag = DRAG,
	RaceGame = DRAG,
	GAMETYPE_RACE = DRAG,
	ML = DRAG,
	TimeTrial = DRAG,
	Time = TIME,
	SE = TIME
}
