using UnityEngine;

// The base of the game's behaviours: it caches its transform when it wakes.
public class BMB : MonoBehaviour
{
    public Transform ThisT { get; private set; }

    protected virtual void Awake()
    {
        ThisT = transform;
    }
}
