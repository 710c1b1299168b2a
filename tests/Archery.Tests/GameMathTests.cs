using System.Reflection;
using UnityEngine;
using Xunit;

// The shot maths: the opponent's aim (MathToolZeng) and the landing pitch of a dropping arrow.
public class GameMathTests
{
	[Fact]
	public void SegmentMeetsTheSphereAtThePointTowardItsEnd()
	{
		// From (0,1,0) toward +z, sphere of radius 5 around the origin: z = sqrt(25 - 1).
		Vector3 p = MathToolZeng.IntersectionBetweenSegmentAndSphereVersion2(
			new Segment(new Vector3(0, 1, 0), new Vector3(0, 1, 10)), new Sphere(Vector3.zero, new Vector3(0, 0, 5)));
		Assert.Equal(0f, p.x, 4);
		Assert.Equal(1f, p.y, 4);
		Assert.Equal(4.89898f, p.z, 4);
		// A segment wholly outside gives its point nearest the sphere, so the aim still converges.
		Vector3 q = MathToolZeng.IntersectionBetweenSegmentAndSphereVersion2(
			new Segment(new Vector3(-5, 8, 2), new Vector3(5, 8, 2)), new Sphere(Vector3.zero, new Vector3(1, 0, 0)));
		Assert.Equal(new Vector3(0, 8, 2), q);
	}

	[Fact]
	public void DroppingArrowLandsAtTheArcTangentOfItsSpeeds()
	{
		Host.Reset();
		var go = new GameObject("arrow");
		go.SetActive(false);
		Arrow arrow = go.AddComponent<Arrow>();
		// Shot from ground height at 45 degrees up: the path is symmetric, so it lands at 45 degrees
		// (vertical and horizontal speeds equal).
		go.transform.position = new Vector3(0, 0, 0);
		go.transform.rotation = Quaternion.Euler(315, 0, 0);
		const BindingFlags f = BindingFlags.Instance | BindingFlags.NonPublic;
		typeof(Arrow).GetField("moveDistance", f).SetValue(arrow, 20f);
		arrow.finalController();
		Assert.Equal(45f, (float)typeof(Arrow).GetField("lastFrameAngle", f).GetValue(arrow), 2);
	}
}
