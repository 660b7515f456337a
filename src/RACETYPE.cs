/*
 * Four race modes; RACETYPE_SERIALS aliases STORY (0) and SPRINT aliases TUTORIAL (3).
 */
using System;

[Serializable]
public enum RACETYPE
{
	STORY,
	QUICK,
	ONLINE,
	TUTORIAL,
	RACETYPE_SERIALS = STORY,
	SPRINT = TUTORIAL
}
