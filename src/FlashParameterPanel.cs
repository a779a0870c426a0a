/*
 * Flashes an Image panel white for a positive sign and black for a negative one; zero is ignored.
 * StartAnim starts a coroutine that twice raises alpha to about 0.25 and lowers it to zero in 0.02
 * steps per frame. A call during a flash with a new sign only recolours.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class FlashParameterPanel : MonoBehaviour
{
    private int PlusMinus;
    private bool IsAnimation;
    private Image panel;
    private float alpha;

	void Start() {
        PlusMinus = 0;
        IsAnimation = false;
        panel = GetComponent<Image>();
        alpha = 0.0f;
	}
	
    /// <summary>
    /// Start must have run first, since panel is fetched there.
    /// </summary>
    public void StartAnim(int PlusMinus) {
        if (PlusMinus != 0) {
            if (!IsAnimation) {
                this.PlusMinus = PlusMinus;
                ChangeColor();
                StartCoroutine(FlashAnim());
            } else {
                if (this.PlusMinus != PlusMinus) {
                    this.PlusMinus = PlusMinus;
                    ChangeColor();
                }
            }
        }
	}

	/// <summary>
	/// Uses the shared alpha, so a sign change mid-flash keeps the current fade level instead of
	/// jumping.
	/// </summary>
	void ChangeColor() {
        if (PlusMinus > 0) {
            panel.color = new Color(1.0f, 1.0f, 1.0f, alpha);
        } else {
            panel.color = new Color(0.0f, 0.0f, 0.0f, alpha);
        }
    }

    private IEnumerator FlashAnim() {
        IsAnimation = true;
        alpha = 0.0f;

		// Two up-and-down passes at 0.02 per frame take roughly 50 frames in all.
		for (int i = 0; i < 2; i++) {
			while (alpha < 0.25f) {
				alpha += 0.02f;
				panel.color = new Color(panel.color.r, panel.color.g, panel.color.b, alpha);
				yield return null;
			}

			while (alpha > 0.0f) {
				alpha -= 0.02f;
				panel.color = new Color(panel.color.r, panel.color.g, panel.color.b, alpha);
				yield return null;
			}
		}
        IsAnimation = false;
    }
}
