/*
 * Checks the pitch: the border slowing the ball while leaving other bodies alone, the ball being
 * put back when it leaves the field, and the positions FormationManager gives each formation's
 * five units.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PitchTests : SceneTest
{
	static GameObject OpenPitch()
	{
		Open();
		Game.Act("Game-c#");
		return GameObject.Find("Ball");
	}

	[Fact]
	public void TheBorderPushesTheBallAgainstItsVelocity()
	{
		Rigidbody ball = OpenPitch().GetComponent<Rigidbody>();
		Game.Act("ball-hits-border");
		// (4, 3) less its direction (0.8, 0.6) times a frame (1/60 s) times 110
		Assert.Equal(4 - 0.8f * 110 / 60, ball.velocity.x, 3);
		Assert.Equal(3 - 0.6f * 110 / 60, ball.velocity.y, 3);
	}

	[Fact]
	public void TheBorderPushesNothingButTheBall()
	{
		OpenPitch();
		// A body other than the ball, sent the border's collision message directly, must keep its
		// velocity.
		Rigidbody other = new GameObject("Player").AddComponent<Rigidbody>();
		other.velocity = new Vector3(4, 3, 0);
		GameObject.Find("Border").SendMessage("OnCollisionEnter", new Collision(other.gameObject));
		Assert.Equal(new Vector3(4, 3, 0), other.velocity);
	}

	[Fact]
	public void TheBallLeavingTheFieldIsPutBack()
	{
		GameObject ball = OpenPitch();
		Game.Act("ball-leaves-field");
		Assert.Equal(new Vector3(0, -0.81f, -0.7f), ball.transform.position);
	}

	[Fact]
	public void EachFormationPlacesItsFivePlayers()
	{
		Assert.Equal(new Vector3(-10, 4.25f, -0.5f), FormationManager.getPositionInFormation(0, 1));
		for (int formation = 0; formation < FormationManager.formations; formation++)
		{
			Vector3[] places = Enumerable.Range(0, 5).Select(unit => FormationManager.getPositionInFormation(formation, unit)).ToArray();
			Assert.Equal(5, places.Distinct().Count());
			// Zero is what an unknown formation or unit returns, so a zero here would mark a
			// missing place.
			Assert.DoesNotContain(Vector3.zero, places);
		}
	}

	[Fact]
	public void AnUnknownFormationOrUnitGivesZero()
	{
		Assert.Equal(Vector3.zero, FormationManager.getPositionInFormation(5, 0));
		Assert.Equal(Vector3.zero, FormationManager.getPositionInFormation(0, 5));
	}
}
