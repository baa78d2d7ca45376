/// <summary>
/// Pairs an English and a Japanese string, both set by the constructor.
/// </summary>
public class StringEngJpnData
{
	public string mStringEng = string.Empty;
	public string mStringJpn = string.Empty;



	public StringEngJpnData(string eng, string jpn)
	{ 
		mStringEng = eng;
		mStringJpn = jpn;
	}
}
