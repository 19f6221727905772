using UnityEngine;
/// <summary>
/// 物体出现时候的效果
/// </summary>
public class CreateObj : MonoBehaviour {
	protected float elapsed;
	void Start () {
		Init();
	}// end start
	
	// Update is called once per frame
	void Update () {
		Effect();
	}// end update
	
	
	/// <summary>
	/// 物体从0放大
	/// </summary>
	protected virtual void Init(){
		transform.localScale=Vector3.zero;
	}// end init
	
	
	/// <summary>
	/// 两秒之内 物体从0->原尺寸
	/// </summary>
	protected virtual void Effect(){
		elapsed+=Time.deltaTime;
		// t reaches 1 at two seconds, where Lerp returns exactly Vector3.one.
		transform.localScale=Vector3.Lerp(transform.localScale,Vector3.one,elapsed/2.0f); // 两秒大小回复
		if(elapsed/2.0f>1)Destroy(this); // 销毁脚本
	}// end effect
}
