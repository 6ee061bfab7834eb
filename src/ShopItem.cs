/*
 * Inspector data for one purchasable vehicle: name, id, lock flag, price, stats and separate
 * prefabs for shop display and gameplay.
 */
using UnityEngine;


public class ShopItem : MonoBehaviour
{
	public string itemName;
    public int id;
    public bool locked;
    public int softCost;
    public float engine;
    public float brake;
    /// <summary>
    /// Health defaults to 3.
    /// </summary>
    public float health =3;
    public float steering;
    [Header("Prefab to show in shop (truck, trailer and car)")]
    public GameObject shopCar;
    [Header("Car used in the game")]
    public GameObject car;
}
