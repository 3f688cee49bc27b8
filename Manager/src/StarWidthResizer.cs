using UnityEngine;

/// <summary>
/// Drag handler that changes only the width of targetRect, flipping localScale.x when the drag
/// crosses the centre so the width itself stays positive.
/// </summary>
public class StarWidthResizer : StarRectTransformWidget
{
	float savedWidth;
	float startMouseDist;
	float startWidth;

	Vector2 initMouseVec; 	// Vector that points from our transform center position towards mouse cursor at start of drag	

	protected override void Start()
	{
		base.Start();
	}

	protected override void Update()
	{
		base.Update();
	}

	public override void OnDragStart()
	{
		// Only the first drag since the last save or undo records the width that OnUndo returns
		// to.
		if (!saved)
		{
			savedWidth = targetRect.sizeDelta.x;
			saved = true;
		}

		startWidth = targetRect.sizeDelta.x;
		initMouseVec = (Vector2)Input.mousePosition - (Vector2)targetRect.position;

		// NOTE: Orignally mouse movement is computed by store scaleX. It will cause problem when mouse move
		// from left to right. (using width flip). To fix, we consider mouse movement from negative. When
		// we discover we need to a flip (ie, new width < 0), we simply flip this vector.
		if (targetRect.localScale.x < 0)
			initMouseVec *= -1;
		
		// The start distance is kept before normalizing, so the dot product in OnDragging gives a
		// ratio of 1 at the start point; a drag that starts on the centre makes this zero and the
		// ratio not finite.
		startMouseDist = initMouseVec.magnitude;
		initMouseVec.Normalize();
	}

	public override void OnDragging() 
	{		
		// Determine mouse movement aligned to intial mouse vector
		Vector2 newMouseVec = (Vector2)Input.mousePosition - (Vector2)targetRect.position;
		// Projection onto the start direction: with a start distance of 100 and the cursor now 150
		// along it, the ratio is 1.5 and the width 1.5 times startWidth.
		float ratio = Vector2.Dot(newMouseVec, initMouseVec) / startMouseDist;

		// Set scale
		float newWidth = ratio * startWidth;

		// A negative width means the cursor passed the centre, so the sign goes into the scale and
		// the width stays its absolute value.
		if (newWidth < 0)
		{
			targetRect.localScale = new Vector3(-1, targetRect.localScale.y, targetRect.localScale.z);
			newWidth = Mathf.Abs(newWidth);
		}
		else
		{
			targetRect.localScale = new Vector3(1, targetRect.localScale.y, targetRect.localScale.z);
		}
		
		// The clamp runs after the flip, so minSize and maxSize bound the absolute width.
		if (newWidth < minSize)
		{
			newWidth = minSize;
		}
		else if (newWidth > maxSize)
		{
			newWidth = maxSize;
		}

		targetRect.sizeDelta = new Vector2(newWidth, targetRect.sizeDelta.y);
	}

	public override void OnDragComplete() 
	{
		
	}

	public override void OnSave()
	{
		savedWidth = targetRect.sizeDelta.x;
		saved = true;
	}

	public override void OnUndo() 
	{
		targetRect.sizeDelta = new Vector2(savedWidth, targetRect.sizeDelta.y);
		saved = false;
	}
}
