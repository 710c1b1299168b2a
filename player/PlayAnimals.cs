using System;
using UnityEngine;

// Animator state tables of the animal prefabs (SCENES.md §5.6): states with lengths, the default first,
// and the transitions Die -> Dead (any state), IsEating / IsJumping bools, Attack -> Attacking.
internal static class PlayAnimals
{
	// Walking (loop, default), the bool-driven second state, Dead (once).
	public static void StagStates(Animator an, string second, string boolName, float secondLength)
	{
		an.AddState("Walking", 1f, true, true);
		an.AddState(second, secondLength, second == "Jumping");
		an.AddState("Dead", 1.5f);
		an.AddTransition("Die", "Dead");
		an.AddTransition("Walking", boolName, true, second);
		an.AddTransition(second, boolName, false, "Walking");
	}

	// A walk/run loop and Dead.
	public static void WalkerStates(Animator an, string walk)
	{
		an.AddState(walk, 1f, true, true);
		an.AddState("Dead", 1.5f);
		an.AddTransition("Die", "Dead");
	}

	// Walking, Attacking (once), Dead.
	public static void AttackerStates(Animator an)
	{
		an.AddState("Walking", 1f, true, true);
		an.AddState("Attacking", 1.5f);
		an.AddState("Dead", 1.5f);
		an.AddTransition("Die", "Dead");
		an.AddTransition("Attack", "Attacking");
	}
}
