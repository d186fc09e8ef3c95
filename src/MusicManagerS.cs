/*
 * Plays random clips from songs on this object's AudioSource, steered by static flags that UI
 * buttons and other scripts set. Play_radio acts as an on/off counter: PLAY_ONOFF_MUSIC raises it,
 * 1 pauses playback and swaps the two radio buttons, and 2 wraps back to 0. While Play_radio is 0,
 * Update restarts playback whenever the source is idle. NEXT_TRACK_MUSIC sets a one-shot flag that
 * the next Update consumes while a clip is playing, and pause_music 0 mutes without stopping.
 */
using System;
using UnityEngine;

public class MusicManagerS : MonoBehaviour
{
		public AudioClip[] songs;
		
		private int curentsongs;
		
		public static int Play_radio = 0;
		
		public static GameObject play_radio_mms;
		
		public static int Next_radio_tracks;
		
		public static int pause_music;
		
		public GameObject On_radio_but;
		public GameObject Off_radio_but;
		
	 private void Start()
	 {
			MusicManagerS.Play_radio = 0;
			MusicManagerS.pause_music = 1;
	 }

	 public void PLAY_ONOFF_MUSIC()
	 {
			MusicManagerS.Play_radio++;
	 }

	 public void NEXT_TRACK_MUSIC()
	 {
			MusicManagerS.Next_radio_tracks = 1;
	 }

	 private void Update()
	 {
			if (MusicManagerS.Next_radio_tracks == 1 && GetComponent<AudioSource>().isPlaying)
			{
				 this.curentsongs++;
				 if (this.curentsongs >= songs.Length)
				 {
						this.curentsongs = 0;
				 }
				 // The clip is picked at random over the whole array, so the same song can repeat;
				 // songs must hold at least one clip for the index to succeed.
				 GetComponent<AudioSource>().clip = songs[UnityEngine.Random.Range(0, songs.Length)];
				 GetComponent<AudioSource>().Play();
				 MusicManagerS.Next_radio_tracks = 0;
			}
			if (Input.GetKeyUp(KeyCode.T) && GetComponent<AudioSource>().isPlaying)
			{
				 this.curentsongs--;
				 if (this.curentsongs >= songs.Length)
				 {
						this.curentsongs = 0;
				 }
				 GetComponent<AudioSource>().clip = songs[UnityEngine.Random.Range(0, songs.Length)];
				 GetComponent<AudioSource>().Play();
			}
			if (MusicManagerS.Play_radio >= 2)
			{
				MusicManagerS.Play_radio = 0;
				On_radio_but.SetActive(true);
				Off_radio_but.SetActive(false);
			}
			
			if (MusicManagerS.Play_radio == 1)
			{
				GetComponent<AudioSource>().Pause();
				On_radio_but.SetActive(false);
				Off_radio_but.SetActive(true);
			}
			
			
			if (MusicManagerS.pause_music == 0)
			{
				GetComponent<AudioSource>().mute = true;
			}
			else
			{
				GetComponent<AudioSource>().mute = false;
			}
			// A paused source reports isPlaying false, and this branch is limited to Play_radio 0,
			// so a paused radio is not restarted; at 0 it also starts a new clip when the last one
			// ends.
			if (MusicManagerS.Play_radio == 0 && !GetComponent<AudioSource>().isPlaying)
			{
				this.curentsongs++;
				if (this.curentsongs >= this.songs.Length)
				{
						this.curentsongs = 0;
				}
				GetComponent<AudioSource>().clip = this.songs[UnityEngine.Random.Range(0,this.songs.Length)];
				GetComponent<AudioSource>().Play();
			}			
	 }
}
