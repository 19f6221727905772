using UnityEngine;

/// <summary>
/// rotate around.
/// </summary>
public class RotateAround : MonoBehaviour {
	public enum Direction{x=0,y=1,z=2} // 轴向
	public Direction dir=Direction.y; // 默认轴y
	public float angleSpeed=5.0f; // 转向速度
	public float delay=1.0f; // 延迟
	public Transform target; // 围绕的主体

	protected bool isInit; // 默认false

	/// <summary>
	/// 轴
	/// </summary>
	/// <value>The axis.</value>
	protected Vector3 axis{ // axis
		get{
			Vector3 tAxis=Vector3.zero;
			switch(dir){
				case Direction.x:tAxis=Vector3.right;break;
				case Direction.y:tAxis=Vector3.up;break;
				case Direction.z:tAxis=Vector3.forward;break;
			} // end switch
			return tAxis; // return axis
		} // End Get
	} // End Vector3
	
	// Use this for initialization
	void Start () {
		// Called by method name, so renaming Init silently stops the orbit from starting.
		Invoke("Init",delay); // 延迟delay秒后执行Init
	}// end start
	
	/// <summary>
	/// Init this instance.
	/// </summary>
	private void Init(){
		isInit=true;	// init done
	}// end
	
	/// <summary>
	/// update.
	/// 检查是否存在  如果存在目标暗物体围绕锚点旋转方法 进行操作
	/// </summary>
	// Update is called once per frame
	void Update () {
		// Orbits only after the delay and while target exists. Clearing target stops it.
		if(isInit&&target)
			RotateAroundByTarget(); // 围绕目标旋转
	}// end update
	
	void RotateAroundByTarget(){
			// Speed is in degrees per second around a world axis through the target. For example,
			// 5 gives 72 seconds per turn.
			transform.RotateAround(target.position,axis,angleSpeed*Time.deltaTime); // around
	}
} // end rotatearound
