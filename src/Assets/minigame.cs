/*
 * Each GUI pass reads the static machine.gamblego, gamblecolor and gamblesuit values to pick the
 * texture on this object's second material. The object destroys itself once gamblego falls below
 * 2.
 */
using UnityEngine;

public class minigame : MonoBehaviour {

public Texture cardgame;
public Texture cardback;
public Texture diamonds;
public Texture hearts;
public Texture clubs;
public Texture spades;

 public void Start () {
     Debug.Log ("Instantiated Mini Game");
     // Material index 1 carries the card image, so it gets the alpha-blended shader; index 0 holds
     // the table texture.
     GetComponent<Renderer>().materials[1].shader = Shader.Find("Mobile/Particles/Alpha Blended");
 }
 
 public void OnGUI () {
// Any gamblego value below 2 ends the mini game, even on the first GUI pass.
if (machine.gamblego < 2) {
if (GetComponent<Renderer>().enabled) {GetComponent<Renderer>().enabled = false;}
Debug.Log ("Destroyed Mini Game");
Destroy(gameObject);
}
else {
if (!GetComponent<Renderer>().enabled) {GetComponent<Renderer>().enabled = true;} 
if (GetComponent<Renderer>().materials[0].mainTexture != cardgame) {GetComponent<Renderer>().materials[0].mainTexture = cardgame;}
// Color and suit both 0 show the card back; any pair not listed here keeps the current texture.
if (machine.gamblecolor == 0 && machine.gamblesuit == 0 && GetComponent<Renderer>().materials[1].mainTexture != cardback) {GetComponent<Renderer>().materials[1].mainTexture = cardback;}
// For example, color 1 with suit 2 shows diamonds.
if (machine.gamblecolor == 1 && machine.gamblesuit == 2) {GetComponent<Renderer>().materials[1].mainTexture = diamonds;}
if (machine.gamblecolor == 1 && machine.gamblesuit == 1) {GetComponent<Renderer>().materials[1].mainTexture = hearts;}
if (machine.gamblecolor == 2 && machine.gamblesuit == 2) {GetComponent<Renderer>().materials[1].mainTexture = spades;}
if (machine.gamblecolor == 2 && machine.gamblesuit == 1) {GetComponent<Renderer>().materials[1].mainTexture = clubs;}
}
 }
}
