/*
 * Adds a chat line by first pushing every existing ChatTextLine child up one step. Then it loads a
 * ChatText prefab, colours it by message type and parents it under this panel at the bottom slot.
 */
using UnityEngine;

public class ChatPanelPrefab : MonoBehaviour {
	
	public void AddChatMessage(string _msgType, string _msg) {
		
		Component[] chatLines = GetComponentsInChildren(typeof(ChatTextLine));
		 
		foreach(ChatTextLine _chat in chatLines) {
			_chat.MoveUpLine();
		}
		
		GameObject _newChat = (GameObject)Instantiate(Resources.Load ("Prefabs/UI/Chat/ChatText", typeof(GameObject)));
		_newChat.GetComponent<GUIText>().text = _msg;
		_newChat.GetComponent<GUIText>().color = GetChatColor(_msgType);
		_newChat.transform.position = new Vector3(0.01f, 0.2f, -1800f);
		_newChat.transform.parent = this.transform;
	}
	
	/// <summary>
	/// Only "system" gets yellowish text; "game" and any other or null type fall back to opaque
	/// white.
	/// </summary>
	Color GetChatColor(string _msgType) {
		if(_msgType == "system")
			return new Color(1, 1, 0.36f, 1);
		else if(_msgType == "game")
			return new Color(1, 1, 1, 1);
		else
			return new Color(1, 1, 1, 1);
	}
}
