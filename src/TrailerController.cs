/*
 * Turns trailer collisions into rate-limited damage. The first qualifying hit reports one point of
 * damage against the current truck. Later hits are ignored until Update has counted down
 * damageInterval seconds. The component also exposes its cached Rigidbody and opens or closes the
 * ramp through the ramp's Animator.
 */
using UnityEngine;

public class TrailerController : MonoBehaviour {
    private float damageTimer;
    private bool gotDamage;
    public float damageInterval = 0.5f;
    private Rigidbody rigid;
    public GameObject ramp;
    private Animator anim;
public ParkSpot[] trailerMissions;
public GameObject carSpawn;

    public Rigidbody Rigid {
        get { return rigid; }
    }

    void Awake() {
        rigid = GetComponent<Rigidbody>();
        anim = ramp.GetComponent<Animator>();
        damageTimer = damageInterval;
    }

    void OnCollisionEnter(Collision collision) {
        // Contacts tagged FloorTriger are skipped before any damage check.
        if (collision.gameObject.tag == "FloorTriger") return;
        // Car-tagged objects never cause damage, and an active cooldown blocks repeat damage.
        if (!gotDamage && collision.gameObject.tag != "Car") {
            gotDamage = true;
            GameManager.instance.SetDamage(1, GameManager.instance.currentMissions.currentTruck);
        }
    }

    // Update is called once per frame
    void Update() {
        if (gotDamage) {
            damageTimer -= Time.deltaTime;
            // Each cooldown lasts damageInterval, for example 0.5 seconds.
            if (damageTimer <= 0) {
                damageTimer = damageInterval;
                gotDamage = false;
            }
        }
    }

    public void ToggleDoor(bool open) {
        anim.SetBool("Parked", open);
    } 
}
