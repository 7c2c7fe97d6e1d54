/*
 * Drives each script through the stub engine the way a scene would, and prints one line per
 * script. ScriptTests compares those lines by index, so the order of the printing steps matters.
 * Engine keeps every behaviour passed to Awake, so each later Frame also updates the earlier ones.
 */
using System;
using System.Linq;
using NWH.VehiclePhysics2;
using NWH.VehiclePhysics2.Modules.SpeedLimiter;
using NWH.VehiclePhysics2.Modules.Trailer;
using Rewired;
using UnityEngine;
using Z_Plugins.NWH.Vehicle_Physics_2.Scripts.OptionalPackages.Input.DefaultInput;

// Plays Unity's part: builds a vehicle and its scripts, sets their fields as a scene would, calls Awake and runs frames.
var car = new GameObject();
var vc = car.AddComponent<VehicleController>();
var body = car.AddComponent<Rigidbody>();
var limiter = car.AddComponent<SpeedLimiterModuleWrapper>();
var hitch = car.AddComponent<TrailerHitchModuleWrapper>();
// The second Rigidbody sits on its own object, so vehicleNRigidbody and vehicleRigidbody (the
// car's own) are two separate bodies; the test expects all three centres to read (0, 0.4, 0.1).
vc.vehicleNRigidbody = new GameObject().AddComponent<Rigidbody>();
vc.centerOfMass = new Vector3(0, 0.4f, 0.1f);

Engine.Awake(car.AddComponent<CenterOfMass>().Set("vc", vc));
Engine.Frame(0.02f);
Console.WriteLine($"CenterOfMass: {vc.centerOfMass} {body.centerOfMass} {vc.vehicleNRigidbody.centerOfMass}");

// The stub evaluates this curve linearly: time 100 gives 135 + (-135 - 135) * 100 / 200 = 0, which
// is the speed needle angle the test expects.
var curve = new AnimationCurve(new Keyframe(0, 135), new Keyframe(200, -135));
// Builds one needle per ClockType and looks each up by its integer value, so the enum values must
// run 0, 1, ... in order.
var needles = Enum.GetValues<ClockType>().Select(_ => new GameObject().transform).ToArray();
foreach (var type in Enum.GetValues<ClockType>())
{
    Engine.Awake(new GameObject().AddComponent<Clock>().Set("clockType", type).Set("vehicleTransform", car.transform).Set("valueCurve", curve).Set("pointer", needles[(int)type]));
}
var (speed, force) = (limiter.module.speedClock, vc.rpmClock);
speed.UpdatePointer(100);
force.UpdatePointer(0.05f);
Console.WriteLine($"Clock: speed {speed.Value} at {needles[0].localEulerAngles.z}, force {force.Value} at {needles[1].localEulerAngles.z}");

var before = body.isKinematic;
car.AddComponent<DisablePhysicsForTime>().Disable(1);
// Frames of 0.5 and then 0.6 seconds straddle the one-second wait: the body is expected to be
// kinematic after the first frame and free again after the second.
Engine.Frame(0.5f);
var during = body.isKinematic;
Engine.Frame(0.6f);
Console.WriteLine($"DisablePhysicsForTime: isKinematic {before}, {during}, then {body.isKinematic}");

var trailer = car.AddComponent<MyTrailerComponent>().Set("trailer", hitch);
trailer.Attach();
var attached = hitch.attached;
trailer.Dettach();
Console.WriteLine($"MyTrailerComponent: attached {attached}, then {hitch.attached}");

var hands = new[] { new GameObject().transform, new GameObject().transform };
var wheel = new GameObject().AddComponent<SteeringWheelInserter>().Set("leftHandIK", hands[0]).Set("rightHandIK", hands[1]);
// Parenting puts the car above the wheel, so a search up the wheel's parents reaches the
// VehicleController.
wheel.Set("wheel", wheel.transform).transform.parent = car.transform;
wheel.Execute();
Console.WriteLine($"SteeringWheelInserter: wheel {vc.steering.steeringWheel == wheel.transform}, hands {vc.driver.handTargets.SequenceEqual(hands)}");

var events = car.AddComponent<VehicleControllerEvents>();
events.OnShift.AddListener(gear => Console.WriteLine($"VehicleControllerEvents: gear {gear}"));
events.OnShift.Invoke(2);

BoolValue door = new BoolValue(), cutscene = new BoolValue();
var bloker = car.AddComponent<VehicleMovementBloker>().Set("blockers", new[] { door, cutscene });
Engine.Awake(bloker);
var blocked = $"{bloker.IsBlocked}";
// The expected trace is False, True, True, True, False: the vehicle stays blocked until both
// blockers are off again.
foreach (var (blocker, on) in new[] { (door, true), (cutscene, true), (door, false), (cutscene, false) })
{
    blocker.ObservableValue.Value = on;
    blocked += $", {bloker.IsBlocked}";
}
Console.WriteLine($"VehicleMovementBloker: IsBlocked {blocked}");

var pad = new Controller("pad");
var input = car.AddComponent<DefaultInputProvider>();
string Sources() => string.Join(", ", input.SteeringActionSources().Select(s => s.controller.name));
pad.Send(0, "Acceleration", 0.8f);
pad.Send(0, "Brakes", 0.1f);
pad.Send(0, "Handbrake", 1);
pad.Send(0, "Steering", -0.5f);
var axes = $"{input.Throttle()}, {input.Brakes()}, {input.Handbrake()}, {input.Steering()} from [{Sources()}]";
// The stub reports a source only while its last value is not 0, so zeroing steering empties the
// list.
pad.Send(0, "Steering", 0);
Console.WriteLine($"DefaultInputProvider: {axes}, then [{Sources()}]");
