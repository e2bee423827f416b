/*
 * Sets the sibling AudioSource's clip and plays it; SendMessage can reach this private method.
 */
using UnityEngine;

namespace Assets.Scripts.MenuScripts;

public class SoundManager : MonoBehaviour
{
    void ChangeSound(AudioClip clip)
    {
        AudioSource source = GetComponent<AudioSource>();
        source.clip = clip;
        source.Play();
    }
}
