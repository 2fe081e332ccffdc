/*
 * Each test starts from a scene rebuilt by Program.Begin, steers the car through Program.Frame,
 * and then checks the loaded level, the ground mesh after one frame, or where the camera ends up.
 */
using UnityEngine;
using Xunit;

// All through the example's scene, which each test builds anew.
public class GameTests
{
	static readonly string[] levels = SMSceneConfigurationLoader.LoadActiveConfiguration("Configuration").Levels;

	public GameTests() { Program.Begin(); }

	// Drives from the start along z in half-unit frames to z, heading yaw, still moving there.
	static void Drive(float z, float yaw)
	{
		for (float at = 0.5f; at <= z; at += 0.5f)
			Program.Frame(0, at, yaw);
	}

	[Fact]
	public void ReverseNormalsTurnsEveryNormalAndTriangle()
	{
		Engine.Frame();

		Assert.All(Program.Shape.normals, normal => Assert.Equal(-1, normal.y));
		Assert.Equal(new[] { 1, 0, 2 }, Program.Shape.GetTriangles(0));
		Assert.Equal(new[] { 2, 0, 3 }, Program.Shape.GetTriangles(1));
	}

	[Fact]
	public void ParkedCarLoadsTheNextLevel()
	{
		Drive(10, 0);
		// Framing again at the same spot gives a velocity of (10 - 10) / 0.02 = 0, a stopped car,
		// where Drive alone leaves 0.5 / 0.02 = 25.
		Program.Frame(0, 10, 0);

		Assert.Equal(levels[1], Application.loadedLevelName);
	}

	[Fact]
	public void LevelStaysUnlessTheCarIsStoppedWithinTheBayFacingTheTopEdge()
	{
		// At z 11.5 the four-unit car overlaps the top edge trigger, since |11.5 - 13.5| = 2 is
		// under (4 + 1) / 2.
		Drive(11.5f, 0);
		Program.Frame(0, 11.5f, 0);
		Assert.Equal(levels[0], Application.loadedLevelName);

		Program.Begin();
		Drive(10, 0);
		Assert.Equal(levels[0], Application.loadedLevelName);

		Program.Begin();
		Drive(10, 180);
		Program.Frame(0, 10, 180);
		Assert.Equal(levels[0], Application.loadedLevelName);
	}

	[Fact]
	public void CameraStaysBehindTheMotionAndAboveTheCar()
	{
		PlayerCameraATM camera = (PlayerCameraATM)Program.Camera.transform.GetComponent(typeof(PlayerCameraATM));
		for (int i = 1; i <= 300; i++)
			Program.Frame(-0.2f * i, 0, 0);

		Vector3 offset = Program.Camera.transform.position - Program.Car.transform.position;
		Assert.Equal(camera.distance, offset.x, 2);
		Assert.Equal(camera.height, offset.y, 2);
		Assert.Equal(0, offset.z, 2);
		// This holds only if the camera's forward points from the camera straight at the car.
		Assert.True((Program.Camera.transform.forward * offset.magnitude + offset).magnitude < 0.01f);
	}
}
