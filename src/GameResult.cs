using System;

/// <summary>One car's figures after a race, as the result screen shows them.</summary>
[Serializable]
public class GameResult
{
	public string name;

	public float finishtime;

	public float maxapeed;

	public float mph100;

	public float mph60;

	public int shifttimes;

	public int totalshifttimes;

	public int isPerfectStart;

	public bool isWin;
}
