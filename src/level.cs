/*
 * Pairs a level number with its threestar and twostar values, set once by the constructor.
 */
using UnityEngine;


public class level {

	public int number;
	public int threestar;
	public int twostar;

	public level(int newnumber, int newthreestar, int newtwostar)
	{
		number = newnumber;
		threestar = newthreestar;
		twostar = newtwostar;
	}
}
