/*
 * Runs the falling-food mini game. Start splits the visible width into four lanes and puts _Fat in
 * lane 1. While m_bCanGenerate is set, Update drops a random food with a trigger collider and
 * gravity into a random lane every half second. The lane buttons move _Fat to the chosen lane,
 * turn it to face the direction it moved and show only that lane's bar. OnClickOk hands control
 * back to the main UI.
 */
using System.Collections.Generic;
using UnityEngine;

public class MiniUIManager : MonoBehaviour
{
    List<Food> m_listFood = new List<Food>();
    [HideInInspector]
    public bool m_bCanGenerate = true;

    List<float> m_listPos = new List<float>();
    float m_fLeftX;
    float m_fRightX;
    float m_fPerW;
    float m_fTopY;

    public GameObject _Fat;
    public GameObject _Bar0;
    public GameObject _Bar1;
    public GameObject _Bar2;
    public GameObject _Bar3;

    [HideInInspector]
    public List<GameObject> m_listFoodClone = new List<GameObject>();

    /// <summary>
    /// The lane _Fat was in before the latest button press; it starts at 1 to match the lane Start
    /// places it in.
    /// </summary>
    int m_iPrevBtn = 1;

    bool m_bCanHide;
    
    // Start is called before the first frame update
    void Start()
    {
    	m_listFood = new FoodStore().m_listFoods;
    	
        Vector3 vt = new Vector3(Screen.width, Screen.height, 0);
        vt = Camera.main.ScreenToWorldPoint(vt);
        // Takes the world point of the top-right screen corner and treats the view as centred on x
        // = 0, so the width 2 × vt.x is split into four equal lanes.
        m_fPerW = (vt.x * 2) / 4;
        m_fLeftX = -vt.x;
        m_fRightX = vt.x;
        m_fTopY = vt.y;
        GetPos();
        _Fat.transform.position = new Vector3(m_listPos[1], _Fat.transform.position.y, _Fat.transform.position.z);
    }

    // Update is called once per frame
    void Update()
    {
        if(m_bCanGenerate)
        {
            // Uses scaled time and spawns one food per 0.5 s.
            m_tcGenerateFood += Time.deltaTime;
            if (m_tcGenerateFood >= 0.5f)
            {
                m_tcGenerateFood = 0;
                GenerateFood();
            }
        }

        if(m_bCanHide)
        {
            ResetBar();
            m_bCanHide = false;
        }
    }

    void GetPos()
    {
        for (int i = 1; i <= 4; i++)
        {
            // The centre of lane i is the left edge plus (i − 0.5) lane widths; with vt.x = 5.4
            // the lane width is 2.7 and the centres are −4.05, −1.35, 1.35 and 4.05.
            float x = i * m_fPerW + m_fLeftX - m_fPerW / 2;
            m_listPos.Add(x);
        }
    }

    void GenerateFood()
    {
        // Food spawns one unit above the top edge, so it enters from off screen.
        float y = m_fTopY + 1;
        int iPosRandom = Random.Range(0, m_listPos.Count);
        Vector3 vt3Pos = new Vector3(m_listPos[iPosRandom], y, 0);
        int iFoodRandom = Random.Range(0, m_listFood.Count);
        // The object is named after its index in the food list; Ground destroys any collider it
        // touches whose name parses as an int.
        GameObject goImg = new GameObject(iFoodRandom+"");
        goImg.layer = 8;
        goImg.transform.position = vt3Pos;
        goImg.transform.localScale = new Vector3(2, 2, 1);
        goImg.AddComponent<SpriteRenderer>();
        goImg.GetComponent<SpriteRenderer>().sprite = m_listFood[iFoodRandom].m_img;
        goImg.AddComponent<BoxCollider2D>();
        goImg.GetComponent<BoxCollider2D>().isTrigger = true;
        goImg.AddComponent<Rigidbody2D>();
        goImg.GetComponent<Rigidbody2D>().gravityScale = 3;
        goImg.GetComponent<Rigidbody2D>().drag = 1;
        goImg.GetComponent<SpriteRenderer>().sortingOrder = 32;
        m_listFoodClone.Add(goImg);
    }

    public void OnClickOk()
    {
        UIManager uiManager = GameObject.Find("UIManager").GetComponent<UIManager>();
        Destroy(uiManager.m_objGameFat);
        uiManager._MainCanvas.SetActive(true);
        uiManager.EnableForMini(true);
        uiManager.m_bShowFat = false;
    }

    void RotateFat(int i)
    {
        // Moving to a lower lane turns _Fat 180° about y unless it already faces that way, and
        // moving to a higher lane resets its yaw to 0. The child gets its own 180° turn, which
        // cancels the parent's, so it stays unmirrored in world space. Staying in the same lane
        // changes nothing.
        if (i<m_iPrevBtn&& _Fat.transform.eulerAngles.y < 180)
        {
            _Fat.transform.Rotate(new Vector3(0,180,0));
            _Fat.transform.GetChild(0).Rotate(new Vector3(0, 180, 0));
        }
        if(i > m_iPrevBtn)
        {
            _Fat.transform.eulerAngles = new Vector3(0, 0, 0);
            _Fat.transform.GetChild(0).eulerAngles = new Vector3(0, 0, 0);
        }
        
    }

    public void ResetBar()
    {
        _Bar0.SetActive(false);
        _Bar1.SetActive(false);
        _Bar2.SetActive(false);
        _Bar3.SetActive(false);
    }
    float m_tcGenerateFood = 0;
    void SetHide()
    {
        m_bCanHide = true;
    }

    public void OnBtn0()
    {
        _Fat.transform.position = new Vector3(m_listPos[0], _Fat.transform.position.y, _Fat.transform.position.z);
        RotateFat(0);
        
        m_iPrevBtn = 0;
        ResetBar();
        _Bar0.SetActive(true);
    }

    public void OnBtn1()
    {
        _Fat.transform.position = new Vector3(m_listPos[1], _Fat.transform.position.y, _Fat.transform.position.z);
        RotateFat(1);
        
        m_iPrevBtn = 1;
        ResetBar();
        _Bar1.SetActive(true);
    }

    public void OnBtn2()
    {
        _Fat.transform.position = new Vector3(m_listPos[2], _Fat.transform.position.y, _Fat.transform.position.z);
        RotateFat(2);
        
        m_iPrevBtn = 2;
        ResetBar();
        _Bar2.SetActive(true);
    }

    public void OnBtn3()
    {
        _Fat.transform.position = new Vector3(m_listPos[3], _Fat.transform.position.y, _Fat.transform.position.z);
        RotateFat(3);
        
        m_iPrevBtn = 3;
        ResetBar();
        _Bar3.SetActive(true);
    }
}
