/*
 * Keeps the story list and the player's story level in static state, with the level saved in
 * PlayerPrefs. init clears the list, so addStory calls belong after it, and getStory indexes the
 * list by level.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class Storys : MonoBehaviour {
	
	[System.NonSerialized]
	static int storylevel;
	[System.NonSerialized]
	static List<Story> storys = new List<Story>();
	
	public static void init()
	{
		storys.Clear();
		storylevel = PlayerPrefs.GetInt("storylevel", 0);
	}
	
	public static Story getStory()
	{
		return storys[storylevel];
	}
	
	public static void addStory(Story st)
	{
		storys.Add(st);
	}
	
	public static int getStoryLevel()
	{
		return storylevel;
	}
	
	public static void passedLevel(int level)
	{
		// Only passing the current level advances it: at 4, passedLevel(4) saves 5 while
		// passedLevel(3) does nothing; 99 is the cap.
		if(level == storylevel) {
			storylevel++;
			if(storylevel > 99) storylevel = 99;
			PlayerPrefs.SetInt("storylevel", storylevel);
			PlayerPrefs.Save();
		}
	}
}
