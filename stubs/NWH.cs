// Stand-in for NWH Vehicle Physics 2: the members the scripts use, without vehicle physics.
using UnityEngine;

namespace NWH.VehiclePhysics2
{
    /// <summary>
    /// Only holds fields; unlike the real controller, nothing here runs vehicle physics.
    /// </summary>
    public class VehicleController : MonoBehaviour
    {
        public Vector3 centerOfMass;
        public Rigidbody vehicleNRigidbody;
        public Rigidbody vehicleRigidbody => GetComponent<Rigidbody>();
        public Steering steering = new();
        public Driver driver = new();
        public Clock rpmClock;
    }

    public class Steering
    {
        public Transform steeringWheel;
    }

    public class Driver
    {
        public Transform[] handTargets;
        public void Initialize(Transform left, Transform right) => handTargets = new[] { left, right };
    }
}

namespace NWH.VehiclePhysics2.Modules.SpeedLimiter
{
    public class SpeedLimiterModule
    {
        public Clock speedClock;
    }

    public class SpeedLimiterModuleWrapper : MonoBehaviour
    {
        public SpeedLimiterModule module = new();
    }
}

namespace NWH.VehiclePhysics2.Modules.Trailer
{
    public class TrailerHitchModuleWrapper : MonoBehaviour
    {
        public bool attached;
        public void AttachTrailer() => attached = true;
        public void DetachTrailer() => attached = false;
    }
}

namespace NWH.VehiclePhysics2.Input
{
    public abstract class VehicleInputProviderBase : MonoBehaviour
    {
        public abstract float Throttle();
        public abstract float Brakes();
        public abstract float Steering();
        public abstract float Handbrake();
    }
}
