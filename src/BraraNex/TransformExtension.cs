using UnityEngine;
using UnityEngine.UI;

namespace BraraNex
{
	public static class TransformExtension
	{
		/// <summary>
		/// The transform's world position as a position on the canvas, whose origin is its centre.
		/// </summary>
		public static Vector3 WorldToUI(this Transform transform, CanvasScaler scaler)
		{
			Vector3 screen = Camera.main.WorldToScreenPoint(transform.position);
			Vector2 reference = scaler.referenceResolution;
			float x = screen.x * reference.x / Screen.width - reference.x * 0.5f;
			float y = screen.y * reference.y / Screen.height - reference.y * 0.5f;
			return new Vector3(x, y, 0f);
		}
	}
}
