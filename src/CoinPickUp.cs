/*
 * Plays the coin pickup flash: Show moves the effect to a coin, restarts its animation and sets
 * factor to 1, then Update fades the glow alpha with factor and shrinks its scale from 1.5 to 1.
 * At speed 2 the fade takes half a second, and the object deactivates once factor reaches 0 and
 * the animation has stopped.
 */
using UnityEngine;

public class CoinPickUp : MonoBehaviour 
{
	private static CoinPickUp instance = null;
	public static CoinPickUp Instance 
	{ 
		get { return instance; }
	}
	public Animation fbxAnim;
	public SpriteRenderer glowRend;
	public Transform lookAtTrans;

	private Transform glowTrans;
	private Transform trans;
	private float factor;
	private Color targetColor;
	private Vector3 s0, s1;
	private float speed = 2f;

	void Start()
	{
		// Instance stays null until this Start has run, so Show cannot be reached through Instance
		// before then.
		instance = this;
		glowRend.enabled = false;
		targetColor = new Color(1f,1f,1f,1f);
		trans = transform;
		glowRend.sortingOrder = 1;
		glowTrans = glowRend.transform;
		s0 = new Vector3(1.5f,1.5f,1.5f);
		s1 = new Vector3(1f,1f,1f);
		gameObject.SetActive(false);
	}

	void Update()
	{
		targetColor.a = factor;
		glowRend.color = targetColor;

		glowTrans.localScale = Vector3.Lerp(s1,s0,factor);

		factor -= Time.deltaTime * speed;
		if(factor <= 0f && !fbxAnim.isPlaying)
		{
			glowRend.enabled = false;
			gameObject.SetActive(false);
		}
	}

	public void Show(Transform coinTrans)
	{
		gameObject.SetActive(true);
		trans.position = coinTrans.position;
		trans.LookAt(lookAtTrans);
		fbxAnim.Rewind();
		fbxAnim.Play();
		glowTrans.localScale = s0;
		glowRend.enabled = true;
		factor = 1f;
		targetColor.a = factor;
	}
}
