using UnityEngine;
using Xunit;

public class GameTests
{
	[Fact]
	public void ReverseNormalsTurnsEveryNormalAndTriangle()
	{
		Mesh mesh = new Mesh();
		mesh.normals = new[] { new Vector3(0, 1, 0), new Vector3(1, 0, 0), new Vector3(0, 0, 1) };
		mesh.subMeshCount = 2;
		mesh.SetTriangles(new[] { 0, 1, 2 }, 0);
		mesh.SetTriangles(new[] { 2, 1, 0, 0, 2, 1 }, 1);
		GameObject shape = new GameObject("Shape");
		shape.AddComponent<MeshFilter>().mesh = mesh;
		shape.AddComponent<ReverseNormals>();

		Engine.Frame();

		Assert.Equal(new[] { new Vector3(0, -1, 0), new Vector3(-1, 0, 0), new Vector3(0, 0, -1) }, mesh.normals);
		Assert.Equal(new[] { 1, 0, 2 }, mesh.GetTriangles(0));
		Assert.Equal(new[] { 1, 2, 0, 2, 0, 1 }, mesh.GetTriangles(1));
	}
}
