/*
 * Makes this object's Rigidbody kinematic for the given number of seconds, then returns it to
 * physics.
 */
using System.Collections;
using UnityEngine;

public class DisablePhysicsForTime : MonoBehaviour
{
    public void Disable(float time)
    {
        // Overlapping calls run separate timers, and the first to end restores physics.
        StartCoroutine(Delay());
        IEnumerator Delay()
        {
            GetComponent<Rigidbody>().isKinematic = true;

            yield return new WaitForSeconds(time);

            GetComponent<Rigidbody>().isKinematic = false;
        }
    }
}
