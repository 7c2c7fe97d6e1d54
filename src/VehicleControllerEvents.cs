/*
 * Holds one public int-carrying event, OnShift, for listeners to subscribe to.
 */
using UnityEngine;
using UnityEngine.Events;

public class VehicleControllerEvents : MonoBehaviour
{
    public UnityEvent<int> OnShift = new UnityEvent<int>();
}
