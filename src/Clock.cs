/*
 * Keeps a running total of seconds that AddTime increases.
 */
using UnityEngine;

public class Clock : MonoBehaviour {

    public float seconds;

    public void AddTime(float time)
    {
        seconds += time;
    }
}
