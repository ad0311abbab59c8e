/*
 * Walks this object left at speed units per second, reversing every tSpeed frames, and shows both
 * counters in the object named Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class eWalk1 : MonoBehaviour {

    Animation anim;

    public float speed = 1.5f;
    int timer = 0;
    int timer2 = 30;
    int reflect = 1;

    int tSpeed = 560;
    int t2Speed = 1;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        GameObject.Find("Text").GetComponent<Text>().text = "timer: " + (timer % tSpeed) + " | timer2: " + (timer2 % t2Speed);

        timer++;
        timer2++;
        if (timer % tSpeed != 0)
        {
            transform.position += Vector3.left * speed * Time.deltaTime * reflect;
        }

        // With t2Speed at 1, only timer decides, so the first flip is on frame 560.
        if (timer % tSpeed == 0 && timer2 % t2Speed == 0)
        {
            reflect *= -1;
        }

    }
}
