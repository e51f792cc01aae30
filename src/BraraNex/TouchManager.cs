using UnityEngine;
using UnityEngine.Events;

namespace BraraNex.TouchManager
{
	/// <summary>
	/// Reads the pointer each frame (Unity maps the first touch to the mouse) and reports one touch,
	/// id 0: down, moves with the total offset since the touch went down, and up.
	/// </summary>
	public class TouchManager : MonoBehaviour
	{
		public static TouchManager instance;

		public UnityEvent<Collider2D, int> onTouchDown2D = new UnityEvent<Collider2D, int>();
		public UnityEvent<Vector2, int> onTouchMove = new UnityEvent<Vector2, int>();
		public UnityEvent<int> onTouchUp = new UnityEvent<int>();

		private bool m_IsTouching;
		private Vector2 m_DownPosition;
		private Vector2 m_LastPosition;

		void Awake()
		{
			instance = this;
		}

		void Update()
		{
			Vector2 position = Input.mousePosition;

			if (Input.GetMouseButtonDown(0))
			{
				m_IsTouching = true;
				m_DownPosition = position;
				m_LastPosition = position;
				// The game has no 2D colliders, so a 2D hit test under the pointer finds nothing.
				onTouchDown2D.Invoke(null, 0);
			}
			else if (m_IsTouching && Input.GetMouseButton(0) && position != m_LastPosition)
			{
				m_LastPosition = position;
				onTouchMove.Invoke(position - m_DownPosition, 0);
			}

			if (m_IsTouching && Input.GetMouseButtonUp(0))
			{
				m_IsTouching = false;
				onTouchUp.Invoke(0);
			}
		}
	}
}
