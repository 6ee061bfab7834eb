using UnityEngine;

public class CarPlayer : MonoBehaviour
{
    public GameObject trailer;
}
