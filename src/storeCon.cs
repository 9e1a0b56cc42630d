/*
 * Shows one store entry's texts and NPC portrait; SetValue caches the record, and a background tap
 * hides the panel, then reports the record's id for analytics and to BriraTroHelper.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class storeCon : MonoBehaviour
{
	public Button bgbtn;

	public Text des;

	public Image headimg;

	public Text names;

	private DBInfostore itDBInfostore;

	public void Start()
	{
		// The handler is attached here, so taps only work after Start has run.
		bgbtn.onClick.AddListener(bgbtnEvent);
	}

	private void bgbtnEvent()
	{
		// The panel hides before the null check, so it closes even if SetValue never ran.
		base.gameObject.SetActive(value: false);
		if (itDBInfostore == null)
		{
			return;
		}
		string eject = itDBInfostore.eject;
		_ = WW.UtilTools.splitInts(eject, '|', StringSplitOptions.RemoveEmptyEntries)[0];
		_ = WW.UtilTools.splitInts(eject, '|', StringSplitOptions.RemoveEmptyEntries)[1];
		sendDaDian(itDBInfostore.id);
		BriraTroHelper.Instance.PlayStoreCallBack(itDBInfostore.id);
	}

	/// <summary>
	/// Maps store ids to Umeng counters; unlisted ids such as 3, 4 or 7 send nothing. Example: id 5
	/// sends 38.
	/// </summary>
	public void sendDaDian(int id)
	{
		if (id == 1)
		{
			SdkManager.Instance.CountUmeng(36);
		}
		else if (id == 2)
		{
			SdkManager.Instance.CountUmeng(37);
		}
		else if (id == 5)
		{
			SdkManager.Instance.CountUmeng(38);
		}
		else if (id == 6)
		{
			SdkManager.Instance.CountUmeng(39);
		}
		else if (id == 8)
		{
			SdkManager.Instance.CountUmeng(40);
		}
		else if (id == 9)
		{
			SdkManager.Instance.CountUmeng(41);
		}
		else if (id == 10)
		{
			SdkManager.Instance.CountUmeng(42);
		}
		else if (id == 11)
		{
			SdkManager.Instance.CountUmeng(43);
		}
		else if (id == 12)
		{
			SdkManager.Instance.CountUmeng(44);
		}
		else if (id == 13)
		{
			SdkManager.Instance.CountUmeng(45);
		}
		else if (id == 14)
		{
			SdkManager.Instance.CountUmeng(46);
		}
		else if (id == 15)
		{
			SdkManager.Instance.CountUmeng(47);
		}
		else if (id == 16)
		{
			SdkManager.Instance.CountUmeng(48);
		}
		else if (id == 17)
		{
			SdkManager.Instance.CountUmeng(49);
		}
		else if (id == 18)
		{
			SdkManager.Instance.CountUmeng(50);
		}
	}

	public void SetValue(DBInfostore itDBInfostores)
	{
		// A null record keeps the previous record, texts and portrait.
		if (itDBInfostores != null)
		{
			itDBInfostore = itDBInfostores;
			des.text = itDBInfostore.word;
			names.text = itDBInfostore.name;
			string path = "UI/npc/" + itDBInfostores.halfLength;
			headimg.sprite = UnityEngine.Resources.Load(path, typeof(Sprite)) as Sprite;
			// Resizes to the loaded sprite, then pins the portrait to a fixed local position.
			headimg.SetNativeSize();
			headimg.transform.localPosition = new Vector3(-185f, 22f, 0f);
		}
	}
}
