/*
 * Loads the scene whose build index is id, 1.5 seconds after anything enters this object's 2D
 * trigger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Continue : MonoBehaviour {

    public int id;

    void OnTriggerEnter2D(Collider2D coll)
    {
        StartCoroutine("NextScene");
    }

    IEnumerator NextScene()
    {
        yield return new WaitForSeconds(1.5f);
        SceneManager.LoadScene(id);
    }

}
