// Replaces the ProCamera2D package (Com.LuisPedroFonseca.ProCamera2D): a plain vertical follow of the camera targets, and a brief camera shake.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    public class CameraTarget
    {
        public Transform TargetTransform;
        public float TargetInfluenceV = 1f;
        public Vector2 TargetOffset;
    }

    public class ProCamera2D : MonoBehaviour
    {
        [NonSerialized]
        public List<CameraTarget> CameraTargets = new List<CameraTarget>();

        // targetInfluenceH (the follow is vertical) and duration (the time over which the real package fades the
        // target's influence in) are not used.
        public CameraTarget AddCameraTarget(Transform targetTransform, float targetInfluenceH = 1f, float targetInfluenceV = 1f, float duration = 0f, Vector2 targetOffset = default(Vector2))
        {
            CameraTarget target = new CameraTarget
            {
                TargetTransform = targetTransform,
                TargetInfluenceV = targetInfluenceV,
                TargetOffset = targetOffset
            };
            CameraTargets.Add(target);
            return target;
        }

        // The follow below has no smoothing in progress to stop: it snaps to the targets each LateUpdate.
        public void ResetMovement()
        {
        }

        // While enabled: world y = influence-weighted average of (target y + offset y); x and z untouched.
        private void LateUpdate()
        {
            float sum = 0f;
            float weight = 0f;
            foreach (CameraTarget t in CameraTargets)
            {
                if (t.TargetTransform == null || t.TargetInfluenceV <= 0f)
                {
                    continue;
                }
                sum += (t.TargetTransform.position.y + t.TargetOffset.y) * t.TargetInfluenceV;
                weight += t.TargetInfluenceV;
            }
            if (weight <= 0f)
            {
                return;
            }
            Vector3 p = transform.position;
            p.y = sum / weight;
            transform.position = p;
        }
    }

    public class ProCamera2DShake : MonoBehaviour
    {
        private const float ShakeTime = 0.3f;

        [NonSerialized]
        private bool shaking;
        [NonSerialized]
        private float timeLeft;
        [NonSerialized]
        private float amplitude;
        [NonSerialized]
        private float baseX;

        // Offsets local x only (so it does not fight the vertical follow) for ShakeTime seconds of real
        // time, then puts x back. Deterministic: no Random, so the game's seeded sequence is untouched.
        public void Shake(int presetIndex)
        {
            if (!isActiveAndEnabled)
            {
                return;
            }
            timeLeft = ShakeTime;
            amplitude = 0.2f * (Math.Max(presetIndex, 0) + 1);
            if (!shaking)
            {
                shaking = true;
                baseX = transform.localPosition.x;
                StartCoroutine(Shaking());
            }
        }

        private IEnumerator Shaking()
        {
            float t = 0f;
            while (timeLeft > 0f)
            {
                yield return null;
                timeLeft -= Time.unscaledDeltaTime;
                t += Time.unscaledDeltaTime;
                float fade = Math.Max(timeLeft, 0f) / ShakeTime;
                SetX(baseX + amplitude * fade * (float)Math.Sin(t * 2.0 * Math.PI * 12.0));
            }
            SetX(baseX);
            shaking = false;
        }

        private void SetX(float x)
        {
            Vector3 p = transform.localPosition;
            p.x = x;
            transform.localPosition = p;
        }

        // Coroutines stop on deactivation: put x back so no offset is left behind.
        private void OnDisable()
        {
            if (shaking)
            {
                SetX(baseX);
                shaking = false;
            }
        }
    }
}
