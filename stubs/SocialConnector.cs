// Stand-in for SocialConnector (the phone's share sheet): the shared text is written out.
public static class SocialConnector
{
	public static void Share(string text)
	{
		System.Console.WriteLine("share: " + text);
	}
}
