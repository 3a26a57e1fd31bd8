/*
 * At Start, prints the name of the unit whose id the Id attribute lets you pick from UnitDatabase.
 */
using Mimenia.SDK;
using Mimenia.SDK.Quests;
using UnityEngine;

public class IdPropertyExample : MonoBehaviour
{
	[Id(typeof(UnitDatabase))]
	public int id;

	void Start()
	{
		print(DataManager.units[id].name);
	}
}
