using DragonBones;
using UnityEngine;
using Transform = UnityEngine.Transform;

/// <summary>
/// A customer (on Prefabs/customer1 to 6): walks to its chair, fetches an unclaimed plate from
/// the belt, eats, pays, leaves a tip coin and walks out. m_iCurrentBev holds its BevState step,
/// so a customer restored by CityManager.ResumeData carries on from where it was saved.
/// </summary>
public class Customer : MonoBehaviour
{
	/// <summary>
	/// Walking speed, given to the PolyNavAgent every frame; the belt level adds to it.
	/// </summary>
	public double _Speed = 3;
	[HideInInspector] public Transform m_objChairPoint;
	[HideInInspector] public int m_iChairIndex;
	[HideInInspector] public int m_iPrefabsIndex;
	/// <summary>
	/// Index in CityManager.m_listFinishPoint of the claimed finish point; -1 when none.
	/// </summary>
	[HideInInspector] public int m_iStandIndex = -1;
	/// <summary>
	/// The claimed finish point's first child, where the customer stands to take the plate.
	/// </summary>
	[HideInInspector] public Transform m_objStandPoint;
	[HideInInspector] public int m_iCurrentBev = (int)BevState.GoToChair;
	/// <summary>
	/// The plate carried or eaten from; null before it is taken and after paying.
	/// </summary>
	[HideInInspector] public Transform m_objPlate;
	/// <summary>
	/// Seconds of eating; restored customers get a random 0 to 3 so they don't pay together.
	/// </summary>
	public float m_fEatTime = 3;

	/// <summary>
	/// Each flag lets its animation start once: set on entering a step, cleared when played.
	/// </summary>
	[HideInInspector] public bool m_bCanPlay_ANI_ZOULU = true;
	[HideInInspector] public bool m_bCanPlay_ANI_ZUOXIA = false;
	[HideInInspector] public bool m_bCanPlay_ANI_QISHEN = false;
	[HideInInspector] public bool m_bCanPlay_ANI_NAPANZI = false;
	[HideInInspector] public bool m_bCanPlay_ANI_NAPANZIZOU = false;
	[HideInInspector] public bool m_bCanPlay_ANI_CHIFAN = false;

	/// <summary>
	/// Seconds spent taking the plate and standing up after paying.
	/// </summary>
	private float m_fTakeTime = 0.5f;
	private float m_fDoneTime = 0.5f;
	/// <summary>
	/// Share of the payment left as a tip coin, rounded up to whole money (Coin adds it as ulong).
	/// </summary>
	private double m_dTipRate = 0.1;
	/// <summary>
	/// Money a dish's unit price pays at level 1, the same x100 the bonus round scores a dish at.
	/// </summary>
	private double m_dPriceRate = 100;
	private float m_fArriveDistance = 0.2f;

	private string m_strCityName;
	private CityManager m_cityManager;
	private Transform m_objBornPoint;
	private PolyNavAgent m_agent;
	private UnityArmatureComponent m_armature;
	private string m_strAni = "";
	private float m_fTimeCount = 0;

	private void Start()
	{
		// The city (parent) and the saved fields are set after Instantiate, so nothing is read in Awake.
		m_strCityName = transform.parent.name;
		m_cityManager = GameObject.Find(m_strCityName + "/CityManager").GetComponent<CityManager>();
		m_objBornPoint = GameObject.Find(m_strCityName + "/bornPoint").transform;
		m_agent = GetComponent<PolyNavAgent>();
		m_armature = GetComponentInChildren<UnityArmatureComponent>();
		if (m_armature != null)
		{ m_armature.AddDBEventListener(EventObject.COMPLETE, OnAniComplete); }
	}

	private void Update()
	{
		if (GameObject.FindGameObjectWithTag("MainCanvas") == null)
		{ return; }

		m_agent.maxSpeed = (float)_Speed;
		switch ((BevState)m_iCurrentBev)
		{
			case BevState.GoToChair: GoToChair(); break;
			case BevState.WaitPlate: WaitPlate(); break;
			case BevState.GoToPlate: GoToPlate(); break;
			case BevState.TakePlate: TakePlate(); break;
			case BevState.BackToChair: BackToChair(); break;
			case BevState.Eat: Eat(); break;
			case BevState.QuickDone: QuickDone(); break;
			case BevState.Leave: Leave(); break;
		}
	}

	void GoToChair()
	{
		PlayAni(ref m_bCanPlay_ANI_ZOULU, "zoulu", 0);
		if (WalkTo(m_objChairPoint.position))
		{ SetBev(BevState.WaitPlate); }
	}

	/// <summary>
	/// Seated, claims the nearest finish point holding a plate that no customer has claimed.
	/// </summary>
	void WaitPlate()
	{
		PlayAni(ref m_bCanPlay_ANI_ZUOXIA, "zuoxia", 1);
		int iIndex = -1;
		float fMinDistance = float.MaxValue;
		for (int i = 0; i < m_cityManager.m_listFinishPoint.Count; i++)
		{
			Transform tf = m_cityManager.m_listFinishPoint[i];
			FinishPoint finishPoint = tf.GetComponent<FinishPoint>();
			float fDistance = Vector3.Distance(tf.position, transform.position);
			if (!finishPoint.m_bEmpty && !finishPoint.m_bHasCustomer && tf.childCount == 2 && fDistance < fMinDistance)
			{
				iIndex = i;
				fMinDistance = fDistance;
			}
		}
		if (iIndex == -1)
		{ return; }

		m_cityManager.m_listFinishPoint[iIndex].GetComponent<FinishPoint>().m_bHasCustomer = true;
		m_iStandIndex = iIndex;
		m_objStandPoint = m_cityManager.m_listFinishPoint[iIndex].GetChild(0);
		SetBev(BevState.GoToPlate);
	}

	/// <summary>
	/// Follows the stand point, which turns with the belt.
	/// </summary>
	void GoToPlate()
	{
		if (m_objStandPoint == null)
		{ SetBev(BevState.WaitPlate); return; }

		PlayAni(ref m_bCanPlay_ANI_QISHEN, "qishen", 1);
		PlayAni(ref m_bCanPlay_ANI_ZOULU, "zoulu", 0);
		if (WalkTo(m_objStandPoint.position))
		{ SetBev(BevState.TakePlate); }
	}

	/// <summary>
	/// Takes the plate off the finish point, which is empty again, and holds it at the first child.
	/// </summary>
	void TakePlate()
	{
		PlayAni(ref m_bCanPlay_ANI_NAPANZI, "napanzi", 1);
		if (m_objPlate == null)
		{
			if (m_objStandPoint == null || m_objStandPoint.parent.childCount < 2)
			{ SetBev(BevState.WaitPlate); return; }

			Transform tfPoint = m_objStandPoint.parent;
			m_objPlate = tfPoint.GetChild(1);
			m_objPlate.parent = transform;
			m_objPlate.position = transform.GetChild(0).position;
			m_objPlate.localRotation = Quaternion.identity;

			FinishPoint finishPoint = tfPoint.GetComponent<FinishPoint>();
			finishPoint.m_bEmpty = true;
			finishPoint.m_bHasCustomer = false;
			finishPoint.m_strPlateName = "";
			m_iStandIndex = -1;
			m_objStandPoint = null;
		}

		m_fTimeCount += Time.deltaTime;
		if (m_fTimeCount >= m_fTakeTime)
		{ SetBev(BevState.BackToChair); }
	}

	void BackToChair()
	{
		PlayAni(ref m_bCanPlay_ANI_NAPANZIZOU, "napanzizou", 0);
		if (WalkTo(m_objChairPoint.position))
		{ SetBev(BevState.Eat); }
	}

	void Eat()
	{
		PlayAni(ref m_bCanPlay_ANI_CHIFAN, "chifan", 0);
		m_fTimeCount += Time.deltaTime;
		if (m_fTimeCount >= m_fEatTime)
		{ SetBev(BevState.QuickDone); }
	}

	/// <summary>
	/// Pays once (while the plate is still there), stands up at 0.9 scale, then leaves.
	/// </summary>
	void QuickDone()
	{
		PlayAni(ref m_bCanPlay_ANI_QISHEN, "qishen", 1);
		transform.localScale = new Vector3(0.9f, 0.9f, 1.0f);
		if (m_objPlate != null)
		{ Pay(); }

		m_fTimeCount += Time.deltaTime;
		if (m_fTimeCount >= m_fDoneTime)
		{
			transform.localScale = Vector3.one;
			SetBev(BevState.Leave);
		}
	}

	void Leave()
	{
		PlayAni(ref m_bCanPlay_ANI_ZOULU, "zoulu", 0);
		if (WalkTo(m_objBornPoint.position))
		{ Over(); }
	}

	/// <summary>
	/// Frees the chair and leaves the city's list at once, so no save ever holds an Over customer.
	/// </summary>
	void Over()
	{
		m_iCurrentBev = (int)BevState.Over;
		m_objChairPoint.GetComponent<Chair>().m_bSeated = false;
		m_cityManager.m_listCustomers.Remove(transform);
		Destroy(gameObject);
	}

	/// <summary>
	/// Adds the plate's price to the money without any tap, leaves a tip coin on the chair and
	/// clears the plate.
	/// </summary>
	void Pay()
	{
		double dPay = GetPayment(m_objPlate.GetComponent<Plate>());
		GameManager._Instance.m_ulTotalMoney += (ulong)dPay;

		GameObject coin = Instantiate(Resources.Load<GameObject>("Prefabs/coin"), m_objChairPoint.position, Quaternion.identity);
		coin.transform.parent = transform.parent;
		coin.GetComponent<Coin>().m_dTip = System.Math.Ceiling(dPay * m_dTipRate);

		Destroy(m_objPlate.gameObject);
		m_objPlate = null;
	}

	/// <summary>
	/// Sum of unit price x m_dPriceRate x the cooking chef's level of each dish, times that chef's colour, flavour
	/// and taste multiples and GameManager.m_fMulCoin. An unknown chef counts level 1, multiples 1.
	/// </summary>
	public double GetPayment(Plate plate)
	{
		GameObject objChef = string.IsNullOrEmpty(plate.m_strChef) ? null : GameObject.Find(m_strCityName + "/" + plate.m_strChef + "/eye");
		Chef chef = objChef == null ? null : objChef.GetComponent<Chef>();

		double dPay = 0;
		for (int i = 0; i < plate.m_listFoods.Count; i++)
		{
			dPay += plate.m_listFoods[i].m_dUnitPrice * m_dPriceRate * GetLevel(chef, plate.m_listFoods[i]);
		}
		if (chef != null)
		{
			ValueConfig valueConfig = GameManager._Instance.m_valueConfig;
			dPay *= valueConfig.dtColor[m_strCityName][chef.m_iLevelColor].fMultiple
				* valueConfig.dtFlavor[m_strCityName][chef.m_iLevelFlavor].fMultiple
				* valueConfig.dtTaste[m_strCityName][chef.m_iLevelTaste].fMultiple;
		}
		return dPay * GameManager._Instance.m_fMulCoin;
	}

	int GetLevel(Chef chef, Food food)
	{
		if (chef == null) { return 1; }
		if (food.m_iFoodId == chef.m_food1.m_iFoodId) { return chef.m_levelFood1; }
		if (food.m_iFoodId == chef.m_food2.m_iFoodId) { return chef.m_levelFood2; }
		if (food.m_iFoodId == chef.m_food3.m_iFoodId) { return chef.m_levelFood3; }
		if (food.m_iFoodId == chef.m_food4.m_iFoodId) { return chef.m_levelFood4; }
		return 1;
	}

	/// <summary>
	/// Walks toward target; true once within m_fArriveDistance (z ignored), where it stops.
	/// </summary>
	bool WalkTo(Vector3 target)
	{
		Vector3 vDistance = target - transform.position;
		vDistance.z = 0;
		if (vDistance.magnitude <= m_fArriveDistance)
		{
			m_agent.Stop();
			return true;
		}
		m_agent.SetDestination(target);
		return false;
	}

	/// <summary>
	/// Enters a step: restarts the step timer and lets the step's animation start.
	/// </summary>
	void SetBev(BevState bev)
	{
		m_iCurrentBev = (int)bev;
		m_fTimeCount = 0;
		switch (bev)
		{
			case BevState.WaitPlate: m_bCanPlay_ANI_ZUOXIA = true; break;
			case BevState.GoToPlate: m_bCanPlay_ANI_QISHEN = true; break;
			case BevState.TakePlate: m_bCanPlay_ANI_NAPANZI = true; break;
			case BevState.BackToChair: m_bCanPlay_ANI_NAPANZIZOU = true; break;
			case BevState.Eat: m_bCanPlay_ANI_CHIFAN = true; break;
			case BevState.QuickDone: m_bCanPlay_ANI_QISHEN = true; break;
			case BevState.Leave: m_bCanPlay_ANI_ZOULU = true; break;
		}
	}

	void PlayAni(ref bool bCanPlay, string strAni, int iTimes)
	{
		if (!bCanPlay)
		{ return; }
		bCanPlay = false;
		m_strAni = strAni;
		if (m_armature != null)
		{ m_armature.animation.Play(strAni, iTimes); }
	}

	/// <summary>
	/// On the way to the plate the walk animation follows the stand-up one.
	/// </summary>
	void OnAniComplete(string strType, EventObject eventObject)
	{
		if (m_strAni == "qishen" && m_iCurrentBev == (int)BevState.GoToPlate)
		{ m_bCanPlay_ANI_ZOULU = true; }
	}
}
