/*
 * Draws a circle outline with a LineRenderer and, while drawing is enabled, removes one vertex per
 * frame, refilling to the full circle once the count reaches zero. startPlay sets the starting
 * vertex count from the elapsed share of a duration and enables drawing; stopPlay disables it.
 * While ispress is set, the line is cut to one vertex.
 */
using UnityEngine;

public class DrawCircle : MonoBehaviour {
	//画圆点的数量
	int Size;
	public float ThetaScale = 0.01f;
	public float radius = 3f;
	public float lineWidth = 0.05f;
	LineRenderer LineDrawer;
	float Theta;              //角度
	public float centerX = 0;
	public float centerY = 0;
	public float drawSpeed = 0.05f;
	float currentTime;
	int currentIndex;
	public bool canDraw;
	public bool ispress;
	// Use this for initialization
	void Start () {
	
		LineDrawer = GetComponent<LineRenderer>();
		LineDrawer.SetWidth(lineWidth, lineWidth);
		LineDrawer.SetColors(new Color(1,1,1,0.5f),new Color(1,1,1,0.5f));

		Size = (int)(1f / ThetaScale + 1f);
		currentIndex = 0;
		currentTime = 0;
		canDraw = false;
	}
		
	/// <summary>
	/// 开始挨个连线
	/// </summary>
	public void startPlay(float playDu,float duration){
		// For example, Size 101, playDu 2 and duration 4 give 101 - 50 = 51 vertices.
		int remaining = Size - (int)((playDu / duration) * Size);
		if (currentIndex != remaining) {	

			currentIndex = remaining;
		}
		currentTime = 0;

		canDraw = true;
	}

	/// <summary>
	/// 停止连线
	/// </summary>
	public void stopPlay(){
		canDraw = false;
		currentIndex = 888888;
	}
	// Update is called once per frame
	void Update () {
	    if (!canDraw) return;
		if (ispress) {
			LineDrawer.SetVertexCount(1);
			return;
		}
		else {
		    LineDrawer.SetWidth(lineWidth, lineWidth);
		}
		// With ThetaScale 0.01 this gives 101 * 2 = 202 vertices, and 202 steps of pi * 0.01 cover
		// about one full turn.
		Size = (int)(1f / ThetaScale + 1f)*2;

		Theta =0.7853982f* ThetaScale;
		currentIndex--;
		if (currentIndex <= 0) {
			currentIndex = Size;
		}
		LineDrawer.SetVertexCount(currentIndex);
	    for(int i = 0; i < currentIndex; ++i)  
	    {  
	        Theta += (3.1415926f * ThetaScale);  
	        float x = radius * Mathf.Cos(Theta);  
	        float y = -radius * Mathf.Sin(Theta);  
	        // Placing -r·sin on X and r·cos on Y starts the points near the top and runs them
	        // counterclockwise.
	        LineDrawer.SetPosition(i, new Vector3(centerX + y, centerY + x, 0));  
	    } 
	}
}
