using UnityEngine;
/// <summary>
/// The menu's sounds, played through the AudioSource beside it.
/// </summary>
public class O_Audio : MonoBehaviour {
	public static AudioSource soundSource;
	public static AudioClip menu_No;

	void Start() {
		soundSource = gameObject.GetComponent<AudioSource>();
		menu_No = Resources.Load("Sound/menu_No", typeof(AudioClip)) as AudioClip;
	}
}
