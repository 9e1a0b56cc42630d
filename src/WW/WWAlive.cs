/*
 * Stores a living unit's float attributes in two levels, first by SUIT and then by ATTRIBUTE, and
 * creates both levels lazily. Reads and writes that go through confirmAttribute insert a 0 entry
 * for any missing pair, so getAttribute returns 0 for an unknown key but also grows the table.
 * Changing the SUIT_ALL current HP through changeAttribute clamps it into the range 0 to HP_Max.
 * The clone and difference helpers let a caller snapshot one suit and later get what changed since
 * that snapshot.
 */
using UnityEngine;
using System.Collections.Generic;
using WW;

namespace WW
{
	public class WWAlive :WWObject
	{
		//属性目前包含 原始卡牌增加属性		Suit.SUIT_ORIGINAL
		//天赋重铸增加属性					Suit.SUIT_RETALENTING
		//道具丹药造成属性					Suit.SUIT_RDRUG
		//单位护盾							Suit.SUIT_SHIELD
		//所有属性一起计算					Suit.SUIT_ALL

		protected Dictionary<SUIT,Dictionary<ATTRIBUTE,float>> attributes;

		public void initAttribute(){
			// Drops every suit at once; the outer dictionary is rebuilt by the next write.
			attributes = null;
		}

		public void initAttribute(SUIT suit){
			if(attributes != null && attributes.ContainsKey(suit)){
				attributes.Remove(suit);
			}
		}

		private void confirmAttribute(SUIT suit,ATTRIBUTE attribute){
			if(attributes == null){
				attributes = new Dictionary<SUIT, Dictionary<ATTRIBUTE, float>> ();
			}
			if(!attributes.ContainsKey(suit)){
				attributes.Add(suit,new Dictionary<ATTRIBUTE, float>());
			}
			if(!attributes[suit].ContainsKey(attribute)){
				attributes[suit].Add(attribute,0);
			}
		}

		/// <summary>
		/// Removes any old entry for the suit, then stores the caller's dictionary itself rather
		/// than a copy, so later edits the caller makes show up here.
		/// </summary>
		public void setAttribute(SUIT suit,Dictionary<ATTRIBUTE,float> v){
			if(attributes == null){
				attributes = new Dictionary<SUIT, Dictionary<ATTRIBUTE, float>> ();
			}
			initAttribute (suit);
			attributes.Add(suit,v);
		}

		/// <summary>
		/// Writes the value directly with no HP clamp, even for the SUIT_ALL current HP.
		/// </summary>
		public void setAttribute(SUIT suit,ATTRIBUTE attribute,float num){
			confirmAttribute(suit, attribute);
			attributes[suit][attribute] = num;
		}

		/// <summary>
		/// Only the SUIT_ALL current HP is clamped; a change under any other suit or attribute is
		/// kept as it is, even below 0.
		/// </summary>
		public void changeAttribute(SUIT suit,ATTRIBUTE attribute,float changeNum) {
			confirmAttribute(suit, attribute);
			attributes[suit][attribute] += changeNum;
			if (suit == SUIT.SUIT_ALL && attribute == ATTRIBUTE.UserAttType_HP_Current) {
				confirmBloodRange ();
			}
		}

		/// <summary>
		/// Clamps to HP_Max first and then to 0, so a current of 120 with a max of 100 becomes 100,
		/// and a current of -5 becomes 0. HP_Max must already exist under SUIT_ALL or the lookup
		/// throws KeyNotFoundException; if HP_Max is negative the result ends at 0.
		/// </summary>
		public void confirmBloodRange(){
			//检查Current范围，不能超过max，小于0
			attributes[SUIT.SUIT_ALL][ATTRIBUTE.UserAttType_HP_Current] = attributes[SUIT.SUIT_ALL][ATTRIBUTE.UserAttType_HP_Current] <= attributes[SUIT.SUIT_ALL][ATTRIBUTE.UserAttType_HP_Max] ? attributes[SUIT.SUIT_ALL][ATTRIBUTE.UserAttType_HP_Current]: attributes[SUIT.SUIT_ALL][ATTRIBUTE.UserAttType_HP_Max];
			attributes[SUIT.SUIT_ALL][ATTRIBUTE.UserAttType_HP_Current] = attributes[SUIT.SUIT_ALL][ATTRIBUTE.UserAttType_HP_Current] >= 0 ? attributes[SUIT.SUIT_ALL][ATTRIBUTE.UserAttType_HP_Current]: 0;
		}

		public float getAttribute(SUIT suit,ATTRIBUTE attribute){
			confirmAttribute(suit,attribute);
			return attributes[suit][attribute];
		}

		/// <summary>
		/// There is no lazy creation here: an unknown suit throws KeyNotFoundException, and
		/// attributes being null throws NullReferenceException.
		/// </summary>
		public Dictionary<ATTRIBUTE,float> getAllattributes(SUIT suit){
			return attributes [suit];
		}

		/// <summary>
		/// Copies one suit's entries into a new dictionary, giving a snapshot for a later
		/// getAllattributesDis call to compare against.
		/// </summary>
		public Dictionary<ATTRIBUTE,float> getAllattributesClone(SUIT suit){
			Dictionary<ATTRIBUTE,float> ret = new Dictionary<ATTRIBUTE, float> ();
			foreach(KeyValuePair<ATTRIBUTE,float> it in getAllattributes(suit)){
				ATTRIBUTE key = it.Key;
				float val = it.Value;
				ret.Add(key,val);
			}
			return ret;
		}

		/// <summary>
		/// Returns the current value minus the old one for each attribute that changed, skipping
		/// HP_Current. A key absent from old counts as 0, a key present only in old is ignored, and
		/// unchanged values are left out. For example, 15 against an old 10 gives 5.
		/// </summary>
		public Dictionary<ATTRIBUTE,float> getAllattributesDis(SUIT suit,Dictionary<ATTRIBUTE,float> old){
			Dictionary<ATTRIBUTE,float> ret = new Dictionary<ATTRIBUTE, float> ();
			foreach(KeyValuePair<ATTRIBUTE,float> it in getAllattributes(suit)){
				ATTRIBUTE key = it.Key;
				if (key != ATTRIBUTE.UserAttType_HP_Current) {//current不参与属性差
					float val = it.Value;
					float oldVal = 0;
					if(old.ContainsKey(key)){
						oldVal = old [key];
					}
					if (val != oldVal) {
						ret.Add (key, val - oldVal);
					}
				}
			}
			return ret;
		}

	}
}
