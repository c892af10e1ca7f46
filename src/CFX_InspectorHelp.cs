/*
 * Stores a title, help text and message type for the editor, with a context-menu command that
 * clears Locked.
 */
using UnityEngine;

public class CFX_InspectorHelp : MonoBehaviour {
	
	public bool Locked = false;
	public string Title;
	public string HelpText;
	public int MsgType;

    [ContextMenu("Unlock editing")]

    void Unlock()
    {
        this.Locked = false;
    }
}
