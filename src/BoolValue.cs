using UnityEngine;

/// <summary>
/// A shared bool asset, such as one reason that blocks the vehicle, whose changes can be observed.
/// </summary>
public class BoolValue : ScriptableObject
{
    public ObservableValue<bool> ObservableValue { get; } = new ObservableValue<bool>();
}
