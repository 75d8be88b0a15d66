/*
 * Spins the city's conveyor belt about Z at _Speed degrees per second. It turns only while the
 * city is unlocked and is the camera's current or next city.
 */
using UnityEngine;

public class ConveyorBelt : MonoBehaviour
{
	public float _Speed;
	public int m_iSpeedIndex; // 升级等级

	public CityManager cityManager;
	 

    void Start()
	{
		// The sibling CityManager is found by path under the city root.
		cityManager = GameObject.Find(transform.parent.name + "/CityManager").GetComponent<CityManager>();
    }
	void Update()
	{
		if(GameObject.FindGameObjectWithTag("MainCanvas") == null)
		{ return; }

		MainCamera mainCamera = Camera.main.GetComponent<MainCamera>();
        if (cityManager._bUnlocked)
		{
			bool bInView = mainCamera._CurrentCityName == transform.parent.name 
								|| mainCamera._NextCityName == transform.parent.name;
			if(bInView)
				transform.Rotate(0, 0, Time.deltaTime * _Speed);
		}
	}
}
