/*
 * A tail animation that mirrors keyframe positions by quadrant, chosen from the id range, unless
 * isOpposite is cleared.
 */
using UnityEngine;

public class OppositeTailAnimation : TailAnimation
{
	[HideInInspector]
	public int id;

	[HideInInspector]
	public bool isOpposite = true;

	protected override Vector3 ApplyPosition(Vector3 v, float x, float y)
	{
		if(!isOpposite)
		{
			return base.ApplyPosition(v, x, y);
		}

		// Ids 0-4 and 26-27 keep their signs, 5-11 flip x, 12-18 flip both axes and 19-25 flip y.
		// Any other id keeps the transform's current x and y.
		if((id >= 0 && id <= 4) || (id >= 26 && id <= 27))
		{
			v.x = x;
			v.y = y;
		}
		else if(id >= 5 && id <= 11)
		{
			v.x = -x;
			v.y = y;
		}
		else if(id >= 12 && id <= 18)
		{
			v.x = -x;
			v.y = -y;
		}
		else if(id >= 19 && id <= 25)
		{
			v.x = x;
			v.y = -y;
		}

		return v;
	}

	public Vector3 GetFirstItemGlobalPosition()
	{
		return childTransforms[data.info.Children[0].name].position;
	}
}
