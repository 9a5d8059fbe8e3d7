/*
 * Restores and toggles a mute setting. Start applies the saved MUTE preference as a mixer snapshot
 * and button sprite, and OnMusic flips between the two snapshots and saves the new value to
 * PlayerPrefs at once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

public class Camera_Music : MonoBehaviour
{

    public AudioMixerSnapshot nomar;
    public AudioMixerSnapshot Mute;
    int      isMute;
    public Sprite spriteNomar;
    public Sprite spriteMute;
    public Image  musicImage;

    void Start()
    {
       // A missing key reads as 0, so the game starts unmuted. A value other than 0 or 1 matches
       // no branch, and OnMusic then does nothing.
       isMute = PlayerPrefs.GetInt("MUTE");
      if(isMute == 0)
        {
            musicImage.sprite = spriteNomar;
            nomar.TransitionTo(.01f);
        }

      if(isMute == 1)
        {
            musicImage.sprite = spriteMute;
            Mute.TransitionTo(.01f);
        }
    }

    public void OnMusic()
    {
        if (isMute == 0)
        {
            Mute.TransitionTo(.01f);
            musicImage.sprite = spriteMute;
            isMute = 1;
            PlayerPrefs.SetInt("MUTE", isMute);
            PlayerPrefs.Save();
        }
        else if (isMute == 1)
        {
            nomar.TransitionTo(.01f);
            musicImage.sprite = spriteNomar;
            isMute = 0;
            PlayerPrefs.SetInt("MUTE", isMute);
            PlayerPrefs.Save();
        }
    }

}
