using UnityEngine;

/// <summary>
/// The full-screen input layer of the main canvas: a finger dragged on the screen scrolls the
/// camera up and down the ten stacked cities, and the city nearest the camera becomes the current
/// one. UIManager hides the layer, and clears m_bDown, while a dialog is open.
/// </summary>
public class TouchLayer : MonoBehaviour
{
    /// <summary>
    /// City i's centre is at y = (i - 1) * 35.14 + 6.56, where GameManager places the cities.
    /// </summary>
    private float m_fCityHeight = 35.14f;
    private float m_fFirstCityY = 6.56f;
    /// <summary>
    /// The camera's range, the same that UIManager.OnSeatUpgrade keeps.
    /// </summary>
    private float m_fMinY = -2;
    private float m_fMaxY = 331;
    /// <summary>
    /// Seconds a press must last before it moves the camera, so a tap never scrolls.
    /// </summary>
    private float m_fMoveDelay = 0.08f;

    /// <summary>
    /// A press began on the layer and is held.
    /// </summary>
    [HideInInspector]
    public bool m_bDown = false;
    /// <summary>
    /// The press has lasted m_fMoveDelay and now drags the camera; off at rest.
    /// </summary>
    [HideInInspector]
    public bool m_bCanMove = false;
    /// <summary>
    /// Unscaled seconds the press has lasted.
    /// </summary>
    [HideInInspector]
    public float m_fTimeCount = 0;
    /// <summary>
    /// While set, the current city follows the camera; while off, the camera scrolls but
    /// MainCamera._CurrentCityName stays.
    /// </summary>
    [HideInInspector]
    public bool m_bCanChangeName = true;

    /// <summary>
    /// The finger's screen position the camera last followed.
    /// </summary>
    private Vector3 m_vt3LastPos;
    /// <summary>
    /// The current city was loaded just now; its chefs, belt and chairs restore themselves in
    /// their Start, so the music, panels and warnings follow it on the next frame.
    /// </summary>
    private bool m_bFollowCity = false;

    void Update()
    {
        if (m_bFollowCity)
        {
            m_bFollowCity = false;
            FollowCity();
        }

        if (Input.GetMouseButtonDown(0))
        {
            m_bDown = true;
            m_bCanMove = false;
            m_fTimeCount = 0;
            m_vt3LastPos = Input.mousePosition;
        }

        if (m_bDown && Input.GetMouseButton(0))
        {
            m_fTimeCount += Time.unscaledDeltaTime;
            if (m_fTimeCount >= m_fMoveDelay)
            {
                m_bCanMove = true;
            }
            // The position is kept from the press on, so the first move also covers the way the
            // finger went during the delay.
            if (m_bCanMove)
            {
                MoveCamera();
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            m_bDown = false;
            m_bCanMove = false;
            m_fTimeCount = 0;
        }
    }

    /// <summary>
    /// The camera follows the finger: a finger moving up the screen takes the camera up toward
    /// the next city. 100 pixels are 1 unit on a 1920-pixel screen, so one city is 3514 pixels of
    /// drag.
    /// </summary>
    void MoveCamera()
    {
        Camera camera = Camera.main;
        Vector3 vt3Pos = Input.mousePosition;
        float fDelta = camera.ScreenToWorldPoint(vt3Pos).y - camera.ScreenToWorldPoint(m_vt3LastPos).y;
        m_vt3LastPos = vt3Pos;
        if (fDelta == 0)
        {
            return;
        }

        Vector3 vt3Camera = camera.transform.position;
        vt3Camera.y = Mathf.Clamp(vt3Camera.y + fDelta, m_fMinY, m_fMaxY);
        camera.transform.position = vt3Camera;

        SetCity(vt3Camera.y, fDelta > 0);
    }

    /// <summary>
    /// The current city is the one whose centre is nearest the camera (city1 to city10 over the
    /// camera's range), the next city its neighbour on the side the camera moves to (itself at
    /// either end). Both are loaded if they are not yet.
    /// </summary>
    void SetCity(float fY, bool bUp)
    {
        int iCity = (int)((fY - m_fFirstCityY) / m_fCityHeight + 0.5f) + 1;
        int iNext = bUp ? iCity + 1 : iCity - 1;
        if (iNext < 1 || iNext > 10)
        {
            iNext = iCity;
        }

        MainCamera mainCamera = Camera.main.GetComponent<MainCamera>();
        mainCamera._NextCityName = "city" + iNext;
        if (GameObject.Find(mainCamera._NextCityName) == null)
        {
            GameManager._Instance.LoadScenesImmediately(false, iNext);
        }

        string strCityName = "city" + iCity;
        if (!m_bCanChangeName || strCityName == mainCamera._CurrentCityName)
        {
            return;
        }
        mainCamera._CurrentCityName = strCityName;

        if (GameObject.Find(strCityName) == null)
        {
            GameManager._Instance.LoadScenesImmediately(false, iCity);
            m_bFollowCity = true;
        }
        else
        {
            FollowCity();
        }
    }

    /// <summary>
    /// The music, the speed and seat panels and the upgrade warnings show the current city.
    /// </summary>
    void FollowCity()
    {
        string strCityName = Camera.main.GetComponent<MainCamera>()._CurrentCityName;
        GameObject.Find("MusicManager").GetComponent<MusicManager>().PlayMusic();
        GameObject.Find("Canvas/SpeedContainer").GetComponent<SpeedContainer>().InitSpeedUpgrade(strCityName, true);
        GameObject.Find("Canvas/SeatContainer").GetComponent<SeatContainer>().InitSeatUpgrade(strCityName, true);
        GameManager._Instance.CheckForUp();
    }
}
