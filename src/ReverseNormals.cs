/*
 * Turns the attached mesh inside out at startup by negating every normal and reversing each
 * triangle's winding in every submesh.
 */
using UnityEngine;

[RequireComponent (typeof (MeshFilter))]
public class ReverseNormals : MonoBehaviour 
{
    private void Start () 
    {
	MeshFilter filter = GetComponent(typeof (MeshFilter)) as MeshFilter;
 
	if (filter != null) 
	{
	    Mesh mesh = filter.mesh;
 
	    Vector3[] normal = mesh.normals;
		        
	    for (int i = 0 ; i < normal.Length ; i++)
	    	normal[i] = -normal[i];
	    
	    mesh.normals = normal;
	    
	    for (int m = 0 ; m < mesh.subMeshCount ; m++)
	    {
		int[] triangle = mesh.GetTriangles(m);
	        
	        // Steps three indices per triangle. Swapping the first two reverses the winding, so
	        // (a,b,c) becomes (b,a,c).
	        for (int i = 0 ; i < triangle.Length ; i += 3)
	        {
	         	int temp = triangle[i + 0];
		        triangle[i + 0] = triangle[i + 1];
		        triangle[i + 1] = temp;
	        }		
			  		        
		mesh.SetTriangles(triangle, m);
	   }
	}    
    }
}
