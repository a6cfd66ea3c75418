/*
 * Shared string constants: PLAYER is compared with object names, and HIGHTSCORE is a PlayerPrefs
 * key.
 */
using UnityEngine;

public class GameConst : MonoBehaviour {

    public static string PLAYER = "Player";
    public static string TIME = "time";
    public static string SCORE = "score";
    public static string HIGHTSCORE = "highScore";
    public static string LEVELMANAGER = "levelmanager";

}
