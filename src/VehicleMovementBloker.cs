/*
 * Derives IsBlocked as the OR of all blocker flags. Awake subscribes to each flag, so any change
 * recomputes it.
 */
using UnityEngine;
using UnityEngine.Events;

public class VehicleMovementBloker : MonoBehaviour
{
    [SerializeField]
    BoolValue[] blockers;

    public bool IsBlocked { get; private set; }

    /// <summary>
    /// The state argument is unused, and every flag is re-read. With no blockers the result stays
    /// false.
    /// </summary>
    public void Calculate(bool state)
    {
        IsBlocked = false;
        
        for (int i = 0; i < blockers.Length; i++)
        {
            IsBlocked |= blockers[i].ObservableValue.Value;
        }
    }

    private void Awake()
    {
        for (int i = 0; i < blockers.Length; i++)
        {
            blockers[i].ObservableValue.AddObserver(Calculate);
        }

        // Computes once at start, so IsBlocked is set before any flag changes.
        Calculate(false);
    }
}
