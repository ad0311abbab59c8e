/*
 * Entering this trigger stops SideScroll tracking on CameraSwitchR and snaps the main camera's x
 * to its starting x minus offset.
 */
using UnityEngine;

public class StopScroll : MonoBehaviour {

    public float offset;
    /// <summary>
    /// Static, so it is shared by all instances and the last Start to run sets it.
    /// </summary>
    public static Vector3 start;

    private GameObject cam;

    // Use this for initialization
    void Start () {
        cam = GameObject.FindGameObjectWithTag("MainCamera");
        start = new Vector3(cam.transform.position.x, cam.transform.position.y, cam.transform.position.z);
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        GameObject.Find("CameraSwitchR").GetComponent<SideScroll>().track = false;
        cam.transform.position = new Vector3(start.x-offset, cam.transform.position.y, cam.transform.position.z);
    }
}
