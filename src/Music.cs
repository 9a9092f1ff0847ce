/*
 * Plays clip ap on the attached AudioSource while machine.musicfx is true and stops it when false,
 * checked every frame.
 */
using UnityEngine;

public class music : MonoBehaviour {

public AudioClip ap;

 public void Start() {
     GetComponent<AudioSource>().clip = ap;
 }
 
 public void Update() {
     // Checking isPlaying first keeps Play from restarting the clip every frame.
     if (machine.musicfx && GetComponent<AudioSource>().isPlaying == false) {GetComponent<AudioSource>().Play();}
     if (machine.musicfx == false && GetComponent<AudioSource>().isPlaying) {GetComponent<AudioSource>().Stop();}
 }
}
