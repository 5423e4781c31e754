/*
 * Unity component whose empty Start and Update methods add no behaviour.
 */
using UnityEngine;

public class NewMonoBehaviour : MonoBehaviour
{
    void Update()
    {
    }

    void Start()
    {
    }
}
