using UnityEngine;

/// <summary>
/// 播放模型的 动画
/// 目前写死了 有两个动画的模型的动画播放
/// </summary>
public class ModelPlay : MonoBehaviour {
	/// <summary>
	/// 名字
	/// </summary>
	string nameGO = "nanjianke";
	/// <summary>
	/// 设置名字
	/// </summary>
	/// <param name="str">String.</param>
	public void initName(string str) {
		nameGO = str;
	}

	 /// <summary>
	 /// This plays the second attack and then queues the stand animation on the same Animation.
	 /// The stand animation starts once the attack has finished.
	 /// </summary>
	 public void go() {
		string animationStr = "";
		animationStr = nameGO + "_attack_2";
		playAttack(animationStr);
		this.gameObject.GetComponent<Animation>().PlayQueued(nameGO + "_stand", QueueMode.CompleteOthers);
	}

	//随机播放攻击或待机动画
	private void play(){
		// Random.Range with ints excludes the upper bound, so values run from 1 to 99. That gives
		// 50 chances for attack and 49 for stand.
		int anima = Random.Range(1, 100);

		// 50概率播放攻击动画
		if (anima <= 50) {
			playAttack();
		}else if(anima > 50){
			// 50概率播放待机动画
			playReady();
		}
	}

	private void playAttack(){
		string animationStr = "";
		int anima = Random.Range(1, 100);

		if (anima <= 50) {
			animationStr = nameGO + "_attack_1";
		}else if(anima > 50){
			animationStr = nameGO + "_attack_2";
		}
		playAttack(animationStr);
	}

	/// <summary>
	/// The model needs an Animation component holding clips named from nameGO plus a suffix.
	/// </summary>
	private void playAttack(string name) {
		this.gameObject.GetComponent<Animation>().Play(name);
	}

	private void playReady(){
		this.gameObject.GetComponent<Animation>().Play(nameGO + "_stand");
	}
	
}
