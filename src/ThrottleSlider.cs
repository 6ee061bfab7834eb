/*
 * Keeps a UI slider and the current airplane's throttle input in step, loading the throttle into
 * the slider on enable and writing slider moves back. Tutorial arrows stay visible until the
 * player moves the slider.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Slider))]
public class ThrottleSlider : MonoBehaviour 
{
    protected Slider slider;
    public GameObject TutorialArrows;
    
    public void Awake()
    {
        slider = GetComponent<Slider>();
        slider.onValueChanged.AddListener(OnValueChanged);
        TutorialArrows.SetActive(true);
    }
    
    public void OnEnable()
    {
        
        if (GameManager.instance.currentAirplane == null)
            return;
        
        slider.value = GameManager.instance.currentAirplane._inputThrottle;
        // Assigning slider.value above can raise OnValueChanged and hide the arrows, so they are
        // shown again here when the throttle is zero.
        if (GameManager.instance.currentAirplane._inputThrottle == 0)
        {
            TutorialArrows.SetActive(true);
        }
    }

    public void OnValueChanged(float value)
    {
        if (GameManager.instance.currentAirplane == null)
            return;
        GameManager.instance.currentAirplane._inputThrottle = value;
        TutorialArrows.SetActive(false);
    }
}
