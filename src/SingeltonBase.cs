using UnityEngine;

public class SingeltonBase<T> : MonoBehaviour where T : MonoBehaviour
{
    public static T Instance;

    protected virtual void Awake()
    {
        // The latest to wake wins, and this is null unless the object is a T.
        Instance = this as T;
    }
}
