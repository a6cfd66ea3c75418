/*
 * A pickup: when the player enters its trigger, it passes timeBonus to AddTime on the object named
 * Clock, spawns an effect and destroys itself.
 */
using UnityEngine;

public class GivesMoveTime : MonoBehaviour {

    public GameObject effect;
    public float timeBonus = 2.0f;
    private void OnTriggerEnter(Collider other)
    {
        if (other.name == GameConst.PLAYER)
        {
            GameObject.Find("Clock").GetComponent<Clock>().AddTime(timeBonus);
            // The effect appears at a fixed height of 2, above the pickup's x and z.
            GameObject.Instantiate(effect,new Vector3(transform.position.x,2,transform.position.z),Quaternion.identity);
            Destroy(gameObject);
        }
    }
}
