/*
 * Represents one sector of a platform. At rest it holds its local origin and sways about the Y
 * axis between two angles; on ActiveDrop it gains a Rigidbody, is pushed away, and its shader
 * transparency fades. Init restores pose, scale, sway and full opacity from the serialized
 * settings, while OnEnable repeats only the physical reset. Setting platColor on a main part also
 * recolors its related parts, and setting plat passes the owner on to the collider's PlatHit so
 * that raycast hits can find it. FixedUpdate reads the owning plat's fall flag and the game-over
 * flag to choose between fading, holding still and swaying.
 */
using DG.Tweening;
using UnityEngine;

public class PlatPart : MonoBehaviour
{
    [SerializeField] private Collider m_Collider;
    [SerializeField] private MeshRenderer m_Mesh;
    [SerializeField] private GameObject m_ChangeColor;
    [SerializeField] private bool m_IsTrigger;
    /// <summary>
    /// Sway limits are in degrees. Their order does not matter, because Init takes the min and max
    /// of the two.
    /// </summary>
    [SerializeField] private Vector2 m_Rotation;
    [SerializeField] private Vector3 m_CoreRotation;
    [SerializeField] private Vector3 m_CoreScale = Vector3.one;

    private float m_RotateSpeed;
    private Rigidbody m_Rigidbody;
    private Vector3 m_CurrentRotation;
    private Tween m_Tween;
    private bool m_HasRotate;
    private float m_RecycleTime = 2f;
    private Plat m_Plat;
    private float m_MinRotation;
    private float m_MaxRotation;
    private float m_Fade;

    public bool isMain;

    public int[] relateIDs;

    public PlatPart[] relates;

    public int index = -1;

    public Color platColor
    {
        get
        {
            return m_Mesh.material.color;
        }
        set
        {
            // Every material on the mesh is recolored, although the getter reads only the first
            // one.
            for (int i = m_Mesh.materials.Length - 1; i >= 0; i--)
            {
                m_Mesh.materials[i].color = value;
            }
            // Forwarding happens only from a part marked main, and null entries in relates are
            // skipped.
            if (isMain && relates != null && relates.Length > 0)
            {
                for (int i = relates.Length - 1; i >= 0; i--)
                {
                    if (relates[i] != null)
                    {
                        relates[i].platColor = value;
                    }
                }
            }
        }
    }

    public Plat plat
    {
        set
        {
            m_Plat = value;
            // Expects the collider's object to carry a PlatHit; that link is how a ray hitting the
            // collider resolves to this part's plat.
            m_Collider.gameObject.GetComponent<PlatHit>().plat = value;
        }
    }

    public bool changeColor
    {
        get
        {
            // Reports true only when the alternate-color object exists and is itself active.
            if (m_ChangeColor == null || !m_ChangeColor.activeSelf)
            {
                return false;
            }
            return true;
        }
        set
        {
            if (m_ChangeColor != null)
            {
                if (value)
                {
                    // The swap runs 0.02 seconds later through Invoke by method name, so reading
                    // changeColor right after setting it still returns the old state.
                    Invoke("ShowChangeColor", 0.02f);
                }
                else
                {
                    Invoke("HideChangeColor", 0.02f);
                }
            }
        }
    }

    void HideChangeColor()
    {
        if(m_Mesh != null)
        {
            m_Mesh.enabled = true;
        }
        if(m_ChangeColor != null)
        {
            m_ChangeColor.SetActive(false);
        }
    }
    
    void ShowChangeColor()
    {
        if (m_Mesh != null)
        {
            // The alternate object replaces the normal mesh instead of overlaying it.
            m_Mesh.enabled = false;
        }
        if (m_ChangeColor != null)
        {
            m_ChangeColor.SetActive(true);
        }
    }

    public bool isTrigger
    {
        get
        {
            return m_IsTrigger;
        }
    }

    public Vector2 rotation
    {
        set
        {
            m_Rotation = value;
        }
    }

    public Vector3 coreRotation
    {
        set
        {
            m_CoreRotation = value;
        }
    }

    public Vector3 coreScale
    {
        set
        {
            m_CoreScale = value;
        }
    }

    public void Init()
    {
        if(m_Tween != null)
        {
            m_Tween.Kill();
        }
        m_Tween = null;
        if(m_Rigidbody != null)
        {
            Destroy(m_Rigidbody);
        }
        m_Rigidbody = null;
        m_Collider.isTrigger = true;
        transform.localPosition = Vector3.zero;
        // Only the Y component of the core rotation is applied; X and Z are ignored.
        transform.localRotation = Quaternion.Euler(0f, m_CoreRotation.y, 0f);
        transform.localScale = m_CoreScale + Vector3.zero;
        m_CurrentRotation = m_CoreRotation + Vector3.zero;
        // Sway is enabled only when the limits differ by at least 5 degrees; for example, (0, 4)
        // stays still while (0, 30) sways.
        m_HasRotate = Mathf.Abs(m_Rotation.x - m_Rotation.y) >= 5f;
        // The step is in degrees per physics tick, so a 30-degree span takes 80 ticks per sweep.
        m_RotateSpeed = 0.375f;
        m_MinRotation = Mathf.Min(m_Rotation.x, m_Rotation.y);
        m_MaxRotation = Mathf.Max(m_Rotation.x, m_Rotation.y);
        m_Fade = 1f;
        // The _Transparency shader value starts at 1, and FixedUpdate lowers it while the plat
        // falls.
        m_Mesh.material.SetFloat("_Transparency", m_Fade);
    }

    /// <summary>
    /// Mirrors the physical reset of Init but leaves pose, scale and sway untouched.
    /// </summary>
    void OnEnable()
    {
        if (m_Tween != null)
        {
            m_Tween.Kill();
        }
        m_Tween = null;
        if (m_Rigidbody != null)
        {
            Destroy(m_Rigidbody);
        }
        m_Rigidbody = null;
        m_Collider.isTrigger = true;
        transform.localPosition = Vector3.zero;
        m_Fade = 1f;
        m_Mesh.material.SetFloat("_Transparency", m_Fade);
    }

    public void ActiveDrop()
    {
        m_Fade = 1f;
        if (m_Rigidbody == null)
        {
            // The Rigidbody is added only when dropping and is destroyed again by Init or
            // OnEnable, so parts at rest carry no physics body.
            m_Rigidbody = gameObject.AddComponent<Rigidbody>();
        }
        // As a trigger, the falling part passes through other colliders instead of colliding with
        // them.
        m_Collider.isTrigger = true;

        // By default the push goes along the part's right axis and downward, with larger ranges in
        // super mode. Integer Random.Range excludes its upper bound, so 200..400 yields 200 to
        // 399.
        Vector3 force = PlatChange.GetInstance().isSuper ? transform.right * Random.Range(400, 700) + (transform.up * -Random.Range(50, 700)) : transform.right * Random.Range(200, 400) + (transform.up * -Random.Range(50, 400));
        // Parts whose object name contains one of these numbers are pushed the opposite way along
        // their right axis. This check wins over the special-level case below.
        if (name.Contains("150") || name.Contains("180") || name.Contains("210") || name.Contains("240") || name.Contains("270") || name.Contains("90"))
        {
            force = PlatChange.GetInstance().isSuper ? -transform.right * Random.Range(400, 700) + (transform.up * -Random.Range(50, 700)) : -transform.right * Random.Range(200, 400) + (transform.up * -Random.Range(50, 400));
        }
        else if (GameManager.mainLogic.isSpecialLevel)
        {
            force = PlatChange.GetInstance().isSuper ? transform.right * Random.Range(450, 750) + (transform.up * -Random.Range(50, 700)) : transform.right * Random.Range(300, 500) + (transform.up * -Random.Range(50, 500));
        }
        // A single push in the default Force mode, applied only on this call.
        m_Rigidbody.AddForce(force);
    }

    void FixedUpdate()
    {
        if (m_Plat == null)
        {
            return;
        }
        if (!m_Plat.isFall)
        {
            // While the plat is intact, the part is pinned to its local origin every tick, undoing
            // any drift.
            transform.localPosition = Vector3.zero;
        }
        if (m_Plat.isFall)
        {
            // The fade speeds up as it goes. From 1.0 to 0.7 at 0.3 per second takes 1 second,
            // from 0.7 to 0.5 at 1 per second takes 0.2 seconds, and below that it drops at 2 per
            // second with no lower clamp.
            if (m_Fade >= 0.7f)
            {
                m_Fade -= 0.3f * Time.fixedDeltaTime;
            }
            else if(m_Fade >= 0.5f)
            {
                m_Fade -= 1f * Time.fixedDeltaTime;
            }
            else
            {
                m_Fade -= 2f * Time.fixedDeltaTime;
            }
            m_Mesh.material.SetFloat("_Transparency", m_Fade);
            // Falling parts skip the sway logic entirely.
            return;
        }
        if (!m_HasRotate)
        {
            return;
        }
        if (GameManager.mainLogic.gameOver)
        {
            return;
        }
        // The sway ping-pongs: any overshoot past a limit is snapped back to the limit and the
        // direction flips.
        m_CurrentRotation += Vector3.up * m_RotateSpeed;
        if (m_CurrentRotation.y > m_MaxRotation)
        {
            m_CurrentRotation.y = m_MaxRotation;
            m_RotateSpeed *= -1;
        }
        else if (m_CurrentRotation.y < m_MinRotation)
        {
            m_CurrentRotation.y = m_MinRotation;
            m_RotateSpeed *= -1;
        }
        transform.localRotation = Quaternion.Euler(0f, m_CurrentRotation.y, 0f);
    }
}
