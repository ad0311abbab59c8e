/*
 * Entering this trigger moves hWalk 1 to a fixed point, and from then on the main camera follows
 * it on both x and y each frame.
 */
using UnityEngine;

public class Teleport1 : MonoBehaviour {

    public bool track;
    public bool trackY;
    private GameObject cam;
    private GameObject player;

    // Use this for initialization
    void Start () {
        cam = GameObject.FindGameObjectWithTag("MainCamera");
        player = GameObject.Find("hWalk 1");
    }
	
	// Update is called once per frame
	void Update () {

        // With only track set, the camera follows x alone; with both set, it follows x and y; with
        // track off, it stays put.
        if (track == true && trackY == false)
        {
            cam.transform.position = new Vector3(player.transform.position.x, cam.transform.position.y, cam.transform.position.z);
        }
        else if(track == true && trackY == true)
        {
            cam.transform.position = new Vector3(player.transform.position.x, player.transform.position.y, cam.transform.position.z);
        }

    }

    void OnTriggerEnter2D(Collider2D col)
    {
        track = true;
        trackY = true;
        player.transform.position = new Vector3(-18.56f, 7f, player.transform.position.z); 
    }
}
