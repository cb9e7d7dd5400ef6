/*
 * Shows one randomly chosen animal sprite with its matching sound, tweens the object up to a fixed
 * point, then removes it.
 */
using UnityEngine;

public class animto : MonoBehaviour {

	// Use this for initialization
	public Sprite[] animal_list;
	public AudioClip[] animal_sound;
	SpriteRenderer spritex;
	AudioSource au;

	void Start () {
		// One index picks both the sprite and the clip, so animal_sound needs at least as many
		// entries as animal_list, in matching order.
		int idx = Random.Range (0, animal_list.Length);
		spritex = GetComponent<SpriteRenderer> ();
		if (spritex) {
			spritex.sprite = animal_list [idx];
		}
		au = GetComponent<AudioSource> ();
		if (au) {
			au.PlayOneShot (animal_sound [idx]);
		}
		start_move ();
		// 2.5 seconds outlasts the 2-second tween, so the move finishes before removal.
		Destroy (gameObject, 2.5f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void start_move()
	{
		Holoville.HOTween.HOTween.Init (true, true, true);
		Holoville.HOTween.HOTween.To (transform, 2f, new Holoville.HOTween.TweenParms ().Prop ("position", new Vector3 (0f, 6.5f, 0f)).Ease (Holoville.HOTween.EaseType.EaseInOutQuad));
	}
}
