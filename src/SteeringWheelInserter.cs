/*
 * Execute gives the vehicle found on this object or a parent this steering wheel and these hand
 * targets. A vehicle must exist there first.
 */
using UnityEngine;

public class SteeringWheelInserter : MonoBehaviour
{
    [SerializeField]
    Transform wheel;

    [SerializeField]
    Transform leftHandIK;

    [SerializeField]
    Transform rightHandIK;

    public void Execute()
    {
        var vc = GetComponentInParent<NWH.VehiclePhysics2.VehicleController>();
    
        vc.steering.steeringWheel = wheel;
        vc.driver.Initialize(leftHandIK, rightHandIK);
    }
}
