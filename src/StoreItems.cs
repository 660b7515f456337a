/*
 * Holds store product identifiers as static strings, each an item name appended to one shared
 * prefix.
 */
using UnityEngine;

[System.Serializable]
public class StoreItems : MonoBehaviour
{
    /// <summary>
    /// Static initializers run in declaration order, so prefix must stay above the fields that read
    /// it, or they would miss it.
    /// </summary>
    public static string prefix = "com.logagames.logaracing.";
    static public string sliver1 = prefix+"sliver1";
    static public string sliver2 = prefix + "sliver2";	
	static public string sliver3 = prefix+"sliver3";
	static public string sliver4 = prefix+"sliver4";
	static public string sliver5 = prefix+"sliver5";
	static public string sliver6 = prefix+"sliver6";	
    static public string coin1 = prefix + "coin1";
    static public string coin2 = prefix + "coin2";
    static public string coin3 = prefix + "coin3";
    static public string coin4 = prefix + "coin4";
    static public string coin5 = prefix + "coin5";
	static public string coin6 = prefix + "coin6";	
}
