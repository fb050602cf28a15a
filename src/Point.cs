/*
 * Holds a grid cell's column and row, its GameObject and a Direction; the empty constructor leaves
 * all four at their defaults.
 */
using UnityEngine;

public class Point{
	
	public int col;
	public int row;
	
	public GameObject point;
	public Direction dir;
	
	public Point(int col,int row,GameObject point,Direction dir){	
		this.col = col;
		this.row = row;
		this.point = point;
		this.dir = dir;
	}	
	public Point()
	{
	}
}
