/*
 * Plays one looping scale or position tween on its object, chosen in Start by typ_animacie from 1
 * to 6. The base size is read from the X scale alone, so the scale tweens drive X and Y (all axes
 * for type 2) toward multiples of that single number.
 */
using UnityEngine;

public class funny_tween : MonoBehaviour {

    LTSpline vizualizepath;
    float rychlost = .75f;
    [Range(1,6)] public int typ_animacie = 1;
    float pociatocna_scale = 1;
    void Start() {
        pociatocna_scale = transform.localScale.x;
        // X and Y each ping-pong to 1.2× over 0.75 s, Y starting half a tween later so the axes
        // alternate into a wobble.
        if (typ_animacie == 1) {
            LeanTween.scaleX(gameObject, pociatocna_scale * 1.2f, rychlost).setEaseInSine().setLoopPingPong();
            LeanTween.scaleY(gameObject, pociatocna_scale * 1.2f, rychlost).setEaseInSine().setLoopPingPong().setDelay(rychlost * 0.5f);
        }
        if (typ_animacie == 2) {
            RectTransform rt = GetComponent<RectTransform>();
            float top = rt.anchoredPosition.y;

            LeanTween.scale(gameObject, pociatocna_scale * Vector3.one * 1.05f, 4).setEaseInSine().setLoopPingPong();
        }
        // A delayed call repeated without end restarts a short double pulse every 2 seconds.
        if (typ_animacie == 3) {
            LeanTween.delayedCall(gameObject, 2, () => {
                LeanTween.scaleX(gameObject, pociatocna_scale * 1.2f, 0.4f).setEaseInSine().setLoopPingPong().setRepeat(2);
                LeanTween.scaleY(gameObject, pociatocna_scale * 1.2f, 0.4f).setEaseInSine().setLoopPingPong().setDelay(0.2f).setRepeat(2);
            }).setRepeat(-1);
        }
        // Types 4 and 5 differ only in amplitude (1.35× and 1.15×); Y starts 0.1875 s later.
        if (typ_animacie == 4) {
            LeanTween.scaleX(gameObject, pociatocna_scale * 1.35f, 0.5f).setEaseInSine().setLoopPingPong();
            LeanTween.scaleY(gameObject, pociatocna_scale * 1.35f, 0.5f).setEaseInSine().setLoopPingPong().setDelay(rychlost * 0.25f);
        }
        if (typ_animacie == 5) {
            LeanTween.scaleX(gameObject, pociatocna_scale * 1.15f, 0.5f).setEaseInSine().setLoopPingPong();
            LeanTween.scaleY(gameObject, pociatocna_scale * 1.15f, 0.5f).setEaseInSine().setLoopPingPong().setDelay(rychlost * 0.25f);
        }
        // A 0 to 200 tween over 100 s is used as an angle in radians, circling radius 3 around the
        // start position about 31.8 times, then stopping.
        if (typ_animacie == 6) {
            float radius = 3f;
            Vector3 pos = transform.localPosition;

            LeanTween.value(gameObject, 0f, 200f, 100f).setEaseLinear().setOnUpdate((float val) => {
                Vector3 offset = new Vector2(Mathf.Cos(val) * radius, Mathf.Sin(val) * radius);
                gameObject.transform.localPosition = pos + offset;
            });
        }

    }
}
