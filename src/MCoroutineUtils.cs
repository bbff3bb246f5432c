using System.Collections;
using UnityEngine;

/// <summary>
/// Runs coroutines for plain classes (MInterfaceCommon, the platform interfaces) on a
/// MonoBehaviour that survives scene loads. The returned Coroutine can be yielded on.
/// </summary>
public static class MCoroutineUtils
{
    private class MCoroutineHost : MonoBehaviour
    {
    }

    public static Coroutine StartCoroutine(IEnumerator routine)
    {
        return MSingletonBehaviour<MCoroutineHost>.mInstance.StartCoroutine(routine);
    }
}
