using System;

/// <summary>Rookie to Pro are 1 to 3, the values of a story's difficult.</summary>
[Serializable]
public enum DifficultType
{
	Rookie = 1,
	Amateur = 2,
	Pro = 3,
	rookie = Rookie,
	amateur = Amateur,
	pro = Pro
}
