/*
 * Reacts to taps on a wrong answer and builds a scale-pulse animation for a hint object. When no
 * right-answer animation is running and this collider is tapped, Update plays sound 1 through
 * SoundPoolInit.activity if sound is on, and fires the Wrong trigger. AnimateHintObj makes a new
 * AnimationClip from the object's scale at call time, adds an Animation component if absent, and
 * plays the clip as test.
 */
using UnityEngine;
using SPack;
public class WrongClick : MonoBehaviour {
	private Animator wrongAnim;
	// Use this for initialization
	void Start () {
		wrongAnim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		// Checking RightClick.clicks first keeps wrong taps silent while the correct answer is
		// animating.
		if(!RightClick.clicks && Utility.isClicked_2D(collider2D))
		{
			if(AppController.isSound)
				SoundPoolInit.activity.Call<int>("playSound",1,false);
			wrongAnim.SetTrigger("Wrong");
		}
	}
	void AnimateHintObj(GameObject hintObj)
	{
		// set animate move of object 
		AnimationClip clip = new AnimationClip();
		// The keyframes are built from the current scale, so the pulse is relative. With
		// localScale.x at 1, this curve goes 1, 1.3, 1 over the first 0.4 seconds.
		clip.SetCurve(string.Empty, typeof(Transform), "localScale.x",new AnimationCurve(new Keyframe(0f,hintObj.transform.localScale.x),
		                                                                                  new Keyframe(0.2f,hintObj.transform.localScale.x+0.3f),
		                                                                                  new Keyframe(0.4f,hintObj.transform.localScale.x)));
		clip.SetCurve(string.Empty, typeof(Transform), "localScale.y",new AnimationCurve(new Keyframe(0f,hintObj.transform.localScale.y),
		                                                                                  new Keyframe(0.2f,hintObj.transform.localScale.y),
		                                                                                  new Keyframe(0.4f,hintObj.transform.localScale.y)));

		// This pair covers 0.4 to 0.8 seconds and lifts y by 0.5 at 0.6 seconds while x holds.
		clip.SetCurve(string.Empty, typeof(Transform), "localScale.x",new AnimationCurve(new Keyframe(0.4f,hintObj.transform.localScale.x),
		                                                                                  new Keyframe(0.6f,hintObj.transform.localScale.x),
		                                                                                  new Keyframe(0.8f,hintObj.transform.localScale.x)));
		clip.SetCurve(string.Empty, typeof(Transform), "localScale.y",new AnimationCurve(new Keyframe(0.4f,hintObj.transform.localScale.y),
		                                                                                  new Keyframe(0.6f,hintObj.transform.localScale.y+0.5f),
		                                                                                  new Keyframe(0.8f,hintObj.transform.localScale.y)));

		// The last pair covers 0.8 to 1.2 seconds and lifts x by 0.5 at 1.0 second.
		clip.SetCurve(string.Empty, typeof(Transform), "localScale.x",new AnimationCurve(new Keyframe(0.8f,hintObj.transform.localScale.x),
		                                                                                  new Keyframe(1f,hintObj.transform.localScale.x+0.5f),
		                                                                                  new Keyframe(1.2f,hintObj.transform.localScale.x)));
		clip.SetCurve(string.Empty, typeof(Transform), "localScale.y",new AnimationCurve(new Keyframe(0.8f,hintObj.transform.localScale.y),
		                                                                                  new Keyframe(1f,hintObj.transform.localScale.y),
		                                                                                  new Keyframe(1.2f,hintObj.transform.localScale.y)));
		// The component is added only when missing, so an existing Animation keeps its other
		// clips.
		if (!hintObj.GetComponent<Animation>())
		{
			hintObj.AddComponent<Animation>();
		}
		Animation c = hintObj.GetComponent<Animation>();
		c.AddClip(clip,"test");
		c.Play("test");
	}
}
