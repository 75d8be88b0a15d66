/*
 * Runs the shuffle-cups mini game. Start hides the main canvas, fills the cup and slot lists,
 * hides food under one random cup on each side and plays a countdown animation. When the countdown
 * completes, Update lifts and drops the lids of Card0 to Card5 one at a time, then shuffles by
 * swapping random left and right cups a set number of times, and then turns picking on.
 * Card.OnMouseDown writes m_strTarget and m_bCanTarget, and OpenTarget raises that cup's lid.
 * OnClickOk hands control back to the main UI and destroys the mini game object.
 */
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;
using DragonBones;

public class ChangeGameManager : MonoBehaviour
{
    /// <summary>
    /// World units per second for shuffle moves; Start replaces the default with iUnlockCityNumber
    /// + 14.
    /// </summary>
    public float _Speed = 20;

    List<Transform> m_listPosLeft = new List<Transform>();
    List<Transform> m_listCardsLeft = new List<Transform>();

    List<Transform> m_listPosRight = new List<Transform>();
    List<Transform> m_listCardsRight = new List<Transform>();

    bool m_bCanMove = true;
    bool m_bCanCalc = true;

    public GameObject _DlgBonus;

    float m_fLidSpeed = 5;

    public AudioClip _Bonus;
    public AudioClip _Click;
    public AudioClip _Change;
    public AudioClip _Choose;

    [HideInInspector]
    public string m_strTarget = "";

    bool m_bCanChange;
    int m_iLeft;
    int m_iRight;
    /// <summary>
    /// Swaps left to run before picking opens; Start sets this to iUnlockCityNumber + 10, so n = 3
    /// gives 13 swaps.
    /// </summary>
    int m_iTimes = 20;

    bool m_bCanOpen;
    bool m_bCanClose;
    [HideInInspector]
    public bool m_bCanTarget;

    int m_iCountdown = 5;
    Vector3 m_vt3Pos;

    public GameObject _Countdown;

    /// <summary>
    /// Cup index, Card0 to Card5, that the opening reveal is working on; values above 5 end the
    /// reveal.
    /// </summary>
    int m_iCardIndex;

    [HideInInspector]
    public FoodStore m_foodStore;

    float m_tcCountdown;

    // Start is called before the first frame update
    void Start()
    {
        GameObject.FindGameObjectWithTag("UIManager").GetComponent<UIManager>()._MainCanvas.SetActive(false);

        m_foodStore = new FoodStore();
        InitData();
        PlayBg();
        
        m_vt3Pos = GameObject.Find("Main Camera").transform.position;
        UnityArmatureComponent armature = _Countdown.GetComponent<UnityArmatureComponent>();
        armature.AddDBEventListener(EventObject.COMPLETE, OnEventCountdown);

        // Halves the countdown animation's speed whenever the global Time.timeScale is not 1.
        if (Time.timeScale != 1)
        {
            armature.animation.timeScale = 0.5f;
        }
        else
        {
            armature.animation.timeScale = 1;
        }
        
        armature.animation.Play("newAnimation", 1);

        m_iTimes = SceneParam.iUnlockCityNumber + 10;
        _Speed = SceneParam.iUnlockCityNumber + 14;
    }

    // Update is called once per frame
    void Update()
    {
        // Shuffling continues until m_iTimes swaps are done, and only then are the cup colliders
        // turned on for picking.
        if (m_bCanChange)
        {
            if (m_iTimes > 0)
            {
                ChangeCards();
            }
            else
            {
                m_bCanChange = false;
                EnableCard(true);
            }
        }

        OpenLid();
        CloseLid();

        OpenTarget();
    }

    void InitData()
    {
        Transform[] left = GameObject.Find("PosLeft").GetComponentsInChildren<Transform>();
        // GetComponentsInChildren also returns the parent's own Transform at index 0, so the loop
        // skips it and keeps only the slot markers. The foreach loops below visit only direct
        // children.
        for (int i = 1; i < left.Length; i++)
        {
            m_listPosLeft.Add(left[i]);
        }

        Transform[] right = GameObject.Find("PosRight").GetComponentsInChildren<Transform>();
        for (int i = 1; i < right.Length; i++)
        {
            m_listPosRight.Add(right[i]);
        }

        foreach (Transform item in GameObject.Find("CardsLeft").transform)
        {
            m_listCardsLeft.Add(item);
        }
        foreach (Transform item in GameObject.Find("CardsRight").transform)
        {
            m_listCardsRight.Add(item);
        }

        

        // One cup on each side gets a random food sprite on its child at index 1; Card counts a
        // pick as a win when the picked cup's Food renderer has a sprite.
        int iWinLeft = Random.Range(0, m_listCardsLeft.Count);
        int iWinRight = Random.Range(0, m_listCardsRight.Count);

        int randomFoodLeft = Random.Range(0, m_foodStore.m_listFoods.Count);
        int randomFoodRight = Random.Range(0, m_foodStore.m_listFoods.Count);

        m_listCardsLeft[iWinLeft].GetChild(1).GetComponent<SpriteRenderer>().sprite = m_foodStore.m_listFoods[randomFoodLeft].m_imgUp;
        m_listCardsRight[iWinRight].GetChild(1).GetComponent<SpriteRenderer>().sprite = m_foodStore.m_listFoods[randomFoodRight].m_imgUp;

        // Picking stays off through the countdown, the reveal and the shuffle.
        EnableCard(false);
    }

    private void OnEventCountdown(string type, EventObject eventObject)
    {
        _Countdown.SetActive(false);
        // The lid reveal starts with Card0 one second after the countdown animation completes.
        Invoke("SetCanOpen", 1);
    }

    void SetCanOpen()
    {
        m_bCanOpen = true;
        PlayClick();
    }

    public void PlayBg()
    {
        GetComponent<AudioSource>().mute = SceneParam.bMuteMusic;
    }

    /// <summary>
    /// Each clip plays at the camera position captured in Start, and only while
    /// SceneParam.bMuteSound is false.
    /// </summary>
    public void PlayBonus()
    {
        if (!SceneParam.bMuteSound)
        {
            AudioSource.PlayClipAtPoint(_Bonus, m_vt3Pos);
        }
    }

    public void PlayClick()
    {
        if (!SceneParam.bMuteSound)
        {
            AudioSource.PlayClipAtPoint(_Click, m_vt3Pos);
        }
    }

    public void PlayChange()
    {
        if (!SceneParam.bMuteSound)
        {
            AudioSource.PlayClipAtPoint(_Change, m_vt3Pos);
        }
    }

    public void PlayChoose()
    {
        if (!SceneParam.bMuteSound)
        {
            AudioSource.PlayClipAtPoint(_Choose, m_vt3Pos);
        }
    }

    /// <summary>
    /// Toggles the first BoxCollider2D found under each cup on both sides, which decides whether
    /// Card.OnMouseDown can fire.
    /// </summary>
    public void EnableCard(bool bEnable)
    {
        for (int i = 0; i < m_listCardsLeft.Count; i++)
        {
            BoxCollider2D collider = m_listCardsLeft[i].GetComponentInChildren<BoxCollider2D>();
            collider.enabled = bEnable;
        }
        for (int i = 0; i < m_listCardsRight.Count; i++)
        {
            BoxCollider2D collider = m_listCardsRight[i].GetComponentInChildren<BoxCollider2D>();
            collider.enabled = bEnable;
        }
    }

    /// <summary>
    /// One swap picks a random left cup and a random right cup, then each frame moves each toward
    /// the other's slot until both are within 0.2 units. The list entries are then exchanged so
    /// that index i of each cup list again names the cup standing at slot i on that side.
    /// </summary>
    void ChangeCards()
    {
        if (m_bCanCalc)
        {
            PlayChange();

            m_iLeft = Random.Range(0, m_listCardsLeft.Count);
            m_iRight = Random.Range(0, m_listCardsRight.Count);

            m_bCanCalc = false;
            m_bCanMove = true;
        }

        if (m_bCanMove)
        {
            // Uses unscaled time, so shuffle speed ignores Time.timeScale.
            m_listCardsLeft[m_iLeft].position = Vector3.MoveTowards(m_listCardsLeft[m_iLeft].position, m_listPosRight[m_iRight].position, Time.unscaledDeltaTime * _Speed);
            m_listCardsRight[m_iRight].position = Vector3.MoveTowards(m_listCardsRight[m_iRight].position, m_listPosLeft[m_iLeft].position, Time.unscaledDeltaTime * _Speed);

            if (Vector3.Distance(m_listPosLeft[m_iLeft].position, m_listCardsRight[m_iRight].position) <= 0.2f &&
                Vector3.Distance(m_listPosRight[m_iRight].position, m_listCardsLeft[m_iLeft].position) <= 0.2f)
            {
                m_bCanMove = false;
                m_bCanCalc = true;

                m_bCanChange = true;

                Transform temp = m_listCardsLeft[m_iLeft];
                m_listCardsLeft[m_iLeft] = m_listCardsRight[m_iRight];
                m_listCardsRight[m_iRight] = temp;

                m_iTimes--;
            }
        }
    }

    public void OpenTarget()
    {
        if (m_strTarget != "" && m_bCanTarget)
        {
            // The lid of the cup Card named in m_strTarget rises at m_fLidSpeed units per second
            // until its local y reaches 0.7, about 0.14 s at speed 5.
            GameObject go = GameObject.Find(m_strTarget + "/Lid");
            go.transform.localPosition += new Vector3(0, Time.unscaledDeltaTime * m_fLidSpeed, 0);
            if (go.transform.localPosition.y >= 0.7f)
            {
                m_bCanTarget = false;
            }
        }
    }

    void OpenLid()
    {
        // The reveal raises the lid to 0.7, waits 0.4 s, lowers it back to 0 and then moves on to
        // the next cup.
        if (m_bCanOpen&&m_iCardIndex <= 5)
        {
            GameObject go = GameObject.Find("Card" + m_iCardIndex + "/Lid");
            go.transform.localPosition += new Vector3(0, Time.unscaledDeltaTime * m_fLidSpeed);
            if (go.transform.localPosition.y >= 0.7f)
            {
                m_bCanOpen = false;
                Invoke("SetClose", 0.4f);
            }
        }
    }

    void SetClose()
    {
        m_bCanClose = true;
    }

    void CloseLid()
    {
        if (m_bCanClose && m_iCardIndex <= 5)
        {
            GameObject go = GameObject.Find("Card" + m_iCardIndex + "/Lid");
            go.transform.localPosition -= new Vector3(0, Time.unscaledDeltaTime * m_fLidSpeed);
            if (go.transform.localPosition.y <= 0)
            {
                // Snaps the lid to exactly 0 because the last step can overshoot below it.
                go.transform.localPosition = new Vector3(0, 0, 0);
                m_bCanClose = false;
                m_iCardIndex++;
                m_bCanOpen = true;
                // Once all six cups, Card0 to Card5, have been shown, shuffling starts after one second.
                if (m_iCardIndex > 5)
                {
                    m_bCanClose = false;
                    m_bCanOpen = false;
                    Invoke("SetChange", 1);
                }
                PlayClick();
            }
        }
    }

    void SetChange()
    {
        m_bCanChange = true;
    }

    /// <summary>
    /// Sets SceneParam.bFromScene, restores the volumes saved by MusicManager, brings back the main
    /// canvas and destroys the mini game object held by UIManager.
    /// </summary>
    public void OnClickOk()
    {
        PlayClick();

        SceneParam.bFromScene = true;
        UIManager uiManager = GameObject.Find("UIManager").GetComponent<UIManager>();
        GameObject.Find("MusicManager").GetComponent<MusicManager>().ResumeVolume();
        uiManager._MainCanvas.SetActive(true);
        uiManager.EnableForMini(true);
        uiManager.m_bShowFat = false;
        uiManager.m_bAfterAd = false;
        Destroy(uiManager.m_objGameChange);
    }
}
