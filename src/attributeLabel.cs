/*
 * Writes the two given strings into the title and content labels.
 */
using UnityEngine;

public class attributeLabel : MonoBehaviour {
	public UILabel title;
	public UILabel content;

	public void init(string title, string content){
		this.title.text = title;
		this.content.text = content;
	}
}
