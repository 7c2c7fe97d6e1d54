/*
 * Drives a gauge needle. Awake hands this clock to the speed limiter module or the vehicle
 * controller, chosen by clockType. UpdatePointer stores a reading and maps it through valueCurve
 * to the needle's Z rotation.
 */
using NWH.VehiclePhysics2;
using NWH.VehiclePhysics2.Modules.SpeedLimiter;
using UnityEngine;

public enum ClockType
{
    Speedmeter,
    Forcemeter, 
    Fuelmeter
}

public class Clock : MonoBehaviour
{
    [SerializeField]
    ClockType clockType;

    [SerializeField]
    Transform pointer;

    [SerializeField]
    AnimationCurve valueCurve;

    [SerializeField]
    Transform vehicleTransform;

    [field: SerializeField]
    public float Value { get; private set; }

    public void Awake()
    { 
        switch (clockType)
        {
            case ClockType.Speedmeter:
                vehicleTransform.GetComponent<SpeedLimiterModuleWrapper>().module.speedClock = this;
                break;
            case ClockType.Forcemeter:
                vehicleTransform.GetComponent<VehicleController>().rpmClock = this;
                break;
            // A fuel gauge registers nowhere, so its readings must come from direct UpdatePointer
            // calls.
            case ClockType.Fuelmeter:
                break;
        }
    }

    public void UpdatePointer(float value)
    {
        // Tiny readings such as 0.05 are stored and shown as 0.
        if (value < 0.1f)
        {
            value = 0;
        }
        
        Value = value;
        // Only Z changes, and X and Y are kept, so the needle turns within its dial plane.
        pointer.localEulerAngles = new Vector3(
            pointer.localEulerAngles.x, 
            pointer.localEulerAngles.y, 
            valueCurve.Evaluate(value));
    }
}
