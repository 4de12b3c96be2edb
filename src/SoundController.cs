/*
 * Plays one-shot sound effects through a pool of AudioSources on this object. Awake sets the
 * static Instance so other scripts can call PlaySoundEffect, which maps each Sounds value to its
 * clip field and passes that clip to Play. Play reuses the first idle source in Sources; when
 * every source is busy it adds a new one, so the pool grows with the number of overlapping sounds.
 */
using System.Collections.Generic;
using UnityEngine;


public enum Sounds
{
    Danplayer,
    Danenemy,
    enemydie,
    playerdie,
    Ready,
    star,
    button,
    ulti,
    eat,
    Win
}

public class SoundController : MonoBehaviour
{
    public static SoundController Instance;
    public List<AudioSource> Sources;
    public AudioSource Backgound;
    public AudioClip Danplayer;
    public AudioClip Danenemy;
    public AudioClip enemydie;
    public AudioClip Ready;
    public AudioClip star;
    public AudioClip button;
    public AudioClip ulti;
    public AudioClip eat;
    public AudioClip playerdie;

    void Awake()
    {
        Instance = this;
    }

    public void PlaySoundEffect(Sounds sound)
    {
        // Sounds.Win has no case here, so asking for it plays nothing.
        switch (sound)
        {
            case Sounds.Danplayer:
                Play(Danplayer);
                break;
            case Sounds.Danenemy:
                Play(Danenemy);
                break;
            case Sounds.enemydie:
                Play(enemydie);
                break;
            case Sounds.playerdie:
                Play(playerdie);
                break;
            case Sounds.star:
                Play(star);
                break;
            case Sounds.Ready:
                Play(Ready);
                break;
            case Sounds.button:
                Play(button);
                break;
            case Sounds.ulti:
                Play(ulti);
                break;
            case Sounds.eat:
                Play(eat);
                break;


        }
    }

    void Play(AudioClip clip)
    {
        foreach (AudioSource source in Sources)
        {
            if (!source.isPlaying)
            {
                source.clip = clip;
                source.Play();
                return;
            }
        }

        // Reached only when every source in Sources is playing; the new source is added to Sources
        // so later calls can reuse it once it is idle.
        AudioSource Newsource = gameObject.AddComponent<AudioSource>();
        Newsource.clip = clip;
        Newsource.Play();
        Sources.Add(Newsource);
    }
    }
