/*
 * Keeps a vehicle controller's center of mass and its rigidbodies in step with Center. With
 * useTransform, Awake derives Center once from this object's position; otherwise Awake copies the
 * controller's value and Update re-applies Center every frame.
 */
using NWH.VehiclePhysics2;
using UnityEngine;

public class CenterOfMass : MonoBehaviour
{
    [SerializeField]
    VehicleController vc;
    [SerializeField]
    [Tooltip("Uses object transform as the explicit center of mass")]
    bool useTransform;
    public Vector3 Center;

    void Awake()
    {
        if (useTransform)
        {
            OverrideCenter();
            return;
        }

        Center = vc.centerOfMass;
    }

    void Update()
    {
        if (!useTransform)
        {
            OverrideCenter();
            return;
        }
    }

    public void OverrideCenter()
    {
        if (useTransform)
        {
            // An object 1 unit above the vehicle's origin, with no rotation or scale, yields
            // (0,1,0).
            Center = vc.transform.InverseTransformPoint(transform.position);
        }

        vc.centerOfMass = Center;

        // The second rigidbody is written only when present; the main one is always written.
        if (vc.vehicleNRigidbody)
        {
            vc.vehicleNRigidbody.centerOfMass = Center;
        }

        vc.vehicleRigidbody.centerOfMass = Center;
    }
}
