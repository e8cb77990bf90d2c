/*
 * Links a collider back to its owning fish and a part index, both set by Bind (default part 1).
 */
using UnityEngine;

public class FColliderbase : MonoBehaviour
{

	private bObjBase target;
	private int index;


	public void Bind(bObjBase fishBase, int partIndex = 1)
	{
		target = fishBase;
		index = partIndex;
	}

	public bObjBase GetTarget()
	{
		return target;
	}

	public int GetPartIndex()
	{
		return index;
	}
}
