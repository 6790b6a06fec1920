/*
 * Drives coin pickups by sending a coin the trigger message it gets when the ball touches it, then
 * checks the single pickup effect. The coin hides, and the effect moves to it with a full glow at
 * 1.5 scale that fades and shrinks. The effect hides once its animation ends. xUnit builds a new
 * instance for each test, so every test starts from a fresh scene.
 */
using UnityEngine;
using Xunit;

public class CoinTests
{
	readonly Scene scene = new Scene(10, 1, 0.8f);

	void Touch(int coin)
	{
		scene.coins[coin].gameObject.SendMessage("OnTriggerEnter", scene.ball);
	}

	[Theory]
	[InlineData(false, "sound coin\n")]
	[InlineData(true, "")]
	public void TouchedCoinHidesAndShowsTheEffectAtIt(bool levelWin, string sound)
	{
		GameManager.Instance.levelWin = levelWin;
		// With levelWin set the pickup prints no coin sound; otherwise it prints exactly one line.
		Assert.Equal(sound, Output.Of(() => Touch(1)));
		Engine.Frame(Scene.FrameTime);

		Assert.False(scene.coins[1].gameObject.activeSelf);
		Assert.True(scene.pickUp.gameObject.activeSelf);
		Assert.Equal(scene.coins[1].transform.position, scene.pickUp.transform.position);
		Assert.True(scene.pickUp.glowRend.enabled);
		Assert.Equal(1f, scene.pickUp.glowRend.color.a);
		Assert.Equal(1.5f, scene.pickUp.glowRend.transform.localScale.x);
	}

	[Fact]
	public void GlowFadesAndShrinksThenTheEffectHidesWhenTheAnimationEnds()
	{
		Touch(0);
		scene.Wait(0.25f);
		// The glow goes from alpha 1 to 0 and from scale 1.5 to 1 over 0.5 s, so at 0.25 s both
		// are halfway: 0.5 and 1.25.
		Assert.Equal(0.5, scene.pickUp.glowRend.color.a, 0.05);
		Assert.Equal(1.25, scene.pickUp.glowRend.transform.localScale.x, 0.03);

		// The fade is over at 0.5 s, the 0.8 s animation is not.
		scene.Wait(0.35f);
		Assert.True(scene.pickUp.gameObject.activeSelf);
		Assert.Equal(1f, scene.pickUp.glowRend.transform.localScale.x);
		scene.Wait(0.3f);
		Assert.False(scene.pickUp.gameObject.activeSelf);
		Assert.False(scene.pickUp.glowRend.enabled);
	}

	[Fact]
	public void SecondPickupRestartsTheEffect()
	{
		Touch(0);
		scene.Wait(0.5f);
		Touch(2);
		Engine.Frame(Scene.FrameTime);
		Assert.Equal(scene.coins[2].transform.position, scene.pickUp.transform.position);
		Assert.Equal(1f, scene.pickUp.glowRend.color.a);
		Assert.Equal(1.5f, scene.pickUp.glowRend.transform.localScale.x);

		// The animation restarted too: 0.6 s later the effect still waits for it.
		scene.Wait(0.6f);
		Assert.True(scene.pickUp.gameObject.activeSelf);
	}
}
