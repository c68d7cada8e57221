/*
 * Holds race-wide settings and progress as static fields, so every script reads and writes one
 * shared copy without a scene reference, and the values stay across scene loads until changed.
 */
using UnityEngine;

[System.Serializable]
public class Constant_Init : MonoBehaviour
{
	[System.NonSerialized]
	public static int lapCount=1;
	[System.NonSerialized]
    public static int noOfLaps = 1;
	/// <summary>
	/// Starts equal to noOfCars.
	/// </summary>
	[System.NonSerialized]
    public static int playerPosition = 5;
	[System.NonSerialized]
	public static int noOfCars = 5;	
	[System.NonSerialized]
	public static float playerDistanceCrossed;
	[System.NonSerialized]
	public static float[] cPlayerDistanceCrossed=new float[4];
	[System.NonSerialized]
	public static int gameState=-1;
	[System.NonSerialized]
	public static bool gamePaused;
	[System.NonSerialized]
	public static int selectedColor=3;
	[System.NonSerialized]
	public static float inputxacceleration = 0;
	[System.NonSerialized]
	public static int positiontrackerlength=300;
	[System.NonSerialized]
	public static int noOfLevels=8;
	[System.NonSerialized]
	public static float TotalTrackLength;
	[System.NonSerialized]
	public static int maxNoOfLapCount=6;
	[System.NonSerialized]
	public static int selectedLang;
	[System.NonSerialized]
	public static float inputYacceleration=0f;
	[System.NonSerialized]
	public static bool IsTouchControls=false;
	[System.NonSerialized]
	public static int accelerationSign=-1;
	[System.NonSerialized]
	public static int playerCarSpeed=0;
	[System.NonSerialized]
	public static int selectedCharacter;
	[System.NonSerialized]
	public static int SoundOffOn;

}
