using UnityEngine;

public class TimeAdd : MonoBehaviour {

    private float _lifeTime = 1.0f;
    private float _speed = 0.005f;
	// Use this for initialization
	void Start () {
        Destroy(gameObject, _lifeTime);
	}
	
	// Update is called once per frame
	void Update () {
        // Moves a fixed step per frame, so rise speed depends on frame rate.
        transform.Translate(Vector3.up *_speed);
	}
}
