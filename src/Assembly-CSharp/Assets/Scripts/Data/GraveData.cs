/*
 * Keeps up to 100 grave strings, newest first. AddGraveData puts each new one at the front and
 * drops the oldest beyond the limit. GetData returns an empty string for an index out of range.
 */
using System;
using System.Collections.Generic;

[Serializable()]
public class GraveData
{
	// お墓の数の上限
	public const int GRAVE_MAX = 100;

	// 新しい順
	public List<string> mGraveList = new List<string>();



	public GraveData()
	{
	}

	public void AddGraveData(string data)
	{
		mGraveList.Insert(0, data);
		if (mGraveList.Count > GRAVE_MAX)
		{
			// With 101 entries only index 100, the oldest, is removed.
			mGraveList.RemoveRange(GRAVE_MAX, mGraveList.Count - GRAVE_MAX);
		}
	}

	public string GetData(int index)
	{
		if (index < 0 || index >= mGraveList.Count)
		{
			return string.Empty;
		}
		return mGraveList[index];
	}
}
