/*
 * Tracks the player's phase in one static field, starting at Null.
 */
using UnityEngine;

public class PlayerState {
	public enum State { Null, Prepare, Play, Over }; //游戏逻辑状态

    public static State state = State.Null;
}
