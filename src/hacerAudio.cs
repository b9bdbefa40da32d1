/*
 * Starting three seconds after scene start, plays clips t1 to t5 together every 0.3 seconds
 * through the AudioSource that RequireComponent ensures is present.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class hacerAudio : MonoBehaviour
{
	void Start () {
        source = GetComponent<AudioSource>();
        tiempo = 3.0f;
    }

	void Update () {

        // tiempo advances by a fixed step rather than being reset from Time.time. After a long
        // frame it lags behind, and the clips fire on successive frames until it catches up.
        if (Time.time > tiempo)
        {
            source.PlayOneShot(t1);
            source.PlayOneShot(t2);
            source.PlayOneShot(t3);
            source.PlayOneShot(t4);
            source.PlayOneShot(t5);

            tiempo += 0.3f;

            Debug.Log("Entro");
        }
    }

    public AudioClip audioC;

    public AudioClip audioC2;

    private AudioSource source;

    public AudioClip t1;
    public AudioClip t2;
    public AudioClip t3;
    public AudioClip t4;
    public AudioClip t5;

    private float tiempo;
}
