/*
 * Runs enter and exit tweens with LeanTween. BatDau snaps the object to the Di values and eases it
 * to the Den values with easeOutBack. KetThuc eases it back to Di with easeInBack.
 */
using UnityEngine;

public class Leantweenconytoll : MonoBehaviour {
	public bool IsScale,IsMove;
	public Vector2 MoveDen,MoveDi;
	public float TimeMove;
	public Vector2 ScaleDen,ScaleDi;
	public float TimeScale;
	public void BatDau()
	{
		if(IsScale)
		{
			// Only BatDau resets to the start values first; KetThuc starts from wherever the
			// object currently is.
			transform.localScale=ScaleDi;
			LeanTween.scale(this.gameObject,ScaleDen,TimeScale).setEase(LeanTweenType.easeOutBack);
		}
		if(IsMove)
		{
			transform.position=MoveDi;
			LeanTween.move(this.gameObject,MoveDen,TimeMove).setEase(LeanTweenType.easeOutBack);
		}
	}
	public void KetThuc()
	{
		if(IsScale)
		{
			LeanTween.scale(this.gameObject,ScaleDi,TimeScale).setEase(LeanTweenType.easeInBack);
		}
		if(IsMove)
		{
			LeanTween.move(this.gameObject,MoveDi,TimeMove).setEase(LeanTweenType.easeInBack);
		}
	}
}
