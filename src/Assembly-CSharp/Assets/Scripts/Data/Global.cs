/*
 * Game-wide singleton that builds itself on first access to Instance. It reads SaveData.xml and
 * GraveData.xml from persistentDataPath, or makes fresh data when a file is absent. It then fills
 * the monster parameters for the saved monster, restores the enemy from three packed ints, and
 * applies the saved volumes. SaveGameData packs the enemy back into those ints before writing, and
 * colours are kept as ints that Value2Color decodes.
 */
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

// ゲーム全体で共有する情報
public class Global
{
	private const string SAVE_FILE_NAME  = "SaveData.xml";
	private const string GRAVE_FILE_NAME = "GraveData.xml";

	/// <summary>
	/// Created lazily by the Instance getter, so the files are read at the first use of Instance.
	/// </summary>
	private static Global mInstance;

	private SaveData			mSaveData;
	private ShareData			mShareData;
	private MonsterSimpleData	mEnemyData;
	private MonsterParamData	mMonsterParam;
	private GraveData			mGraveData;
	private bool				mAppPauseFlg;



	public static Global Instance
	{
		get
		{
			if (mInstance == null)
			{
				mInstance = new Global();
			}
			return mInstance;
		}
	}

	private Global()
	{
		mShareData    = new ShareData();
		mEnemyData    = new MonsterSimpleData();
		mMonsterParam = new MonsterParamData();
		mAppPauseFlg  = false;

		// セーブデータ読み込み（初回は初期化）
		mSaveData = Load<SaveData>(SAVE_FILE_NAME);
		if (mSaveData == null)
		{
			mSaveData = new SaveData();
			// Default values are set only when no save file exists; a loaded file keeps its stored
			// values.
			mSaveData.InitData();
		}
		mGraveData = Load<GraveData>(GRAVE_FILE_NAME);
		if (mGraveData == null)
		{
			mGraveData = new GraveData();
		}

		// Fills mMonsterParam, passed by ref, for the saved monster id before anything reads it.
		MonsterParamMaster.SetParam(ref mMonsterParam, mSaveData.GetMonsterId());
		// A first value below HEADER means no enemy was saved, so mEnemyData stays as newly
		// constructed.
		if (mSaveData.mEnemyDataValue1 >= MonsterDefine.HEADER)
		{
			mEnemyData.InitDataByValue(mSaveData.mEnemyDataValue1, mSaveData.mEnemyDataValue2, mSaveData.mEnemyDataValue3);
		}

		// Cast to float before dividing, so a volume of half of MAX_VOLUME gives 0.5 and not
		// integer 0.
		AudioManager.Instance.SetSeVolume((float)mSaveData.mSeVolume / VolumePanel.MAX_VOLUME);
		AudioManager.Instance.SetBgmVolume((float)mSaveData.mBgmVolume / VolumePanel.MAX_VOLUME);
	}

	public SaveData GetSaveData()
	{
		return mSaveData;
	}

	public ShareData GetShareData()
	{
		return mShareData;
	}

	public MonsterSimpleData GetEnemyData()
	{
		return mEnemyData;
	}

	public MonsterParamData GetMonsterParam()
	{
		return mMonsterParam;
	}

	public GraveData GetGraveData()
	{
		return mGraveData;
	}

	public bool IsEnglish()
	{
		// Every system language except Japanese counts as English.
		return Application.systemLanguage != SystemLanguage.Japanese;
	}

	// モンスターを変更する
	// init:誕生時（寿命は新しい姿の最大値から、タマゴと無しはモンスターデータを初期化）
	public void ChangeMonster(MonsterId.ID id, bool init)
	{
		// The parameters are set first, because IsEgg and mMaxLife must describe the new form.
		// Nothing is written to disk here; the file changes only when SaveGameData runs.
		MonsterParamMaster.SetParam(ref mMonsterParam, id);
		if (init && mMonsterParam.IsEgg())
		{
			mSaveData.InitMonsterData();
		}
		mSaveData.mMonsterId = (int)id;
		if (init)
		{
			mSaveData.mLife = mMonsterParam.mMaxLife;
		}
	}

	public Color GetBoardColor()
	{
		return Value2Color(mSaveData.mBoardColorValue);
	}

	public Color GetFontColor()
	{
		return Value2Color(mSaveData.mFontColorValue);
	}

	public void ChangeBoardColor(int value, bool save)
	{
		// With save false the value changes only in memory and reaches the file at the next
		// SaveGameData.
		mSaveData.mBoardColorValue = value;
		if (save)
		{
			SaveGameData();
		}
	}

	public void ChangeFontColor(int value, bool save)
	{
		mSaveData.mFontColorValue = value;
		if (save)
		{
			SaveGameData();
		}
	}

	public void SetAppPauseFlg(bool flg)
	{
		mAppPauseFlg = flg;
	}

	public bool IsAppPause()
	{
		return mAppPauseFlg;
	}

	// セーブデータと敵を保存する
	public void SaveGameData()
	{
		// The enemy is packed into the three ints right before writing, so the file holds the
		// current enemy.
		mSaveData.mEnemyDataValue1 = mEnemyData.CalcDataValue1();
		mSaveData.mEnemyDataValue2 = mEnemyData.CalcDataValue2();
		mSaveData.mEnemyDataValue3 = mEnemyData.CalcDataValue3();
		Save(SAVE_FILE_NAME, mSaveData);
	}

	public void SaveGraveData()
	{
		Save(GRAVE_FILE_NAME, mGraveData);
	}

	// 1RRRGGGBBB の値を色にする
	private static Color Value2Color(int value)
	{
		// 1255128000 gives R = 1255 % 1000 = 255, G = 1255128 % 1000 = 128 and B = 0, which is
		// Color(1, 0.502, 0).
		return new Color(((value / 1000000) % 1000) / 255.0f, ((value / 1000) % 1000) / 255.0f, (value % 1000) / 255.0f);
	}

	private static T Load<T>(string fileName) where T : class
	{
		string path = Path.Combine(Application.persistentDataPath, fileName);
		// A missing file returns null, and the constructor then makes default data. A file that
		// does not deserialize throws.
		if (!File.Exists(path))
		{
			return null;
		}
		using (FileStream stream = File.OpenRead(path))
		{
			return new XmlSerializer(typeof(T)).Deserialize(stream) as T;
		}
	}

	private static void Save<T>(string fileName, T data)
	{
		// Makes sure the folder exists; File.Create then replaces any earlier file whole.
		Directory.CreateDirectory(Application.persistentDataPath);
		string path = Path.Combine(Application.persistentDataPath, fileName);
		using (FileStream stream = File.Create(path))
		{
			new XmlSerializer(typeof(T)).Serialize(stream, data);
		}
	}
}
