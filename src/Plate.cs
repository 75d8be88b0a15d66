using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plain state holder for a cooked plate: its dishes, its sprite name and the chef who made it.
/// </summary>
public class Plate : MonoBehaviour
{
	public List<Food> m_listFoods = new List<Food>();

	public string m_strPlateName;

	public string m_strChef;
}
