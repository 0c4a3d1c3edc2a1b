/// <summary>
/// The saved data's copy in the Google Play cloud save.
/// </summary>
public class CloudData {

	private static readonly string saveName = "colorbox";

	public void saveDataToCloud(Data data) {
		GooglePlayGames.CloudSave.Write(saveName, data.ToBytes());
	}

	/// <summary>
	/// Cloud bytes are applied only when some were read and autoSaveDataToLocal is set. They then
	/// replace the local data, which is saved and shown on the stage buttons.
	/// </summary>
	public void getDataFromCloud(bool autoSaveDataToLocal) {
		byte[] saved = GooglePlayGames.CloudSave.Read(saveName);
		if (saved != null && autoSaveDataToLocal) {
			UserDataScript.GameData = Data.FromBytes(saved);
			UserDataScript.SaveData(false);
			MainMenu.Instance.UpdateStageButtons();
		}
	}
}
