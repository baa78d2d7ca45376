/// <summary>
/// Holds four monster IDs in fixed public slots, all set once by the constructor.
/// </summary>
public class EvolutionToListData
{
	public MonsterId.ID	mMnsId1;
	public MonsterId.ID	mMnsId2;
	public MonsterId.ID	mMnsId3;
	public MonsterId.ID	mMnsId4;

	public EvolutionToListData( MonsterId.ID id1, MonsterId.ID id2, MonsterId.ID id3, MonsterId.ID id4 )
	{
		mMnsId1 = id1;
		mMnsId2 = id2;
		mMnsId3 = id3;
		mMnsId4 = id4;
	}
}
