// Stand-in for the Bezier path mover that drives the cars, an outside asset: each frame it moves
// its transform along the Bezier curve of its control points at speed units a second, and stops
// at the curve's end.
using UnityEngine;

public class BezierMover : MonoBehaviour
{
	public Vector3[] controlPoints;
	public float speed;
	float t;

	void Update()
	{
		if (t >= 1)
			return;
		const float step = 0.001f;
		float length = (PointAt(t + step) - PointAt(t)).magnitude / step;
		t = System.Math.Min(1, t + speed * Time.deltaTime / length);
		transform.position = PointAt(t);
	}

	// De Casteljau's construction.
	Vector3 PointAt(float u)
	{
		var points = (Vector3[])controlPoints.Clone();
		for (int n = points.Length - 1; n > 0; n--)
			for (int i = 0; i < n; i++)
				points[i] = points[i] + (points[i + 1] - points[i]) * u;
		return points[0];
	}
}
