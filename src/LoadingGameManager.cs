/*
 * Loads MainScene asynchronously with activation held back. Each frame it copies the load progress
 * to a slider and a percentage label, and lets the scene activate once loading is ready.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadingGameManager : MonoBehaviour
{
    AsyncOperation m_async;
    GameObject m_progress;
    GameObject m_txt;
    GameObject m_objLoading;

    private void Start()
    {
        m_progress = GameObject.FindWithTag("Progress");
        m_txt = GameObject.FindWithTag("TxtProgress");
        m_progress.GetComponent<Slider>().value = 0;
        StartCoroutine(LoadScene());
    }

    // Update is called once per frame
    void Update()
    {
        if (m_async == null)
        {
            return;
        }
        // While allowSceneActivation is false, Unity's load progress stops at 0.9, so reaching 0.9
        // counts as done: the bar fills, the label reads 100% and activation is allowed. Below
        // that, a progress of 0.434 shows as 44% after rounding up.
        if (m_async.progress < 0.9f)
        {
            m_progress.GetComponent<Slider>().value = m_async.progress;
            m_txt.GetComponent<Text>().text = System.Math.Ceiling(m_async.progress * 100) + "%";
        }
        else
        {
            m_progress.GetComponent<Slider>().value = 1;
            m_txt.GetComponent<Text>().text = "100%";
            m_async.allowSceneActivation = true;
        }
    }

    IEnumerator LoadScene()
    {
        m_async = SceneManager.LoadSceneAsync("MainScene");
        m_async.allowSceneActivation = false;
        yield return new WaitForEndOfFrame();
    }
}
