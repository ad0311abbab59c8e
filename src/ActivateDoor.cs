using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Becomes a solid wall half a second after anything enters its trigger, so the door shuts behind
/// the player.
/// </summary>
public class ActivateDoor : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        StartCoroutine("Shut");
    }

    IEnumerator Shut()
    {
        yield return new WaitForSeconds(0.5f);
        GetComponent<BoxCollider2D>().isTrigger = false;
    }

}
