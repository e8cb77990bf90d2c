/*
 * Holds an integer x, y, z triple set once through the constructor.
 */
using UnityEngine;

public class ObjPosition  
{
	public int x;
	public int y;
	public int z;

	public ObjPosition(int _x, int _y, int _z)
	{
		x = _x;
		y = _y;
		z = _z;
	}
}
