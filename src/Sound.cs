using UnityEngine;

public class Sound : MonoBehaviour {

    public AudioClip bow;
    public AudioClip hit;

    [HideInInspector]//сheck to remove the variable from the inspector
    public AudioSource bowSource;
    [HideInInspector]//сheck to remove the variable from the inspector
    public AudioSource hitSource;
    // Use this for initialization
    void Start () {
        // Two separate sources let the bow and hit clips play over each other.
        bowSource = gameObject.AddComponent<AudioSource>();
        hitSource = gameObject.AddComponent<AudioSource>();
        bowSource.clip = bow;
        hitSource.clip = hit;
        // Custom rolloff makes distance fading follow the source's curve.
        bowSource.rolloffMode = AudioRolloffMode.Custom;
        hitSource.rolloffMode = AudioRolloffMode.Custom;
        // Keeps either clip from starting on its own when the scene opens.
        bowSource.Stop();
        hitSource.Stop();
    }

	
	// Update is called once per frame
	void Update () {
	
	}
}
