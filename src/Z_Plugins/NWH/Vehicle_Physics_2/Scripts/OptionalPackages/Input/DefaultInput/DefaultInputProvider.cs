/*
 * Feeds vehicle controls from Rewired: each override asks the first Rewired player (index 0) for a
 * named action axis and returns it to the vehicle input base, so these action names must match the
 * Rewired setup.
 */
using System.Collections.Generic;
using NWH.VehiclePhysics2.Input;
using Rewired;
using UnityEngine;
using UnityEngine.InputSystem;

namespace Z_Plugins.NWH.Vehicle_Physics_2.Scripts.OptionalPackages.Input.DefaultInput
{
    public class DefaultInputProvider : VehicleInputProviderBase
    {
        [SerializeField] private InputActionReference accelerationInput;
        [SerializeField] private InputActionReference steeringInput;
        [SerializeField] private InputActionReference handbrakeInput;

        public override float Handbrake()
        {
            return ReInput.players.GetPlayer(0).GetAxis("Handbrake");
        }

        /// <summary>
        /// Unlike the other axes, steering uses GetAxisRaw, so it returns the raw axis value.
        /// </summary>
        public override float Steering()
        {
            return ReInput.players.GetPlayer(0).GetAxisRaw("Steering");
        }

        public override float Throttle()
        {
            return ReInput.players.GetPlayer(0).GetAxis("Acceleration");
        }

        public override float Brakes()
        {
            return ReInput.players.GetPlayer(0).GetAxis("Brakes");
        }

        /// <summary>
        /// Returns the sources currently driving the Steering action, which tells callers which
        /// device produced it.
        /// </summary>
        public IList<InputActionSourceData> SteeringActionSources()
        {
            return ReInput.players.GetPlayer(0).GetCurrentInputSources("Steering");
        }
    }
}
