/*
 * Plays an introductory hand animation at half speed, then 1.5 seconds later freezes the game by
 * setting Time.timeScale to 0 and enables the slide button and tap prompt. The public
 * SetTimeScaleOne restores time and schedules HandAnimationOff two seconds later. HandAnimationOff
 * switches from the hand camera to the gun camera, plays the start animation on the selected gun,
 * enables zooming, raises gun_on_for_crosshair and may enable the tutorial.
 */
using UnityEngine;
using UnityEngine.UI; 

public class HandAnimationScript : MonoBehaviour
{

    public static HandAnimationScript instance; 

    public GameObject HandAnimationCamera;
    public GameObject HandAnimationGameObject;
    public GameObject GunViewCamera;

    public Button SlideButton; 

    public GameObject SlideCircle; 

    public GameObject BlackShade;

    public Slider ZoomSlider; 

    public GameObject TapAnywhere; 

    public GameObject TargetImage;
    public Sprite[] ImagesOfTarget; 

    public bool gun_on_for_crosshair; 

    // Use this for initialization
    void Start()
    {
        instance = this;
        gun_on_for_crosshair = false; 

        // The stored level_num indexes ImagesOfTarget directly, so an unset key gives index 0, and
        // the array needs more entries than the highest level stored.
        TargetImage.GetComponent<SpriteRenderer>().sprite = ImagesOfTarget[PlayerPrefs.GetInt("level_num")];

        HandAnimationGameObject.GetComponent<Animation>().Play("HandAnimation");
        HandAnimationGameObject.GetComponent<Animation>()["HandAnimation"].speed = 0.5F;

        Invoke("SetTimeScaleZero", 1.5f);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void SetTimeScaleZero()
    {
        Time.timeScale = 0;
        SlideButton.interactable = true; 
        TapAnywhere.SetActive(true);
    }

    public void SetTimeScaleOne()
    {
        Time.timeScale = 1;
        // Invoke delays run on scaled time, so timeScale is set back to 1 first; while it is 0,
        // HandAnimationOff would not fire.
        Invoke("HandAnimationOff", 2f); 
        TapAnywhere.SetActive(false);
        SlideButton.gameObject.SetActive(false); 
    }

    void HandAnimationOff()
    {
        BlackShade.SetActive(true);
        GunViewCamera.SetActive(true);
        
        HandAnimationCamera.SetActive(false);
        HandAnimationGameObject.SetActive(false);

        if(PlayerPrefs.GetInt("gun") == 0)
        {
            GameObject.FindGameObjectWithTag("gun_used2").GetComponent<Animation>().Play("StartGunAnimation");
        }
        else
        {
            GameObject.FindGameObjectWithTag("gun_used").GetComponent<Animation>().Play("StartGunAnimation");
        }
        ZoomSlider.interactable = true;
        gun_on_for_crosshair = true;

        if(PlayerPrefs.GetInt("Tutorial") == 0 && PlayerPrefs.GetInt("Tutorial_lvl1") == 0)
            gameObject.GetComponent<TutorialLevel>().enabled = true;
        
        
    }

}
