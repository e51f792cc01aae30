/*
 * Turns horizontal swipes into a Y-axis rotation of the pillar and keeps a ProCamera2D camera
 * following the player. Awake sets the static instance, takes the camera components from the main
 * camera and subscribes to TouchManager events. Each swipe first uses up
 * ParamManager.rotateNeedAngle. The move that uses it up drops the ball, starts level analytics
 * and fixes the base angle that later moves rotate from. LateUpdate switches camera follow off
 * once the camera sinks to a set height, except in unlimited mode.
 */
using UnityEngine;
using BraraNex.TouchManager;
using Com.LuisPedroFonseca.ProCamera2D;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using BraraNex;
using UnityEngine.Events;


/// <summary>
/// Game controller.
/// 控制游戏中的一些参数逻辑
/// </summary>
public class GameController : MonoBehaviour {
	/// <summary>
	/// The instance.游戏执行类
	/// </summary>
	public static GameController instance;

	/// <summary>
	/// Backing field for CurAngle, in degrees about Y.
	/// </summary>
	private float mCurAngle;

	[SerializeField] private Transform _player;
	[SerializeField] private Transform _Pillar;
	
	#region Touch

    Vector2 mCurrentTouchPos;
    /// <summary>
    /// Degrees of pillar rotation per pixel of horizontal swipe, set once in InitTouchData.
    /// </summary>
    float m_PerDegree;
    long m_LastTouchDownTime;//最后一次触摸屏幕的时间

#endregion

	#region Public Methods

	private static float inter_time = 30f;
	void Awake() {
		instance = this;

		// Both steps run in Awake, so Camera.main and TouchManager.instance must already exist
		// when this component wakes.
		InitCameraData();
		InitTouchData();
	}

	// Use this for initialization
	void Start () {
		
		
	}

	// Update is called once per frame
	void Update () {

	}

	public void LateUpdate() {
		OnUpdateCamData();
	}
	#endregion

	#region Camera Controller

	/// <summary>
	/// Pillar angle captured on the move that finishes the countdown; moves after it set CurAngle
	/// from this base, not from the current angle.
	/// </summary>
	private float mTouchAngle;
	
	/// <summary>
	/// 当前角度
	/// </summary>
	/// <value>The current angle.</value>
	public float CurAngle {
		get {
			return mCurAngle;
		}
		set {
			mCurAngle = value;
			// Without a pillar, only the stored angle changes.
			if(_Pillar != null) {
				_Pillar.localRotation = Quaternion.Euler(0f, value, 0f);
			}
		}
	}

	public void ResetSceneData() {
		CurAngle = 0f;
	}
	#endregion

	#region TouchManager
	private void InitTouchData() {
		TouchManager touchManager = TouchManager.instance;
		touchManager.onTouchDown2D.AddListener(OnTouchDown);
		touchManager.onTouchMove.AddListener(OnTouchMove);
		// Each touch-up resets the countdown to minParamRotate, so the next swipe must cover the
		// threshold again before the pillar turns.
		touchManager.onTouchUp.AddListener((index) => {
			inter_time = 30f;
			ParamManager.instance.rotateNeedAngle = ParamManager.instance.minParamRotate;
		});

		CurAngle = 0f;
		// With a 1080-pixel-wide screen and rotateSpeed 1.65, this is 360 / 1080 * 1.65 = 0.55
		// degrees per pixel.
		m_PerDegree = 360f / Screen.width * GameManager.value.rotateSpeed;
	}

void OnTouchDown(Collider2D col,int tId) {

		if (GameManager.mainLogic.gameOver) {
			return;
		}
		if (!GameManager.value.superSpeedCanRotate && PlatChange.GetInstance().isSuper) {
			return;
		}
		// The touch-down position is also stored in ParamManager so OnTouchMove can measure
		// distance from it.
		ParamManager.instance.currentTchPos = mCurrentTouchPos = Input.mousePosition;
	}
	
	void OnTouchMove(Vector2 offsetValue, int touchID) {
		if (GameManager.mainLogic.gameOver) {
			return;
		}
		if (!GameManager.value.superSpeedCanRotate && PlatChange.GetInstance().isSuper) {
			return;
		}

		// While the game is starting and the countdown is pending, moves less than xAngle pixels
		// from touch-down are ignored.
		if (ParamManager.instance.startGameState && ParamManager.instance.rotateNeedAngle > 0) {
			if (Mathf.Abs(Input.mousePosition.x - ParamManager.instance.currentTchPos.x) < ParamManager.instance.xAngle) {
				return;
			}
		}

		// The swipe's distance so far is taken off minParamRotate; only the move that brings
		// rotateNeedAngle to zero or below starts the ball and goes on to rotate.
		if (ParamManager.instance.rotateNeedAngle > 0) {
			ParamManager.instance.startGameState = false;
			// With minParamRotate 50, an offset of -30 leaves 20 and returns; -60 leaves -10 and
			// goes on.
			ParamManager.instance.rotateNeedAngle = ParamManager.instance.minParamRotate - Mathf.Abs(offsetValue.x);
			if (ParamManager.instance.rotateNeedAngle > 0) {
				return;
			}
			
			mTouchAngle = CurAngle + offsetValue.x * m_PerDegree;

			Player.instance.StartToDrop();
			WaitForPlay();
			if (Panel_Open.GetInstance().gameObject.activeInHierarchy && GameManager.userData.level > 0) {
				Panel_Open.GetInstance().HidePanel();
			}
		}


		// This runs on every move, but WaitForPlay acts only once because it clears its flag.
		WaitForPlay();
		float rotateValue = offsetValue.x * m_PerDegree;
		
		// The offset is subtracted, so a positive X offset lowers the angle.
		CurAngle = mTouchAngle - rotateValue; 
		
	}

	private void WaitForPlay() {
		// The flag is cleared before the analytics calls, so the level-start events fire once per
		// wait.
		if (GameManager.mainLogic.isWaitForPlay) {
			GameManager.mainLogic.isWaitForPlay = false;
			UmengSDK.Instance.StartLevelEvent(GameManager.userData.level);
			UmengSDK.Instance.StartLevel(GameManager.userData.level);
		}
	}
#endregion
	
	#region Camera FollowTargetData

	public bool CamFollow {
		get {
			return mCamFollow;
		}
		set {
			mCamFollow = value;
			if (mProCam != null) {
				mProCam.enabled = value;
			}
		}
	}

	public void ShakeCamera(bool slow, int shakeType = 1) {
		if (mCamShake == null) return;

		if (slow) {
			App.SlowTimeForSeconds(0.5f, 1f);
		}

		mCamShake.Shake(shakeType);
	}

	public void ResetData() {
		CamFollow = false;
		// Needs InitCameraData to have found the ProCamera2D component.
		mProCam.ResetMovement();
	}

	public void SetCameraHeight(float tY) {
		if (mProCam == null) return;
		// Only Y is taken from the argument; X and Z stay fixed.
		mProCam.transform.localPosition = new Vector3(0, tY, -23.5f);
	}

	private void InitCameraData() {
		Transform camTrans = Camera.main.transform;
		mProCam = camTrans.GetComponent<ProCamera2D>();
		mCamShake = camTrans.GetComponent<ProCamera2DShake>();
		// The player is added as the camera target with a (0, 6) offset.
		mProCam.AddCameraTarget(_player, 1, 1, 0, new Vector2(0, 6));  
	}

	private ProCamera2D mProCam;
	private ProCamera2DShake mCamShake;
	private bool mCamFollow;

	private void OnUpdateCamData() {
		if (mProCam == null || !mProCam.enabled) return;
		
		if (!PlatChange.GetInstance().isUnlimited)
		{
			// Turning follow off disables ProCamera2D, so later calls return at the first check
			// until CamFollow is set true again.
			if (mProCam.transform.localPosition.y <= 20)
			{
				this.CamFollow = false;
			}
		}
	}

	#endregion

}
