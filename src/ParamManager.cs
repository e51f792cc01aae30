using UnityEngine;

/// <summary>
/// Swipe threshold settings (screen pixels) and the swipe state GameController reads.
/// </summary>
public class ParamManager : MonoBehaviour
{
	public static ParamManager instance;

	// Drag distance a swipe must cover before the ball starts to drop.
	[SerializeField] private float m_MinParamRotate = 20f;
	// While startGameState is set, drags closer than this to the press position are ignored.
	[SerializeField] private float m_XAngle = 10f;

	public float minParamRotate { get { return m_MinParamRotate; } }
	public float xAngle { get { return m_XAngle; } }

	public float rotateNeedAngle { get; set; }
	public bool startGameState { get; set; }
	public Vector2 currentTchPos { get; set; }

	void Awake()
	{
		instance = this;
		rotateNeedAngle = m_MinParamRotate;
	}
}
