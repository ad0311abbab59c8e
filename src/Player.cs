using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Player : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnCollisionEnter2D(Collision2D collision)
    {

        if (collision.gameObject.tag == "Enemy")
        {
            StartCoroutine("Die");
        }

    }

    IEnumerator Die()
    {

        // Making the collider a trigger lets the body fall through the ground while dying.
        GetComponent<PolygonCollider2D>().isTrigger = true;
        GetComponent<Animator>().SetBool("Death", true);
        
        {
            GetComponent<Animator>().SetBool("U", true);
            GetComponent<Animator>().SetBool("L", true);
            GetComponent<Animator>().SetBool("R", true);

            //This sets constant force to true, so you fall down as the animation happens for dying
            GetComponent<ConstantForce2D>().enabled = true;

            // Half a second for the fall and death animation before the sprite is removed.
            yield return new WaitForSeconds(0.5f);
        } //Yield to do this part

        //Make sprite become invisible
        GetComponent<SpriteRenderer>().sprite = null;

        yield return new WaitForSeconds(1f);
        // Restarts from build index 0 one second after the sprite vanishes.
        SceneManager.LoadScene(0);

    }

}
