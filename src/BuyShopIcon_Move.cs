using UnityEngine;

public class BuyShopIcon_Move : MonoBehaviour {
	public float Start_x;
	public float Pos_y;
	
	public bool Think_On = false;
	
	// Use this for initialization
	void Start () {
		Pos_y = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if(Think_On==true)
		{
			// Rises at 1000 units per second. The last step can overshoot, so y ends a little
			// above 40 (-30 + 70).
			if(Pos_y<=70)
			{
				Pos_y = Pos_y + 1000*Time.deltaTime;
				transform.position = new Vector3(Start_x, -30+Pos_y, 10);
			}
			else if(Pos_y>70)
			{
				Think_On = false;
			}
		}
	}
}
