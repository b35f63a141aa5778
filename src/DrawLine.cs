using UnityEngine;

/// <summary>
/// Dibuja con el GUI una recta de pointA a pointB: una textura tan larga como la recta y tan ancha
/// como width, girada alrededor de pointA.
/// </summary>
public class DrawLine
{
	private static Texture2D lineTex;

	public static void Draw(Vector2 pointA, Vector2 pointB, Color color, float width)
	{
		Matrix4x4 matrix = GUI.matrix;
		Color savedColor = GUI.color;
		if (lineTex == null) lineTex = new Texture2D(1, 1);

		float angle = Mathf.Atan2(pointB.y - pointA.y, pointB.x - pointA.x) * Mathf.Rad2Deg;
		GUI.color = color;
		GUIUtility.RotateAroundPivot(angle, pointA);
		GUI.DrawTexture(new Rect(pointA.x, pointA.y - width / 2, Vector2.Distance(pointA, pointB), width), lineTex);

		GUI.matrix = matrix;
		GUI.color = savedColor;
	}
}
