using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start, doing the engine's part: builds the parking bay, then runs a frame for each line
/// "x z yaw" of standard input, the car's place and heading in that frame.
/// </summary>
public static class Program
{
	public static GameObject Car, Camera;
	public static Mesh Shape;

	public static void Main()
	{
		Begin();
		Engine.Frame();
		Console.WriteLine("normals " + string.Join(" ", Shape.normals) + ", triangles " + string.Join(" | ", string.Join(" ", Shape.GetTriangles(0)), string.Join(" ", Shape.GetTriangles(1))));
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			float[] input = Array.ConvertAll(line.Split(' ', StringSplitOptions.RemoveEmptyEntries), s => float.Parse(s, CultureInfo.InvariantCulture));
			Frame(input[0], input[1], input[2]);
			Console.WriteLine("car " + Car.transform.position + " camera " + Camera.transform.position + " yaw " + Camera.transform.eulerAngles.y.ToString("F1", CultureInfo.InvariantCulture));
		}
	}

	// Loads the configuration's first level and builds its bay.
	public static void Begin()
	{
		Application.LoadLevel(SMSceneConfigurationLoader.LoadActiveConfiguration("Configuration").Levels[0]);
		Build();
	}

	// The car stands at (x, 0, z) heading yaw; its velocity is the move over the frame's time.
	public static void Frame(float x, float z, float yaw)
	{
		Vector3 place = new Vector3(x, 0, z);
		Car.rigidbody.velocity = (place - Car.transform.position) / Time.deltaTime;
		Car.transform.position = place;
		Car.transform.eulerAngles = new Vector3(0, yaw, 0);
		Engine.Frame();
		if (Engine.objects.Count == 0)
			Build();
	}

	// The bay holds x from -2 to 2 and z from 7 to 13, an edge trigger on each side; the car starts at the origin.
	static void Build()
	{
		Car = new GameObject("Car");
		Car.tag = "Player";
		Car.AddComponent<Rigidbody>();
		Car.AddComponent<Collider>().size = new Vector3(2, 1, 4);
		Box("Bay", 0, 10, 4, 6).AddComponent<ParkingTrigger>().PlayerCar = Car;
		Box("ParkedoutTopTrigger", 0, 13.5f, 5, 1).AddComponent<Parking_Top>();
		Box("BottomTrigger", 0, 6.5f, 5, 1).AddComponent<Parking_Buttom>();
		Box("LeftTrigger", -2.5f, 10, 1, 6).AddComponent<Parking_Left>();
		Box("RightTrigger", 2.5f, 10, 1, 6).AddComponent<Parking_Right>();
		new GameObject("Gameplay").AddComponent<CarGameplay>();
		Camera = new GameObject("Camera");
		Camera.AddComponent<PlayerCameraATM>().target = Car.transform;
		Shape = new Mesh();
		Shape.normals = new[] { new Vector3(0, 1, 0), new Vector3(0, 1, 0), new Vector3(0, 1, 0), new Vector3(0, 1, 0) };
		Shape.subMeshCount = 2;
		Shape.SetTriangles(new[] { 0, 1, 2 }, 0);
		Shape.SetTriangles(new[] { 0, 2, 3 }, 1);
		GameObject ground = new GameObject("Ground");
		ground.AddComponent<MeshFilter>().mesh = Shape;
		ground.AddComponent<ReverseNormals>();
	}

	static GameObject Box(string name, float x, float z, float width, float length)
	{
		GameObject box = new GameObject(name);
		box.transform.position = new Vector3(x, 0, z);
		Collider collider = box.AddComponent<Collider>();
		collider.size = new Vector3(width, 2, length);
		collider.isTrigger = true;
		return box;
	}
}
