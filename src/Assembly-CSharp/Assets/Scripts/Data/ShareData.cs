/// <summary>
/// Holds in-memory selections passed between screens: the open database tree group and detail
/// monster, a newly registered database entry, a new graveyard entry and the graveyard page. The
/// constructor calls ResetData, which sets every field back to ZERO or 0, and the class has no
/// Serializable attribute.
/// </summary>
public class ShareData
{
	public GroupId.ID mOpenDatabaseTreeGroupId     = GroupId.ID.ZERO;
	public MonsterId.ID mOpenDatabaseDetailMonsterId = MonsterId.ID.ZERO;

	public MonsterId.ID mGetNewDatabase = MonsterId.ID.ZERO;

	public MonsterId.ID mNewEntryGraveMonsterId = MonsterId.ID.ZERO;
	public int mGraveyardPage = 0;



	public ShareData()
	{
		ResetData();
	}

	public void ResetData()
	{
		mOpenDatabaseTreeGroupId     = GroupId.ID.ZERO;
		mOpenDatabaseDetailMonsterId = MonsterId.ID.ZERO;

		mGetNewDatabase = MonsterId.ID.ZERO;

		mNewEntryGraveMonsterId = MonsterId.ID.ZERO;
		mGraveyardPage = 0;
	}
}
