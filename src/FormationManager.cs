/*
 * Gives fixed starting positions for five-unit team formations, looked up by formation index and
 * unit index. Every defined position has a negative x, a z equal to fixedZ, and a y shifted by
 * yFixer, so a whole shape can be moved vertically by editing one value.
 */
using UnityEngine;

public class FormationManager : MonoBehaviour {
	// Our Shape
	public static int formations  = 5;
	public static float fixedZ = -0.5f;
	/// <summary>
	/// Added to every y. For example, a nominal y of 3.5 becomes 2.75.
	/// </summary>
	public static float yFixer = -0.75f;
	// Support Formation Functions
	static public Vector3 getPositionInFormation(int _formationIndex, int _UnitIndex)
	{
		Vector3 thePos = Vector3.zero;
		
		switch (_formationIndex) {
			// FORMATION 1
			case 0: 

				if(_UnitIndex == 0)
				{
					thePos = new Vector3(-15, yFixer, fixedZ);
				} 
				if(_UnitIndex == 1)
				{
					thePos = new Vector3(-10, 5 + yFixer, fixedZ);
				} 
				if(_UnitIndex == 2)
				{
					thePos = new Vector3(-10, -5 + yFixer, fixedZ);
				} 
				if(_UnitIndex == 3)
				{
					thePos = new Vector3(-4.5f, 2 + yFixer, fixedZ);
				} 
				if(_UnitIndex == 4)
				{
					thePos = new Vector3(-4.5f, -2 + yFixer, fixedZ);
				} 
				break;
			// FORMATION 2
			case 1:
				if(_UnitIndex == 0)
				{
					thePos = new Vector3(-14, yFixer, fixedZ);
				} 
				if(_UnitIndex == 1)
				{
					thePos = new Vector3(-9.5f, yFixer, fixedZ);
				}
				if(_UnitIndex == 2)
				{
					thePos = new Vector3(-7, 3.5f + yFixer, fixedZ);
				}
				if(_UnitIndex == 3)
				{
					thePos = new Vector3(-7, -3.5f + yFixer, fixedZ);
				}
				if(_UnitIndex == 4)
				{
					thePos = new Vector3(-3, yFixer, fixedZ);
				}
				break;
			// FORMATION 3
			case 2:
		
				if(_UnitIndex == 0)
				{
					thePos = new Vector3(-15, yFixer, fixedZ);
				} 
				if(_UnitIndex == 1)
				{
					thePos = new Vector3(-11, 3.5f + yFixer, fixedZ);
				} 
				if(_UnitIndex == 2)
				{
					thePos = new Vector3(-11, -3.5f + yFixer, fixedZ);
				} 
				if(_UnitIndex == 3)
				{
					thePos = new Vector3(-6, yFixer, fixedZ);
				} 
				if(_UnitIndex == 4)
				{
					thePos = new Vector3(-3, yFixer, fixedZ);
				} 
				break;
			// FORMATION 4
			case 3:
				if(_UnitIndex == 0)
				{
					thePos = new Vector3(-14, yFixer, fixedZ);
				} 
				if(_UnitIndex == 1)
				{
					thePos = new Vector3(-11, 5.5f + yFixer, fixedZ);
				} 
				if(_UnitIndex == 2)
				{
					thePos = new Vector3(-11, 2 + yFixer, fixedZ);
				} 
				if(_UnitIndex == 3)
				{
					thePos = new Vector3(-11, -2 + yFixer, fixedZ);
				} 
				if(_UnitIndex == 4)
				{
					thePos = new Vector3(-11, -5.5f + yFixer, fixedZ);
				} 
				break;
			// FORMATION 5
			case 4:
		
				if(_UnitIndex == 0)
				{
					thePos = new Vector3(-15, yFixer, fixedZ);
				} 
			if(_UnitIndex == 1)
				{
					thePos = new Vector3(-12.5f, 2.5f + yFixer, fixedZ);
				} 
				if(_UnitIndex == 2)
				{
					thePos = new Vector3(-9, 4.5f + yFixer, fixedZ);
				} 
				if(_UnitIndex == 3)
				{
					thePos = new Vector3(-5, 5.5f + yFixer, fixedZ);
				} 
				if(_UnitIndex == 4)
				{
					thePos = new Vector3(-1.5f, 5.5f + yFixer, fixedZ);
				} 
				break;
		}
		return thePos;
	}
}
