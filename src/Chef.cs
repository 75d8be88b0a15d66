using UnityEngine;

/// <summary>
/// A chef (on cityN/chefBlack|chefWhite|chefRed/eye): its four dishes with their levels, its
/// colour, flavour and taste levels, and the cooking that puts a plate on an empty finish point of
/// its city's belt every _NeedTime while it works and its city is open.
/// </summary>
public class Chef : MonoBehaviour
{
	/// <summary>
	/// Its four dishes, taken by list position from GameManager.m_listFoods.
	/// </summary>
	[HideInInspector] public Food m_food1;
	[HideInInspector] public Food m_food2;
	[HideInInspector] public Food m_food3;
	[HideInInspector] public Food m_food4;

	/// <summary>
	/// Dish levels; 0 is not unlocked yet. A new chef has dish 1 at level 1.
	/// </summary>
	public int m_levelFood1 = 1;
	public int m_levelFood2 = 0;
	public int m_levelFood3 = 0;
	public int m_levelFood4 = 0;

	/// <summary>
	/// Skill levels, 0 to 10, indexing ValueConfig.dtColor, dtFlavor and dtTaste.
	/// </summary>
	public int m_iLevelColor = 0;
	public int m_iLevelFlavor = 0;
	public int m_iLevelTaste = 0;

	/// <summary>
	/// Seconds to cook one plate.
	/// </summary>
	public float _NeedTime = 3;
	/// <summary>
	/// Inspector id, kept in the save.
	/// </summary>
	public int _ChefId;
	/// <summary>
	/// Hired: only a hired chef cooks.
	/// </summary>
	public bool _Unlocked;
	/// <summary>
	/// The upgrade badge cityN/chefX/warning (inspector reference).
	/// </summary>
	public GameObject m_objWarning;

	private string m_strCityName;
	/// <summary>
	/// 0 black, 1 white, 2 red: which four of the city's dishes and which saved chef are its own.
	/// </summary>
	private int m_iChefIndex;
	private CityManager m_cityManager;
	private float m_fTimeCount = 0;

	private void Start()
	{
		m_strCityName = transform.parent.parent.name;
		string strChef = transform.parent.name;
		m_cityManager = GameObject.Find(m_strCityName + "/CityManager").GetComponent<CityManager>();

		// Each city has twelve dishes in list order, four a chef: black, white, then red.
		m_iChefIndex = strChef == "chefWhite" ? 1 : (strChef == "chefRed" ? 2 : 0);
		int iBase = (int.Parse(m_strCityName.Substring(4)) - 1) * 12 + m_iChefIndex * 4;
		var foods = GameManager._Instance.m_listFoods;
		m_food1 = foods[iBase];
		m_food2 = foods[iBase + 1];
		m_food3 = foods[iBase + 2];
		m_food4 = foods[iBase + 3];

		ResumeData();
	}

	private void Update()
	{
		if (GameObject.FindGameObjectWithTag("MainCanvas") == null)
		{ return; }

		if (!_Unlocked || !m_cityManager._bUnlocked)
		{ return; }

		// The timer waits at _NeedTime until a finish point is free, then cooks at once.
		m_fTimeCount += Time.deltaTime;
		if (m_fTimeCount >= _NeedTime && MakeFood())
		{
			m_fTimeCount = 0;
		}
	}

	/// <summary>
	/// Takes the levels and cooking time saved for this chef in its city; a new game keeps the
	/// defaults.
	/// </summary>
	void ResumeData()
	{
		Save save = GameManager._Instance.m_save;
		if (save == null)
		{ return; }

		for (int i = 0; i < save.listCity.Count; i++)
		{
			if (save.listCity[i].strCityName != m_strCityName)
			{ continue; }

			ArchiveCity archiveCity = save.listCity[i];
			ArchiveChef archiveChef = m_iChefIndex == 0 ? archiveCity.chefBlack : (m_iChefIndex == 1 ? archiveCity.chefWhite : archiveCity.chefRed);
			if (archiveChef == null)
			{ return; }

			// Hiring is only ever added here: CityManager or the hire dialog may have set it already.
			if (archiveChef.bUnlocked) { _Unlocked = true; }
			if (archiveChef.dNeedTime > 0) { _NeedTime = (float)archiveChef.dNeedTime; }
			m_levelFood1 = archiveChef.iLevelFood1;
			m_levelFood2 = archiveChef.iLevelFood2;
			m_levelFood3 = archiveChef.iLevelFood3;
			m_levelFood4 = archiveChef.iLevelFood4;
			m_iLevelColor = archiveChef.iLevelColor;
			m_iLevelFlavor = archiveChef.iLevelFlavor;
			m_iLevelTaste = archiveChef.iLevelTaste;
			return;
		}
	}

	/// <summary>
	/// Puts a plate with its unlocked dishes on the nearest empty finish point; false when every
	/// finish point holds a plate.
	/// </summary>
	bool MakeFood()
	{
		Transform tfPoint = null;
		float fMinDistance = float.MaxValue;
		for (int i = 0; i < m_cityManager.m_listFinishPoint.Count; i++)
		{
			Transform tf = m_cityManager.m_listFinishPoint[i];
			float fDistance = Vector3.Distance(tf.position, transform.position);
			if (tf.GetComponent<FinishPoint>().m_bEmpty && tf.childCount == 1 && fDistance < fMinDistance)
			{
				tfPoint = tf;
				fMinDistance = fDistance;
			}
		}
		if (tfPoint == null)
		{ return false; }

		string strPlateName = "plate";
		GameObject plate = Instantiate(Resources.Load<GameObject>("Prefabs/plate"), tfPoint.position, Quaternion.identity);
		plate.transform.parent = tfPoint;
		plate.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/Env/" + strPlateName);

		// Dishes fill the base, main and accessory slots in order, as the save restores them.
		Plate plateComponent = plate.GetComponent<Plate>();
		plateComponent.m_strPlateName = strPlateName;
		plateComponent.m_strChef = transform.parent.name;
		Food[] arrFoods = { m_food1, m_food2, m_food3, m_food4 };
		int[] arrLevels = { m_levelFood1, m_levelFood2, m_levelFood3, m_levelFood4 };
		for (int i = 0; i < arrFoods.Length; i++)
		{
			if (arrLevels[i] >= 1)
			{ plateComponent.m_listFoods.Add(arrFoods[i]); }
		}
		for (int i = 0; i < 4; i++)
		{
			SpriteRenderer sr = plate.transform.GetChild(i).GetComponent<SpriteRenderer>();
			sr.sprite = i < plateComponent.m_listFoods.Count ? plateComponent.m_listFoods[i].m_img : null;
		}
		// A plate holding a single dish gets its base centred on the plate.
		if (plateComponent.m_listFoods.Count == 1)
		{
			plate.transform.GetChild(0).position = plate.transform.position;
		}

		FinishPoint finishPoint = tfPoint.GetComponent<FinishPoint>();
		finishPoint.m_bEmpty = false;
		finishPoint.m_bHasCustomer = false;
		finishPoint.m_strPlateName = strPlateName;
		finishPoint.m_strChef = plateComponent.m_strChef;

		Camera.main.GetComponent<MainCamera>().PlayMakeFood();
		return true;
	}
}
