// The host's scene table and prefab table for the village: Village_01, a story scene whose script
// (_txt/Scene/Village_01, first row Village) shows the village menu and makes a shopkeeper and a move point, the touch
// objects they stand on (TouchShop, TouchLoadScene) and the move question (TouchLoadMassage_Script).
using StandIn;
using UnityEngine;

public static partial class Scenes
{
	static partial void RegisterVillage()
	{
		// The village is an ordinary story scene, driven by _txt/Scene/Village_01.
		Engine.Scenes["Village_01"] = () => Story("Village_01");
		// The touch objects need a collider to be tapped. The question page has none.
		Engine.Prefabs["Prefab/Event/TouchShop"] = p => Carry<TouchShop>(Collider(p));
		Engine.Prefabs["Prefab/Event/TouchLoadScene"] = p => Carry<TouchLoadScene>(Collider(p));
		Engine.Prefabs["Prefab/UI/SystemGroup/TouchLoad_Message_All"] = p => Carry<TouchLoadMassage_Script>(p);
	}
}
