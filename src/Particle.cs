/*
 * Activates a group of particle systems, optionally recolouring their start colour, and
 * deactivates itself after m_ActiveTime through a coroutine started on enable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Particle.
/// 粒子效果
/// </summary>
public class Particle : MonoBehaviour
{
    [SerializeField]
    private ParticleSystem[] m_Particles;

    /// <summary>
    /// 特效的持续时间
    /// </summary>
    [SerializeField]
    private float m_ActiveTime = 1.5f;

    public void Show(Color color)
    {
        // Passing Color.gray keeps each system's existing start colour.
        if (color != Color.gray)
        {
            for (int i = 0; i < this.m_Particles.Length; i++)
            {
                ParticleSystem.MainModule main = this.m_Particles[i].main;
                main.startColor = color;
            }
        }
        base.gameObject.SetActive(true);
    }

    private void OnEnable()
    {
        if (m_ActiveTime > 0)
        {
            // A zero or negative time means it stays active until something else disables it.
            StartCoroutine("Remove");
        }
    }

    private void OnDisable()
    {
        // Disabling cancels a pending Remove, so each enable restarts the full timer.
        StopAllCoroutines();
    }

    private IEnumerator Remove()
    {
        yield return new WaitForSeconds(this.m_ActiveTime);
        this.gameObject.SetActive(false);
    }
}
