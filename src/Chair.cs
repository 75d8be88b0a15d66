using UnityEngine;

/// <summary>
/// Plain state holder for one chair; CityManager, customers and the seat upgrade set it.
/// </summary>
public class Chair : MonoBehaviour
{
	public bool m_bSeated;

	public bool m_bUnlocked;
}
