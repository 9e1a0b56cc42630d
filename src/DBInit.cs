/*
 * Fills the configuration tables at startup. For each table it loads one text asset under
 * DBConfigs through BriraTroHelper.Instance.LoadDBConfigAsset and passes the asset's text to that
 * table's Init. The calls run strictly in sequence, so an exception from one load or parse stops
 * the rest and leaves the later tables uninitialized. Update routes a JSON text to one table's
 * Update, chosen by name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class DBInit
{
	/// <summary>
	/// bundle is passed unchanged to each load. It defaults to null, and LoadDBConfigAsset decides
	/// what null means.
	/// </summary>
	public static void Init(AssetBundle bundle = null)
	{
		// The text of the returned asset is read directly, so a load that returns null throws
		// NullReferenceException here before Init is reached.
		DBPadconfig.Init(BriraTroHelper.Instance.LoadDBConfigAsset("DBConfigs/DBPadconfig.txt", bundle).text);
		DBInfocardatt.Init(BriraTroHelper.Instance.LoadDBConfigAsset("DBConfigs/DBInfocardatt.txt", bundle).text);
		DBInfocardnew.Init(BriraTroHelper.Instance.LoadDBConfigAsset("DBConfigs/DBInfocardnew.txt", bundle).text);
		DBInfochapter.Init(BriraTroHelper.Instance.LoadDBConfigAsset("DBConfigs/DBInfochapter.txt", bundle).text);
		DBInfoskill.Init(BriraTroHelper.Instance.LoadDBConfigAsset("DBConfigs/DBInfoskill.txt", bundle).text);
		DBPadbead.Init(BriraTroHelper.Instance.LoadDBConfigAsset("DBConfigs/DBPadbead.txt", bundle).text);
		DBMorelanguage.Init(BriraTroHelper.Instance.LoadDBConfigAsset("DBConfigs/DBMorelanguage.txt", bundle).text);
		DBFormation.Init(BriraTroHelper.Instance.LoadDBConfigAsset("DBConfigs/DBFormation.txt", bundle).text);
		DBInfoappsflyer.Init(BriraTroHelper.Instance.LoadDBConfigAsset("DBConfigs/DBInfoappsflyer.txt", bundle).text);
		DBStoryprice.Init(BriraTroHelper.Instance.LoadDBConfigAsset("DBConfigs/DBStoryprice.txt", bundle).text);
		DBChapterPrice.Init(BriraTroHelper.Instance.LoadDBConfigAsset("DBConfigs/DBChapterPrice.txt", bundle).text);
		DBEmbattle.Init(BriraTroHelper.Instance.LoadDBConfigAsset("DBConfigs/DBEmbattle.txt", bundle).text);
		DBNew.Init(BriraTroHelper.Instance.LoadDBConfigAsset("DBConfigs/DBNew.txt", bundle).text);
		DBStrengthen.Init(BriraTroHelper.Instance.LoadDBConfigAsset("DBConfigs/DBStrengthen.txt", bundle).text);
		DBNovice.Init(BriraTroHelper.Instance.LoadDBConfigAsset("DBConfigs/DBNovice.txt", bundle).text);
		DBInfostore.Init(BriraTroHelper.Instance.LoadDBConfigAsset("DBConfigs/DBInfostore.txt", bundle).text);
		DBsystemsetting.Init(BriraTroHelper.Instance.LoadDBConfigAsset("DBConfigs/DBsystemsetting.txt", bundle).text);
		DBSources.Init(BriraTroHelper.Instance.LoadDBConfigAsset("DBConfigs/DBSources.txt", bundle).text);
		DBPadGift.Init(BriraTroHelper.Instance.LoadDBConfigAsset("DBConfigs/DBPadGift.txt", bundle).text);
		infoprivacyword.Init(BriraTroHelper.Instance.LoadDBConfigAsset("DBConfigs/infoprivacyword.txt", bundle).text);
		infovideo.Init(BriraTroHelper.Instance.LoadDBConfigAsset("DBConfigs/infovideo.txt", bundle).text);
	}
	public static void Init(Dictionary<string, AssetBundle> bundles)
	{

	}
	/// <summary>
	/// Only the exact, case-sensitive name DBSection is routed, and any other name does nothing. A
	/// null dbName also does nothing, because Equals is called on the literal rather than on
	/// dbName.
	/// </summary>
	public static void Update(string dbName, string jsonData)
	{
		if ("DBSection".Equals(dbName))
			DBSection.Update(jsonData);

	}
}
