/*
 * Maps field IDs to file names; every value, ZERO included, yields "plain".
 */
using UnityEngine;

public class FieldId
{
	public enum ID{
		ZERO = 0,		//無し
		PLAIN,			//PLAIN
	    NUM
	}

	public static string GetFileName(ID id) {
		switch(id) {
		case ID.PLAIN:	return "plain";
		}
		return "plain";
	}

}
