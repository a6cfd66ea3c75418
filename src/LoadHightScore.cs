/*
 * At start, shows the stored high score in the label, or 0 if none has been saved.
 */
using UnityEngine;

public class LoadHightScore : MonoBehaviour {

    public UILabel lblHight;

	// Use this for initialization
	void Start () {
        lblHight.text= PlayerPrefs.GetInt(GameConst.HIGHTSCORE).ToString();
	}
}
