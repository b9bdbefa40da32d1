/*
 * Clicking starts playback by setting reproducir on the object named "Linea", which first rewinds
 * the playhead.
 */
using UnityEngine;

public class play : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}

    void OnMouseDown()
    {
        GameObject linea = GameObject.Find("Linea");
        linea sc = (linea)linea.GetComponent(typeof(linea));

        sc.reproducir = true;
    }
}
