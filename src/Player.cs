/*
 * Controls the bouncing ball. Each physics tick it casts short rays down, left and right, and the
 * platform part it touches decides whether the ball bounces, drops that plat, changes color or
 * ends the level. A bounce clears the current velocity and then applies an upward force, and every
 * tick the vertical speed is clamped and horizontal motion zeroed. In super mode, which PlatChange
 * switches through ActiveSuper, any intact plat touched other than the finish is painted with the
 * ball's color, dropped and counted. Awake sets the static instance and freezes the ball; the
 * sleep property toggles kinematic physics and the trail.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Player : MonoBehaviour
{
    [SerializeField]
    private Animator m_Animator;
    [SerializeField]
    private MeshRenderer m_Mesh;
    [SerializeField]
    private Particle m_Bomb;
    [SerializeField]
    private Particle m_ChangeColor;
    [SerializeField]
    private TrailRenderer m_Tail;
    [SerializeField]
    private GameObject m_SuperParticle;
    [SerializeField]
    private GameObject m_SuperBombParticle;

    /// <summary>
    /// Ray length shared by all three hit checks, measured from the ball's center.
    /// </summary>
    private const float m_HitDistance = 0.42f;
    private RaycastHit m_Hit;
    private Rigidbody m_Rigidbody;
    private bool m_isDropping;
    public float jumpForce;

    private Color m_Color = Color.white;
    public Color color
    {
        get { return m_Color; }
        set
        {
            // The early return skips the material and trail updates when the color is unchanged.
            if (m_Color == value)
            {
                return;
            }
            m_Color = value;
            m_Mesh.material.SetColor("_EmisColor", m_Color);
            m_Tail.startColor = m_Color;
            // The trail fades to the same color at zero alpha.
            m_Tail.endColor = new Color(m_Color.r, m_Color.g, m_Color.b, 0f);
            m_Mesh.material.color = m_Color;
        }
    }

    public static Player instance;

    public void StartToDrop()
    {
        // The m_isDropping flag makes the first kick happen once; only setting sleep to true
        // clears it.
        if (m_isDropping)
        {
            return;
        }
        m_isDropping = true;
        sleep = false;
        m_Animator.SetTrigger("HitPanelTrigger");
        // The body is slept, its velocity zeroed and then woken, so the upward force of 500 is not
        // added to leftover motion.
        m_Rigidbody.Sleep();
        m_Rigidbody.velocity = Vector3.zero;
        m_Rigidbody.WakeUp();
        m_Rigidbody.AddForce(Vector3.up * 500);
    }

    public bool sleep
    {
        get
        {
            return m_Rigidbody.IsSleeping();
        }
        set
        {
            if(m_Tail != null)
            {
                m_Tail.gameObject.SetActive(!value);
            }
            if(value)
            {
                m_Rigidbody.Sleep();
                m_Rigidbody.velocity = Vector3.zero;
                m_isDropping = false;
            }
            else
            {
                m_Rigidbody.WakeUp();
            }
            // While asleep the ball is kinematic, so gravity and forces cannot move it.
            m_Rigidbody.isKinematic = value;
        }
    }

    void Awake()
    {
        instance = this;
        m_Rigidbody = GetComponent<Rigidbody>();
        // The ball starts frozen and stays that way until StartToDrop is called.
        sleep = true;
    }

    void Start()
    {
        AudioController.Play("music");
    }

    public void ActiveSuper(bool active)
    {
        m_SuperParticle.SetActive(active);
        if(active)
        {
            StartCoroutine(StopAndShowSuperBomb());
        }
        else
        {
            m_SuperBombParticle.SetActive(false);
        }
    }

    /// <summary>
    /// Uses realtime waits so the sequence ignores timeScale. It hovers 0.2 seconds, shows the bomb
    /// effect and shakes the camera, waits 0.5 seconds, restores gravity, and after another 0.5
    /// seconds runs the game at 3.5x speed.
    /// </summary>
    IEnumerator StopAndShowSuperBomb()
    {
        m_Rigidbody.useGravity = false;
        m_Rigidbody.Sleep();
        m_Rigidbody.velocity = Vector3.zero;
        AudioController.Play("changeSuper");
        yield return new WaitForSecondsRealtime(0.2f);
        m_SuperBombParticle.SetActive(true);
        GameController.instance.ShakeCamera(true, 1);
        yield return new WaitForSecondsRealtime(0.5f);
        m_Rigidbody.useGravity = true;
        m_Rigidbody.WakeUp();
        yield return new WaitForSecondsRealtime(0.5f);
        Time.timeScale = 3.5f;
    }

    private void CheckHit(RaycastHit hit, bool bySide)
    {
        // The hit may be on the plat itself or on a part collider whose PlatHit points back to its
        // plat. The fall check here applies only in the first case.
        Plat plat = hit.collider.GetComponent<Plat>();
        
        if (plat == null)
        {
            PlatHit platHit = hit.collider.GetComponent<PlatHit>();
            if (platHit != null)
            {
                plat = platHit.plat;
            }
        }
        else
        {
            if (plat.isFall)
            {
                return;
            }
        }

        string tag = hit.collider.tag;
        // Finish plats end the level as a win in either mode, after restoring the normal time
        // scale.
        if (tag == "FinishPlat")
        {
            Time.timeScale = GameManager.value.timeScale;
            PlayEffect(hit);
            LevelComplete(true);
            return;
        }
        if (!PlatChange.GetInstance().isSuper)
        {
            switch (tag)
            {
                case "SuperSpeed":
                    GameManager.mainLogic.ChangePlatToNoDanger(false);
                    // The super-speed item component sits two levels above the hit collider.
                    var superSpeedItem = hit.transform.parent.parent.GetComponent<Model_SuperSpeedItem>();
                    superSpeedItem.Hide();
                    superSpeedItem.plat.ActiveDrop();
                    // The setter clamps 999 to 100, which starts super mode.
                    PlatChange.GetInstance().superEnergy = 999;
                    break;
                case "Plat":
                    plat.ActiveDrop();
                    GameManager.mainLogic.PassPlat();
                    break;
                default:
                    // Remaining tags are resolved by color in CheckBallIsJump, for side hits and
                    // bottom hits alike.
                    if(plat == null || plat.isFall)
                    {
                        return;
                    }
                    if (bySide && plat != null)
                    {
                        CheckBallIsJump(hit, plat);
                        return;
                    }
                    else
                    {
                        CheckBallIsJump(hit, plat);
                    }
                    break;
            }
        }
        else
        {
            //超级加速中
            if(plat != null)
            {
                if(!plat.isFall)
                {
                    // passNum counts the plats smashed during super mode.
                    PlatChange.GetInstance().passNum++;
                    AudioController.Play("superJump");
                    GameController.instance.ShakeCamera(false, 1);
                    plat.platColor = m_Color;
                    plat.triggerColor = m_Color;
                    plat.ActiveDrop();
                    GameManager.mainLogic.PassPlat();
                    // Super mode ends, and the ball bounces once, when energy is already at or
                    // below zero, for example after SubSuperEnergy has drained it.
                    if (PlatChange.GetInstance().superEnergy <= 0)
                    {
                        //超级加速结束
                        PlatChange.GetInstance().isSuper = false;
                        BallJump();
                    }
                }
            }
        }
    }

    private void CheckBallIsJump(RaycastHit hit, Plat plat)
    {
        if(plat == null)
        {
            return;
        }
        // Expects the hit collider to carry a PlatHit; the part's current color decides the
        // outcome.
        Color hitColor = hit.collider.GetComponent<PlatHit>().currentColor;
        // A matching color drops the plat, counts a pass and bounces.
        if (hitColor == color && !plat.isFall)
        {
            plat.ActiveDrop();
            HitAndJump(hit);
        }
        else if (hitColor == Color.white)
        {
            // White bounces without counting a pass and recolors the plat to the ball's color.
            HitAndJump(hit, false);
            plat.ChangeWhitePlat(color, hit.transform.parent);
        }
        else if (hitColor == Color.cyan)
        {
            // Cyan switches the ball to a different level color, drops the plat and bounces, with
            // the effect shown 1.2 units above the part.
            ChangeColor();
            plat.ActiveDrop();
            HitAndJump(hit);
            m_ChangeColor.transform.position = new Vector3(hit.point.x, hit.transform.position.y + 1.2f, hit.point.z);
            m_ChangeColor.transform.rotation = Quaternion.Euler(20f, 0f, 0f);
            m_ChangeColor.transform.localScale = Vector3.one * 1.2f;
            m_ChangeColor.Show(color);
            AudioController.Play("changeColor");
        }
        else
        {
            // Any other color loses. On level 1, the failure is recorded as either a change-color
            // failure or a same-color failure, depending on whether the plat has a colorful part.
            if (GameManager.userData.level == 1)
            {
                GameManager.userData.failOnChangeColor = plat.hasColorfulPart;
                GameManager.userData.failOnSameColor = !GameManager.userData.failOnChangeColor;
            }
            PlayEffect(hit);
            LevelComplete(false);
        }
    }

    void LevelComplete(bool finish)
    {
        // Zeroing energy through the setter also ends super mode if it is active.
        PlatChange.GetInstance().superEnergy = 0;
        GameManager.mainLogic.GameOver(finish);
    }

    void PlayEffect(RaycastHit hit)
    {
        if(m_Tail != null)
        {
            m_Tail.Clear();
        }
        m_Bomb.transform.position = new Vector3(hit.point.x, hit.transform.position.y + 1.2f, hit.point.z);
        m_Bomb.Show(m_Color);
        AudioController.Play("hitPlat");
    }

    private void HitAndJump(RaycastHit hit, bool isPass = true)
    {
        PlayEffect(hit);

        if (isPass)
        {
            GameManager.mainLogic.PassPlat();
        }

        BallJump();
    }

    void BallJump()
    {
        m_Animator.SetTrigger("HitPanelTrigger");
        m_Rigidbody.Sleep();
        m_Rigidbody.velocity = Vector3.zero;
        m_Rigidbody.WakeUp();
        // The upward force scales with jumpForce; for example, jumpForce 10 gives a force of 700.
        m_Rigidbody.AddForce(Vector3.up * jumpForce * 70f);
    }

    void ChangeColor()
    {
        var allColors = GameManager.mainLogic.levelColors;
        List<Color> colors = new List<Color>();
        // Every entry equal to the current color is excluded, so the new pick differs from the
        // current color.
        for (int i = 0; i < allColors.Length; i++)
        {
            if (allColors[i] == color)
            {
                continue;
            }
            colors.Add(allColors[i]);
        }
        color = colors[Random.Range(0, colors.Count)];
    }

    void FixedUpdate()
    {
        if(GameManager.mainLogic.gameOver)
        {
            return;
        }
        // The down ray is checked first, then left, then right, so a single tick can handle
        // several hits.
        Ray ray = new Ray(transform.position, Vector3.down);
        if(Physics.Raycast(ray, out m_Hit, m_HitDistance))
        {
            CheckHit(m_Hit, false);
        }
        ray = new Ray(transform.position, Vector3.left);
        if (Physics.Raycast(ray, out m_Hit, m_HitDistance))
        {
            CheckHit(m_Hit, true);
        }
        ray = new Ray(transform.position, Vector3.right);
        if (Physics.Raycast(ray, out m_Hit, m_HitDistance))
        {
            CheckHit(m_Hit, true);
        }
        float maxSpeed = GameManager.value.ballFallMaxSpeed;
        // Horizontal velocity is discarded and vertical speed is clamped; for example, a max of 20
        // turns -35 into -20.
        m_Rigidbody.velocity = new Vector3(0, Mathf.Clamp(m_Rigidbody.velocity.y, -maxSpeed, maxSpeed), 0);
    }
}
