/*
 * The player's progress and settings are written to a flat byte array and read back with
 * BinaryWriter and BinaryReader. FromBytes reads the fields in exactly the order ToBytes writes
 * them, so adding, removing or reordering a field must change both. The arrays are sized from
 * CampaignLevels.STAGES and MAXLEVELS, so saved bytes only fit while those constants stay the
 * same.
 */
using System.IO;

/// <summary>
/// The player's saved data.
/// </summary>
public class Data
{
	/// <summary>
	/// The arrays are sized +1 so stages and levels can be indexed from 1; only stage 1 starts
	/// unlocked.
	/// </summary>
	public bool[] CampaignStageUnlocked = new bool[CampaignLevels.STAGES + 1];
	public int[,] CampaignMoves = new int[CampaignLevels.STAGES + 1, CampaignLevels.MAXLEVELS + 1];
	public int[,] usedHints = new int[CampaignLevels.STAGES + 1, CampaignLevels.MAXLEVELS + 1];
	public int hints = 3;
	public int skips = 3;
	public bool muteSound;
	public bool muteMusic;
	public bool receiveNotifications = true;
	public bool askedForReview;
	public bool usingGooglePlay;
	public int skin = 1;

	public Data()
	{
		CampaignStageUnlocked[1] = true;
		for (int stage = 0; stage <= CampaignLevels.STAGES; stage++)
			for (int level = 0; level <= CampaignLevels.MAXLEVELS; level++)
				CampaignMoves[stage, level] = UserDataScript.INF;
	}

	/// <summary>
	/// The size is (S+1) bools, plus 8(S+1)(L+1) bytes of moves and hints, plus 17 bytes of
	/// trailing fields. With S = 2 and L = 3 that gives 3 + 96 + 17 = 116 bytes.
	/// </summary>
	public byte[] ToBytes()
	{
		MemoryStream stream = new MemoryStream();
		BinaryWriter w = new BinaryWriter(stream);
		foreach (bool unlocked in CampaignStageUnlocked)
			w.Write(unlocked);
		for (int stage = 0; stage <= CampaignLevels.STAGES; stage++)
			for (int level = 0; level <= CampaignLevels.MAXLEVELS; level++)
			{
				w.Write(CampaignMoves[stage, level]);
				w.Write(usedHints[stage, level]);
			}
		w.Write(hints);
		w.Write(skips);
		w.Write(muteSound);
		w.Write(muteMusic);
		w.Write(receiveNotifications);
		w.Write(askedForReview);
		w.Write(usingGooglePlay);
		w.Write(skin);
		return stream.ToArray();
	}

	public static Data FromBytes(byte[] bytes)
	{
		BinaryReader r = new BinaryReader(new MemoryStream(bytes));
		// A fresh Data has every field overwritten from the bytes. Input that is too short makes
		// BinaryReader throw EndOfStreamException.
		Data data = new Data();
		for (int i = 0; i < data.CampaignStageUnlocked.Length; i++)
			data.CampaignStageUnlocked[i] = r.ReadBoolean();
		for (int stage = 0; stage <= CampaignLevels.STAGES; stage++)
			for (int level = 0; level <= CampaignLevels.MAXLEVELS; level++)
			{
				data.CampaignMoves[stage, level] = r.ReadInt32();
				data.usedHints[stage, level] = r.ReadInt32();
			}
		data.hints = r.ReadInt32();
		data.skips = r.ReadInt32();
		data.muteSound = r.ReadBoolean();
		data.muteMusic = r.ReadBoolean();
		data.receiveNotifications = r.ReadBoolean();
		data.askedForReview = r.ReadBoolean();
		data.usingGooglePlay = r.ReadBoolean();
		data.skin = r.ReadInt32();
		return data;
	}
}
