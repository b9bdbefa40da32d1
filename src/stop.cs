/*
 * Clicking stops playback through the "Linea" object's reproducir, which also rewinds the playhead
 * to the left marker.
 */
using UnityEngine;

public class stop : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}

    void OnMouseDown()
    {
        GameObject linea = GameObject.Find("Linea");
        linea sc = (linea)linea.GetComponent(typeof(linea));

        sc.reproducir = false;
    }
}
