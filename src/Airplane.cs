using UnityEngine;

public class Airplane : MonoBehaviour
{
    public float speed;
    public float _inputThrottle;

    void Update()
    {
        transform.position += transform.forward * (speed * _inputThrottle * Time.deltaTime);
    }
}
