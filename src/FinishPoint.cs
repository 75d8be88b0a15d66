/*
 * Unity component holding four public fields; its Start and Update are empty.
 */
using UnityEngine;

public class FinishPoint : MonoBehaviour
{
	public bool m_bEmpty;

	public bool m_bHasCustomer;

	public string m_strPlateName;

	public string m_strChef;

	private void Start()
	{
	}

	private void Update()
	{
	}
}
