/*
 * Runs the example program once, captures its console output and checks each printed line against
 * the expected text; a separate test checks the transform-based centre of mass on fresh objects.
 */
using System;
using System.IO;
using System.Reflection;
using NWH.VehiclePhysics2;
using UnityEngine;
using Xunit;

public class ScriptTests
{
    /// <summary>
    /// Initialized once for the class, so every theory case reads the same captured run.
    /// </summary>
    static readonly string[] Lines = RunExample();

    static string[] RunExample()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        // The top-level program's entry point takes a string array, hence the empty one.
        Assembly.Load("Example").EntryPoint.Invoke(null, new object[] { new string[0] });
        return output.ToString().Split(Environment.NewLine);
    }

    [Theory]
    [InlineData(0, "CenterOfMass: (0, 0.4, 0.1) (0, 0.4, 0.1) (0, 0.4, 0.1)")]
    [InlineData(1, "Clock: speed 100 at 0, force 0 at 135")]
    [InlineData(2, "DisablePhysicsForTime: isKinematic False, True, then False")]
    [InlineData(3, "MyTrailerComponent: attached True, then False")]
    [InlineData(4, "SteeringWheelInserter: wheel True, hands True")]
    [InlineData(5, "VehicleControllerEvents: gear 2")]
    [InlineData(6, "VehicleMovementBloker: IsBlocked False, True, True, True, False")]
    [InlineData(7, "DefaultInputProvider: 0.8, 0.1, 1, -0.5 from [pad], then []")]
    public void ExampleJobGivesItsValues(int line, string expected)
    {
        Assert.Equal(expected, Lines[line]);
    }

    [Fact]
    public void CenterOfMassFromTransform()
    {
        var vc = new GameObject().AddComponent<VehicleController>();
        vc.gameObject.AddComponent<Rigidbody>();
        // The stub's InverseTransformPoint only subtracts positions: (1, 2, 3) - (1, 0, 0) = (0,
        // 2, 3).
        vc.transform.position = new Vector3(1, 0, 0);
        var com = new GameObject().AddComponent<CenterOfMass>().Set("vc", vc).Set("useTransform", true);
        com.transform.position = new Vector3(1, 2, 3);
        Engine.Awake(com);
        Assert.Equal(new Vector3(0, 2, 3), vc.vehicleRigidbody.centerOfMass);
    }
}
