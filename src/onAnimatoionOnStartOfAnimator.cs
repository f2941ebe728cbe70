/*
 * Sets the Animator bool parameter named NameOfAnim to true once, on Start.
 */
using UnityEngine;

public class onAnimatoionOnStartOfAnimator : MonoBehaviour {

    public string NameOfAnim;

	// Use this for initialization
	void Start () {
        gameObject.GetComponent<Animator>().SetBool(NameOfAnim, true);
    }
}
