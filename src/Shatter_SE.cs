/*
 * Plays clip once per layer-0 animator state, when it passes 70% of its normalized time, while
 * IsPlay is true. A change of state hash re-arms the one-shot; other scripts clear IsPlay to mute
 * it.
 */
using UnityEngine;

public class Shatter_SE : MonoBehaviour
{
	Animator anim;
	AudioSource se;
	public AudioClip clip;

	int hash;
	private bool oneShot;
	public bool IsPlay = true;


	void Start() {
		anim = GetComponent<Animator>();
		se = this.GetComponent<AudioSource>();
		hash = anim.GetCurrentAnimatorStateInfo(0).fullPathHash;
		oneShot = false;
	}

	void Update() {
		if (IsPlay) {
			if (!oneShot) {
				if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.7f) {
					se.PlayOneShot(clip);
					oneShot = true;
				}
			}
			if (hash != anim.GetCurrentAnimatorStateInfo(0).fullPathHash) {
				hash = anim.GetCurrentAnimatorStateInfo(0).fullPathHash;
				oneShot = false;
			}
		}
	}
}
