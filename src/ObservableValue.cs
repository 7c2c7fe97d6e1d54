using System;
using System.Collections.Generic;

/// <summary>
/// Holds a value and hands each new value to the observers when it changes; setting the same value
/// again notifies no one.
/// </summary>
public class ObservableValue<T>
{
    T current;
    Action<T> observers;

    public T Value
    {
        get { return current; }
        set
        {
            if (EqualityComparer<T>.Default.Equals(current, value))
            {
                return;
            }

            current = value;
            observers?.Invoke(value);
        }
    }

    public void AddObserver(Action<T> observer)
    {
        observers += observer;
    }
}
