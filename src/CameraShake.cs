/*
 * A coroutine that jitters a transform randomly around the position and rotation it had at the
 * start, shrinking the jitter each frame until it reaches zero. Its fields are static, so all
 * instances share them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CameraShake : MonoBehaviour
{
    static Vector3 originPosition;
    static Quaternion originRotation;
    static float shakeIntensity;
    static float shakeDecay = 0.0003f;

    public IEnumerator Shake(Transform t)
    {
        originPosition = t.position;
        originRotation = t.rotation;

        shakeIntensity = 0.03f;

        while (shakeIntensity > 0)
        {
            t.position = originPosition + Random.insideUnitSphere * shakeIntensity;
            t.rotation = new Quaternion(
                originRotation.x + Random.Range(-shakeIntensity, shakeIntensity) * .2f,
                originRotation.y + Random.Range(-shakeIntensity, shakeIntensity) * .2f,
                originRotation.z + Random.Range(-shakeIntensity, shakeIntensity) * .2f,
                originRotation.w + Random.Range(-shakeIntensity, shakeIntensity) * .2f);
            // Starting at 0.03 and dropping by 0.0003 per frame, the loop runs about 100 frames.
            shakeIntensity -= shakeDecay;
            // Yielding a plain value resumes the loop on the next frame.
            yield return false;
        }
    }
}
