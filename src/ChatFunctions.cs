/*
 * Forwards a chat message to the scene object named ChatPanel, dropping it when none exists.
 */
using UnityEngine;

public class ChatFunctions : MonoBehaviour {
	public static void AddChatMessage(string _msgType, string _msg) {
		GameObject _chatPanel = GameObject.Find("ChatPanel");
		if(_chatPanel != null) {
			_chatPanel.GetComponent<ChatPanelPrefab>().AddChatMessage(_msgType, _msg);
		}
	}
}
