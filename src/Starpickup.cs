/*
 * A collectible star that pulses and turns toward the camera. The first car or airplane to enter
 * its trigger plays a sound, adds moneyToGet through GameData and swaps the star for a money
 * sprite. The sprite then rises and fades, and afterwards the whole object is deactivated.
 */
using UnityEngine;
using DG.Tweening;
using WelbeVel;

public class StarPickup : MonoBehaviour
{
    public int moneyToGet;
	/// <summary>
	/// Lets only the first qualifying contact pay out, even if more colliders enter.
	/// </summary>
	private bool hitted;
    public GameObject money;
    public GameObject star;
    /// <summary>
    /// Captured in Start so the coin always rises from where the star was placed.
    /// </summary>
    private Vector3 startpos;
    public int moveUp;
    public float animMoveTime;
    public AudioClip clip;
    bool isBig;

   

    // Use this for initialization
    void Start()
    {
        startpos = transform.position;
        money.SetActive(false);
        star.SetActive(true);
        // Starts a pulse that alternates between scale 1.2 and 1.
        GrowShrink();
    }

    // Update is called once per frame
    void Update()
    {
        // always look to the camera
       transform.LookAt(new Vector3(Camera.main.transform.position.x, transform.position.y, Camera.main.transform.position.z));

    }
    void GrowShrink()
    {
        // isBig flips on each call, so the first tween goes to 1.2, the next to 1, and so on.
        float scale = 0f;
        if (isBig)
        {
            scale = 1f;
            isBig = !isBig;
        }
        else
        {
            isBig = !isBig;
            scale = 1.2f;
        }
        // Each tween restarts the next from its OnComplete until the star is hidden.
        star.transform.DOScale(scale, animMoveTime).OnComplete(() =>
        {
            if (star.activeSelf)
            {
                GrowShrink();
            }
        });
    }
	
	void OnTriggerEnter(Collider coll)
	{
        if (coll.gameObject.tag == "Car" || coll.gameObject.tag == "Airplane")
        {
            if (!hitted)
            {
                hitted = true;
                AudioManager.instance.PlayOneShot(clip, 1f, AudioManager.AudioType.FX);
                WelbeVel.Singleton<GameData>.instance.AddMoney(moneyToGet);
                AnimationCoin();
                money.gameObject.SetActive(true);
                star.gameObject.SetActive(false);
            }
        }
		
	}

    void AnimationCoin()
    {
        // With startpos.y 5 and moveUp 2, the coin bounces up to y 7.
        Vector3 newPos = new Vector3(startpos.x,startpos.y+moveUp,startpos.z);
        // The fade waits half a second, then lasts one second, independent of animMoveTime.
        money.GetComponent<SpriteRenderer>().DOFade(0, 1f).SetDelay(0.5f);
        money.transform.DOMove(newPos, animMoveTime).SetEase(Ease.OutBounce).OnComplete(() =>
       {
           // Deactivating the root stops Update and any further pickups.
           gameObject.SetActive(false);
       });
    }
}
