using UnityEngine;

public class CameraSettings : MonoBehaviour
{
    public Vector3 offset;

    public void SetCamera()
    {
        Camera.main.transform.position = transform.position + offset;
        Camera.main.transform.LookAt(transform.position);
    }
}
