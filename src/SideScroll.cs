/*
 * After anything enters this trigger, the main camera follows hWalk 1 along x each frame, keeping
 * its own y and z.
 */
using UnityEngine;

public class SideScroll : MonoBehaviour {

    public bool track;
    private GameObject cam;

    // Use this for initialization
    void Start () {
        cam = GameObject.FindGameObjectWithTag("MainCamera");
    }
	
	// Update is called once per frame
	void Update () {

		if(track == true)
        {
            cam.transform.position = new Vector3(GameObject.Find("hWalk 1").transform.position.x, cam.transform.position.y, cam.transform.position.z);
        }

	}

    void OnTriggerEnter2D(Collider2D col)
    {
        // Stays on until cleared from outside, as StopScroll does.
        track = true;
    }

}
