/*
 * Stores a log message with its stack text, and draws the message with Unity's immediate-mode GUI.
 */
using UnityEngine;

public class logdata{
    public string output = "";
    public string stack = "";
    public static logdata Init(string o,string s) {
        var data = new logdata();
        data.output = o;
        data.stack = s;
        Debug.Log(o+"==========="+s);
        return data;
	}

    public void Show() {
        // Only the message is drawn, not the stack text, and GUILayout calls must run inside
        // OnGUI.
        GUILayout.Label(output);
    }
}
