/*
 * Handles a press on the right-turn control of a dial. It plays a sound and fires the dial's
 * turn_r trigger. For half a second it hides and disables both this control and turn_l, then
 * restores both at 0.56 alpha and advances the number counter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
public class Panel_kinko_r_r12 : MonoBehaviour,IPointerDownHandler
{
    public int number;
    public GameObject dial;
    public GameObject turn_l;
    private Animator anim;
    public AudioClip se;
    void Start(){
        // anim is cached in Start, so a press that arrives before Start runs would fail on a null
        // Animator.
        anim=dial.GetComponent<Animator>();
    }
    public void OnPointerDown(PointerEventData eventData){
		StartCoroutine("open");

    }
    IEnumerator open(){
        Soundmanager.instance.PlaySE(se);
		anim.SetTrigger("turn_r");
		// Turning off both colliders during the animation keeps left and right presses from
		// overlapping.
		GetComponent<BoxCollider2D>().enabled=false;
		GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0);
        turn_l.GetComponent<BoxCollider2D>().enabled=false;
		turn_l.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0);
		yield return new WaitForSeconds(0.5f);
		GetComponent<BoxCollider2D>().enabled=true;
		GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0.56f);
        turn_l.GetComponent<BoxCollider2D>().enabled=true;
		turn_l.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0.56f);
        // Values 2, 3 and 4 go up by one, and every other value resets to 1. For example, 2→3→4→5,
        // then 5→1; a press while at 1 leaves it at 1.
        if(number==2||number==3||number==4){
            number++;
        }else{
            number=1;
        }
    }
}
