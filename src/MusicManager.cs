/*
 * Controls the mute state and volume of the AudioSources on Main Camera. PlayMusic chooses one of
 * sources 0 to 2 from the number of unlocked chairs in the current city, and these follow the
 * sound mute flag. Sources from index 3 up follow the music mute flag and whether the city is
 * unlocked. SetVolume and ResumeVolume override and restore every source's volume.
 */
using System.Collections.Generic;
using UnityEngine;

public class MusicManager : MonoBehaviour
{
    MainCamera m_mainCamera;
    List<float> m_listVolume = new List<float>();

    // Start is called before the first frame update
    void Start()
    {
        m_mainCamera = GameObject.Find("Main Camera").GetComponent<MainCamera>();

        PlayMusic();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// The current volumes are saved in component order so ResumeVolume can restore them. A second
    /// call first restores the volumes saved by the earlier one, so those are the ones kept.
    /// </summary>
    public void SetVolume(float fVolume)
    {
        if (m_listVolume.Count > 0)
        {
            ResumeVolume();
        }
        AudioSource[] source = GameObject.Find("Main Camera").GetComponents<AudioSource>();
        foreach (AudioSource item in source)
        {
            m_listVolume.Add(item.volume);
            item.volume = fVolume;
        }
    }

    public void ResumeVolume()
    {
        AudioSource[] source = GameObject.Find("Main Camera").GetComponents<AudioSource>();
        // Restores the saved volumes by index, so the camera's AudioSources must keep the same
        // count and order. Clearing the list lets the next SetVolume save fresh values.
        for (int i = 0;i < m_listVolume.Count; i++)
        {
            source[i].volume = m_listVolume[i];
        }
        m_listVolume.Clear();
    }

    public void PlayMusic()
    {
        AudioSource[] source = GameObject.Find("Main Camera").GetComponents<AudioSource>();
        CityManager cityManager = GameObject.Find(m_mainCamera._CurrentCityName + "/CityManager").GetComponent<CityManager>();
        if (m_mainCamera._bMuteSound)
        {
            source[0].mute = true;
            source[1].mute = true;
            source[2].mute = true;
        }
        else
        {
            // Unlocked chairs pick the source: up to 16 plays source 0, 17 to 22 plays source 1
            // and 23 to 32 plays source 2, so 20 chairs plays source 1. Above 32 no branch runs,
            // and those three sources keep their previous mute states.
            int iUnlockedChair = 0;
            for (int i = 0;i < cityManager.m_listChairPoint.Count; i++)
            {
                if(cityManager.m_listChairPoint[i].GetComponent<Chair>().m_bUnlocked)
                {
                    iUnlockedChair++;
                }
            }
            if(iUnlockedChair <= 16)
            {
                source[0].mute = false;
                source[1].mute = true;
                source[2].mute = true;
            }
            if(iUnlockedChair <= 22 && iUnlockedChair > 16)
            {
                source[1].mute = false;
                source[0].mute = true;
                source[2].mute = true;
            }
            if(iUnlockedChair <= 32 && iUnlockedChair > 22)
            {
                source[2].mute = false;
                source[0].mute = true;
                source[1].mute = true;
            }
        }
        
        if (m_mainCamera._bMuteMusic)
        {
            for (int i = 3; i < source.Length; i++)
            {
                source[i].mute = true;
            }
        }
        else
        {
            
            // A locked city mutes every source, including 0 to 2, overriding the choice above. An
            // unlocked city plays only source 3 among index 3 and up, so the camera needs at least
            // four AudioSources.
            if (!cityManager._bUnlocked)
            {
                foreach (AudioSource item in source)
                {
                    item.mute = true;
                }
            }
            else
            {
                for (int i = 3; i < source.Length; i++)
                {
                    source[i].mute = true;
                }
                source[3].mute = false;
            }
        }
    }
}
