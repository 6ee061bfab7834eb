/*
 * Shop camera and spawn point; shopItem is set at runtime and never saved.
 */
using UnityEngine;

public class ShopItemSpawn : MonoBehaviour
{
    public Camera shopCamera;
    public Transform spawnPoint;
    [System.NonSerialized]
    public ShopItem shopItem;
}
