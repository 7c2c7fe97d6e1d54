/*
 * Exposes the hitch wrapper's attach and detach calls as parameterless public methods.
 */
using NWH.VehiclePhysics2.Modules.Trailer;
using UnityEngine;

public class MyTrailerComponent : MonoBehaviour
{
    [SerializeField]
    TrailerHitchModuleWrapper trailer;

    public void Attach()
    {
        trailer.AttachTrailer();
    }
    
    public void Dettach()
    {
        trailer.DetachTrailer();
    }
}
