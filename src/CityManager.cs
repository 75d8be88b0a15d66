/*
 * Runs one city, meaning the objects under this manager's parent: it spawns customers onto free
 * chairs and restores the city from the saved game. Awake collects the chair and conveyor-belt
 * children by hierarchy order. Start restores save data onto them by index, forces a fixed set of
 * chairs unlocked and shows every unlocked chair. After that, Update tries to spawn one customer
 * per interval. It does so only while the city is bought and is the camera's current or next city.
 * Chair and finish-point indices are shared with saves and customers, so the hierarchy order of
 * those children matters.
 */
using DG.Tweening;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class CityManager : MonoBehaviour
{
	#region Data

	/// <summary>
	/// Seconds of frame time between spawn attempts. With the default of 2, at most one new
	/// customer arrives every two seconds.
	/// </summary>
	private float _ProduceSecond = 2;
	/// <summary>
	/// Whether the city has been bought. Customers spawn and the belt turns only when this is true.
	/// ResumeData overwrites it from the save, while a fresh game keeps the Inspector value.
	/// </summary>
	public bool _bUnlocked;

	/// <summary>
	/// Children of the sibling "chairs" object in hierarchy order. Their positions here are the
	/// chair indices stored in saves and on customers, so reordering those children changes which
	/// saved state lands on which chair.
	/// </summary>
	[HideInInspector]
	public List<Transform> m_listChairPoint = new List<Transform>();
	/// <summary>
	/// Children of the sibling "conveyor_belt" object in hierarchy order. The stand index saved for
	/// customers and finish points indexes into this list.
	/// </summary>
	[HideInInspector]
	public List<Transform> m_listFinishPoint = new List<Transform>();

	/// <summary>
	/// Customers spawned or restored by this manager. Entries are only added in this class.
	/// </summary>
	[HideInInspector]
	public List<Transform> m_listCustomers = new List<Transform>();

	private Transform m_objBornPoint;
	[HideInInspector]
	public GameObject m_objChefBlack;
	[HideInInspector]
	public GameObject m_objChefWhite;
	[HideInInspector]
	public GameObject m_objChefRed;

	[HideInInspector]
	public GameObject m_objLockedChefBlack;
	[HideInInspector]
	public GameObject m_objLockedChefWhite;
	[HideInInspector]
	public GameObject m_objLockedChefRed;

	[HideInInspector]
	public GameObject m_objUnlockCity;
	[HideInInspector]
	public GameObject m_objUnlockCityDis;

	/// <summary>
	/// Frame time accumulated toward the next spawn attempt.
	/// </summary>
	private float m_fTimeCount = 0;
	#endregion

	#region Process
	private void Awake()
	{
		// The lists are filled in Awake so they exist before Start writes saved chair and
		// finish-point state onto them by index.
		InitData();
	}
	private void Start()
	{
		// Order matters here. ResumeData first copies the saved chair flags, and then
		// InitUnlockChair forces its listed chairs unlocked, so those chairs end up unlocked
		// whatever the save holds. ReflushChair then shows every unlocked chair, since all of them
		// were hidden in Awake.
		ResumeData();

        InitUnlockChair();
        ReflushChair();

        // The city root's name is the key for object paths, save records and config tables. city1
        // is the starting city and skips the unlock-sign lookup.
        string strCityName = transform.parent.name;
		if(strCityName != "city1")
		{
			m_objUnlockCity = GameObject.Find(strCityName + "/UnlockCity");
			m_objUnlockCityDis = GameObject.Find(strCityName + "/UnlockCityDis");
        }
	}
	private void Update()
	{
		m_fTimeCount += Time.deltaTime;
		if (m_fTimeCount >= _ProduceSecond)
		{
			// The timer resets on every elapsed interval even when nothing spawns. A city coming
			// into view therefore waits up to one full interval.
			m_fTimeCount = 0;
			if (_bUnlocked)
			{
				// Spawning pauses while no object tagged MainCanvas exists.
				if(GameObject.FindGameObjectWithTag("MainCanvas") == null)
				{ return; }

				MainCamera mainCamera = Camera.main.GetComponent<MainCamera>();
				// Only the camera's current and next cities spawn customers, so cities off screen
				// do not fill up.
				bool bInView = transform.parent.name == mainCamera._CurrentCityName 
									|| transform.parent.name == mainCamera._NextCityName;
				if(bInView)
					ProduceCustomer();
			}
		}
	}
    #endregion

    #region Methods

    #region Produce Customer
    void InitData()
	{
		m_objBornPoint = Comm.GetBrother(transform.parent, "bornPoint");
		InitChairPoint();
		InitFinishPoint();
	}
	/// <summary>
	/// Seats at most one new customer per call, at the first chair in list order that is unlocked
	/// and not seated. When every such chair is taken, nothing happens.
	/// </summary>
	void ProduceCustomer()
	{
		for (int i = 0; i < m_listChairPoint.Count; i++)
		{
			if (!m_listChairPoint[i].GetComponent<Chair>().m_bSeated && m_listChairPoint[i].GetComponent<Chair>().m_bUnlocked)
			{
				// The int overload excludes its upper bound, so one of the prefabs customer1 to
				// customer6 is picked.
				int iIndex = Random.Range(1,7);
				string strPrefabsName = "Prefabs/customer" + iIndex;
				GameObject prefabsCustomer = Resources.Load<GameObject>(strPrefabsName);
				GameObject objCustomer = Instantiate(prefabsCustomer, 
										m_objBornPoint.position, 
										Quaternion.identity);

				double dSpeed = 0;
				int iSpeedIndex = GameObject.Find(transform.parent.name + "/conveyor_belt").GetComponent<ConveyorBelt>().m_iSpeedIndex;
				// A faster belt makes customers faster: speed index 0 adds 0.15 and index 2 adds
				// (2+1)*0.15 = 0.45 to the prefab's base _Speed.
				dSpeed = (iSpeedIndex + 1) * 0.15f;
				objCustomer.GetComponent<Customer>()._Speed += dSpeed;

				objCustomer.GetComponent<Customer>().m_objChairPoint = m_listChairPoint[i];
				objCustomer.GetComponent<Customer>().m_iChairIndex = i;

				// The chair is marked seated at spawn rather than on arrival, so the next spawn
				// tick picks a different chair.
				m_listChairPoint[i].GetComponent<Chair>().m_bSeated = true;
				objCustomer.GetComponent<Customer>().m_iPrefabsIndex = iIndex;

				// Parenting to the city root places the customer beside the chairs and belt in the
				// hierarchy.
				objCustomer.transform.parent = transform.parent;
				m_listCustomers.Add(objCustomer.transform);
				break;
			}
		}
	}
	/// <summary>
	/// Only switches unlocked chairs on. Locked chairs keep whatever active state they have, which
	/// is hidden since Awake.
	/// </summary>
	public void ReflushChair()
	{
		for (int i = 0; i < m_listChairPoint.Count; i++)
		{
			if(m_listChairPoint[i].GetComponent<Chair>().m_bUnlocked)
			{
				m_listChairPoint[i].gameObject.SetActive(true);
			}
		}
	}
	/// <summary>
	/// Exactly these eight list positions start unlocked. A position beyond the list's count is
	/// never reached by the loop.
	/// </summary>
	void InitUnlockChair()
	{
		for (int i = 0; i < m_listChairPoint.Count; i++)
		{
			switch(i)
			{
				case 8:
				case 24:
				case 28:
				case 3:
				case 7:
				case 12:
				case 17:
				case 21:
                {
                    m_listChairPoint[i].GetComponent<Chair>().m_bUnlocked = true;
					break;
				}
			}
			
		}
	
    }
	void InitChairPoint()
	{
		// Comm.GetBrother searches only the city root's direct children, so "chairs" must be a
		// sibling of this manager's object. Chairs start hidden until ReflushChair shows the
		// unlocked ones.
		foreach (Transform child in Comm.GetBrother(transform.parent, "chairs"))
		{
			m_listChairPoint.Add(child);
			child.gameObject.SetActive(false);
		}
	}
	void InitFinishPoint()
	{
		foreach (Transform child in Comm.GetBrother(transform.parent, "conveyor_belt"))
		{
			m_listFinishPoint.Add(child);
		}
	}

	#endregion
	/// <summary>
	/// Finds the three chefs and their locked counterparts under the city root and hides all six.
	/// Callers then show exactly one version of each colour. Objects that are not found are skipped
	/// here.
	/// </summary>
	void ResetChef()
	{
		m_objChefBlack = GameObject.Find(transform.parent.name + "/chefBlack");
		m_objChefWhite = GameObject.Find(transform.parent.name + "/chefWhite");
		m_objChefRed = GameObject.Find(transform.parent.name + "/chefRed");

		m_objLockedChefBlack = GameObject.Find(transform.parent.name + "/LockedChefBlack");
		m_objLockedChefWhite = GameObject.Find(transform.parent.name + "/LockedChefWhite");
		m_objLockedChefRed = GameObject.Find(transform.parent.name + "/LockedChefRed");

		if (m_objChefBlack != null) { m_objChefBlack.SetActive(false); }
		if (m_objChefWhite != null) { m_objChefWhite.SetActive(false); }
		if (m_objChefRed != null) { m_objChefRed.SetActive(false); }

		if (m_objLockedChefBlack != null) { m_objLockedChefBlack.SetActive(false); }
		if (m_objLockedChefWhite != null) { m_objLockedChefWhite.SetActive(false); }
		if (m_objLockedChefRed != null) { m_objLockedChefRed.SetActive(false); }
	}
	/// <summary>
	/// Switches the BoxCollider2D on the lock of the white and red locked chefs; the black chef's
	/// lock is not touched. With bInit the city is this manager's own, otherwise it is the camera's
	/// current city.
	/// </summary>
	void EnableLock(bool bEnable,bool bInit)
	{
		string strCurrentCityName;
		if(bInit)
		{
			strCurrentCityName = transform.parent.name;
		}
		else
		{
			MainCamera mainCamera = GameObject.Find("Main Camera").GetComponent<MainCamera>();
			strCurrentCityName = mainCamera._CurrentCityName;
		}

		GameObject whiteChefLock = GameObject.Find(strCurrentCityName + "/LockedChefWhite/lock");
		if (whiteChefLock != null) { whiteChefLock.GetComponent<BoxCollider2D>().enabled = bEnable; }
		GameObject redChefLock = GameObject.Find(strCurrentCityName + "/LockedChefRed/lock");
		if (redChefLock != null) { redChefLock.GetComponent<BoxCollider2D>().enabled = bEnable; }
	}
	void ResumeData()
	{
		Save save = GameManager._Instance.m_save;
		// With no save, city1 starts with only the black chef working and the white and red chefs
		// shown locked. Any other city shows all three chefs locked, disables their lock colliders
		// and writes its unlock price from dtLockCity into the price label. The early return
		// leaves chairs, belt and _bUnlocked at their defaults.
		if (save == null)
		{
			if (transform.parent.name == "city1")
			{
				ResetChef();
				m_objChefBlack.SetActive(true);
				m_objChefBlack.GetComponentInChildren<Chef>()._Unlocked = true;
                m_objLockedChefRed.SetActive(true);
				m_objLockedChefWhite.SetActive(true);
            }
            else
			{
                ResetChef();
				m_objLockedChefBlack.SetActive(true);
				m_objLockedChefWhite.SetActive(true);
				m_objLockedChefRed.SetActive(true);
				EnableLock(false, true);

				double dUnlockPrice = GameObject.Find("GameManager").GetComponent<GameManager>().m_valueConfig.dtLockCity[transform.parent.name];
				GameObject.Find(transform.parent.name + "/UnlockCity/TxtPrice").GetComponent<TextMeshPro>().text = Comm.ConvertToUnit(dUnlockPrice);
            }
			return;
		}

		ArchiveCity archiveCity = null;
		// The archive is matched by city name, and the first match wins.
		for (int i = 0; i < save.listCity.Count; i++)
		{
			if (transform.parent.name == save.listCity[i].strCityName)
			{
				archiveCity = save.listCity[i];
				break;
			}
		}
		_bUnlocked = archiveCity.bUnlocked;
		if (transform.parent.name != "city1")
		{
			// The unlock sign and its companion object stay visible only while the city is still
			// locked.
			GameObject.Find(transform.parent.name + "/UnlockCity").SetActive(!_bUnlocked);
			GameObject.Find(transform.parent.name + "/UnlockCityDis").SetActive(!_bUnlocked);

			if (!_bUnlocked)
			{
				double dUnlockPrice = GameObject.Find("GameManager").GetComponent<GameManager>().m_valueConfig.dtLockCity[transform.parent.name];
				GameObject.Find(transform.parent.name + "/UnlockCity/TxtPrice").GetComponent<TextMeshPro>().text = Comm.ConvertToUnit(dUnlockPrice);
			}
		}

		ResetChef();

		if (transform.parent.name == "city1")
		{
			// The starting city always has its black chef unlocked. This writes into the loaded
			// save object itself.
			archiveCity.chefBlack.bUnlocked = true;
		}

		// Each colour shows either the working chef or its locked placeholder, never both, because
		// ResetChef hid all six first.
		if (archiveCity.chefBlack.bUnlocked)
		{ m_objChefBlack.SetActive(true); }
		else
		{ m_objLockedChefBlack.SetActive(true); }

		if (archiveCity.chefWhite.bUnlocked)
		{ m_objChefWhite.SetActive(true); }
		else
		{ m_objLockedChefWhite.SetActive(true); }

		if (archiveCity.chefRed.bUnlocked)
		{ m_objChefRed.SetActive(true); }
		else
		{ m_objLockedChefRed.SetActive(true); }
		// As in a fresh game, the chef locks of a city not bought yet cannot be tapped.
		if (!_bUnlocked) { EnableLock(false, true); }


		// Belt speed comes from the config table for this city at the saved upgrade level. A
		// configured speed of 0 falls back to 10.
		float fSpeed = GameManager._Instance.m_valueConfig.dtRotateSpeed[transform.parent.name][archiveCity.iSpeedIndex].fSpeed;
		if(fSpeed == 0) { fSpeed = 10; }
		GameObject.Find(transform.parent.name + "/conveyor_belt").GetComponent<ConveyorBelt>()._Speed = fSpeed;
        GameObject.Find(transform.parent.name + "/conveyor_belt").GetComponent<ConveyorBelt>().m_iSpeedIndex = archiveCity.iSpeedIndex;

        List<ArchiveChair> listChair = archiveCity.listChair;
		// Saved chairs are read by the same index, so the archive's chair list must have at least
		// as many entries as there are chair children.
		for (int i = 0; i < m_listChairPoint.Count; i++)
		{
			Chair chair = m_listChairPoint[i].GetComponent<Chair>();
			chair.m_bSeated = listChair[i].bSeated;
			chair.m_bUnlocked = listChair[i].bUnlocked;
		}

		// A locked city restores no plates, because its saved finish points are cleared in the
		// save object.
		if(!archiveCity.bUnlocked)
		{
			archiveCity.listFinishPoint.Clear();
		}
		List<ArchiveFinishPoint> listFinishPoint = archiveCity.listFinishPoint;
		// The saved finish-point list drives this loop and maps onto m_listFinishPoint by
		// position.
		for (int i = 0; i < listFinishPoint.Count; i++)
		{
			FinishPoint finishPoint = m_listFinishPoint[i].GetComponent<FinishPoint>();
			finishPoint.m_bEmpty = listFinishPoint[i].bEmpty;
			finishPoint.m_bHasCustomer = listFinishPoint[i].bHasCustomer;
			finishPoint.m_strPlateName = listFinishPoint[i].strPlateName;
            finishPoint.m_strChef = listFinishPoint[i].strChef;
            
            string strSpritePath = "Images/Env/" + finishPoint.m_strPlateName;
			if (!finishPoint.m_bEmpty)
			{
                Sprite sp = Resources.Load<Sprite>(strSpritePath);

				var prefabPlate = Resources.Load<GameObject>("Prefabs/plate");
				// The sprite is set on the loaded prefab before instantiating, so the new plate
				// starts with it.
				prefabPlate.GetComponent<SpriteRenderer>().sprite = sp;
				GameObject plate = Instantiate(prefabPlate, 
											finishPoint.transform.position, 
											Quaternion.identity);
				plate.transform.parent = finishPoint.transform;

				// The plate prefab's first four children are the base, the main and two accessory
				// sprite slots, each filled by food id.
				var trBase = plate.transform.GetChild(0);
				var trMain = plate.transform.GetChild(1);
                var trAccessories1 = plate.transform.GetChild(2);
				var trAccessories2 = plate.transform.GetChild(3);

				var foods = GameManager._Instance.m_listFoods;
				Food food1 = null, food2 = null, food3 = null, food4 = null;
				int iFoodCount = 0;
				// Each of the four saved ids is compared against the whole food list. An id that
				// matches no food leaves its slot unchanged and adds nothing to the plate's food
				// list.
				for (int j = 0; j < foods.Count; j++)
				{
					if (listFinishPoint[i].iFoodId1 == foods[j].m_iFoodId)
					{
						food1 = foods[j];
						trBase.GetComponent<SpriteRenderer>().sprite = food1.m_img;
						plate.GetComponent<Plate>().m_listFoods.Add(food1);
						iFoodCount++;
					}
					if (listFinishPoint[i].iFoodId2 == foods[j].m_iFoodId)
					{
						food2 = foods[j];
						trMain.GetComponent<SpriteRenderer>().sprite = food2.m_img;
						plate.GetComponent<Plate>().m_listFoods.Add(food2);
						iFoodCount++;
					}
					if (listFinishPoint[i].iFoodId3 == foods[j].m_iFoodId)
					{
						food3 = foods[j];
						trAccessories1.GetComponent<SpriteRenderer>().sprite = food3.m_img;
						plate.GetComponent<Plate>().m_listFoods.Add(food3);
						iFoodCount++;
					}
					if (listFinishPoint[i].iFoodId4 == foods[j].m_iFoodId)
					{
						food4 = foods[j];
						trAccessories2.GetComponent<SpriteRenderer>().sprite = food4.m_img;
						plate.GetComponent<Plate>().m_listFoods.Add(food4);
						iFoodCount++;
					}
				}
				// When only one food matched, the base sprite is moved to the plate's centre. For
				// example, a plate saved with just a base food sits centred rather than offset.
				if (iFoodCount == 1)
				{
					trBase.position = plate.transform.position;
				}
			}
		}

		List<ArchiveCustomer> listCustomer = archiveCity.listCustomer;
		for (int i = 0; i < listCustomer.Count; i++)
		{
			// A finished customer is not recreated. Its chair is freed, and its finish point is
			// marked not empty and without a customer.
			if (listCustomer[i].iCurrentBev == (int)BevState.Over)
			{
				m_listChairPoint[listCustomer[i].iChairIndex].GetComponent<Chair>().m_bSeated = false;
                m_listFinishPoint[listCustomer[i].iStandIndex].GetComponent<FinishPoint>().m_bEmpty = false;
                m_listFinishPoint[listCustomer[i].iStandIndex].GetComponent<FinishPoint>().m_bHasCustomer = false;
            }
            else
			{
				int iIndex = listCustomer[i].iPrefabsIndex;
				string strPrefabsName = "Prefabs/customer" + iIndex;
				GameObject prefabsCustomer = Resources.Load<GameObject>(strPrefabsName);
				// The saved world x and y are restored with z set to 0.
				Vector3 position = new Vector3((float)listCustomer[i].dX, (float)listCustomer[i].dY, 0);
				GameObject objCustomer = Instantiate(prefabsCustomer,
										position,
										Quaternion.identity);

				Customer customer = objCustomer.GetComponent<Customer>();
                customer.m_fEatTime = Random.Range(0, 4); // 等于吃饭时间，两个人不会同时结账
                customer.m_iPrefabsIndex = iIndex;
                customer.m_objChairPoint = m_listChairPoint[listCustomer[i].iChairIndex];
				customer.m_iChairIndex = listCustomer[i].iChairIndex;

                customer.m_iStandIndex = listCustomer[i].iStandIndex;
				// A stand index of -1 means the customer had no finish point yet. Otherwise the
				// stand point is that finish point's first child.
				if(listCustomer[i].iStandIndex == -1)
				{ customer.m_objStandPoint = null; }
				else
				{
                    customer.m_objStandPoint = m_listFinishPoint[listCustomer[i].iStandIndex].GetChild(0);
                }
                
				customer.m_iCurrentBev = listCustomer[i].iCurrentBev;
				customer.m_bCanPlay_ANI_ZOULU = listCustomer[i].bCanPlay_ANI_ZOULU;
				customer.m_bCanPlay_ANI_ZUOXIA = listCustomer[i].bCanPlay_ANI_ZUOXIA;
				customer.m_bCanPlay_ANI_QISHEN = listCustomer[i].bCanPlay_ANI_QISHEN;
				customer.m_bCanPlay_ANI_NAPANZI = listCustomer[i].bCanPlay_ANI_NAPANZI;
				customer.m_bCanPlay_ANI_NAPANZIZOU = listCustomer[i].bCanPlay_ANI_NAPANZIZOU;
				customer.m_bCanPlay_ANI_CHIFAN = listCustomer[i].bCanPlay_ANI_CHIFAN;

				customer._Speed = listCustomer[i].dSpeed;
				// Customers saved in QuickDone are restored at 0.9 scale.
				if (customer.m_iCurrentBev == (int)BevState.QuickDone)
				{ objCustomer.transform.localScale = new Vector3(0.9f, 0.9f, 1.0f); }
				
				objCustomer.transform.localEulerAngles = new Vector3(0, 0, (float)listCustomer[i].dRotationZ);
				
				// A carried plate is rebuilt at the customer's first child and parented to the
				// customer so it moves with them. Its slots are filled by the same id matching as
				// finish-point plates.
				if (listCustomer[i].bHasPlate)
				{
					string strSpritePath = "Images/Env/" + listCustomer[i].strPlateName;
					Sprite sp = Resources.Load<Sprite>(strSpritePath);

					var prefabPlate = Resources.Load<GameObject>("Prefabs/plate");
					prefabPlate.GetComponent<SpriteRenderer>().sprite = sp;
                    GameObject plate = Instantiate(prefabPlate,
											objCustomer.transform.GetChild(0).position,
											Quaternion.identity);

					plate.transform.parent = objCustomer.transform;
					customer.m_objPlate = plate.transform;

                    customer.m_objPlate.GetComponent<Plate>().m_strPlateName = listCustomer[i].strPlateName;
                    customer.m_objPlate.GetComponent<Plate>().m_strChef = listCustomer[i].strChef;

                    var trBase = plate.transform.GetChild(0);
					var trMain = plate.transform.GetChild(1);
					var trAccessories1 = plate.transform.GetChild(2);
					var trAccessories2 = plate.transform.GetChild(3);

					var foods = GameManager._Instance.m_listFoods;
					Food food1 = null, food2 = null, food3 = null, food4 = null;
					for (int j = 0; j < foods.Count; j++)
					{
						if (listCustomer[i].iFood1Id == foods[j].m_iFoodId)
						{
							food1 = foods[j];
							trBase.GetComponent<SpriteRenderer>().sprite = food1.m_img;
							plate.GetComponent<Plate>().m_listFoods.Add(food1);
						}
						if (listCustomer[i].iFood2Id == foods[j].m_iFoodId)
						{
							food2 = foods[j];
							trMain.GetComponent<SpriteRenderer>().sprite = food2.m_img;
							plate.GetComponent<Plate>().m_listFoods.Add(food2);
						}
						if (listCustomer[i].iFood3Id == foods[j].m_iFoodId)
						{
							food3 = foods[j];
							trAccessories1.GetComponent<SpriteRenderer>().sprite = food3.m_img;
							plate.GetComponent<Plate>().m_listFoods.Add(food3);
						}
						if (listCustomer[i].iFood4Id == foods[j].m_iFoodId)
						{
							food4 = foods[j];
							trAccessories2.GetComponent<SpriteRenderer>().sprite = food4.m_img;
							plate.GetComponent<Plate>().m_listFoods.Add(food4);
						}
					}
				}
				objCustomer.transform.parent = transform.parent;
				m_listCustomers.Add(objCustomer.transform);
			}
		}
	}
	#endregion
}
