/// <summary>
/// Hands the scripts' hidden strings back as they are written: the encoded text itself is the
/// name of the tag, pool, prefab, scene, setting or coroutine.
/// </summary>
public class EncryptManager
{
	private static EncryptManager instance;

	public static EncryptManager getInstance()
	{
		if (instance == null)
			instance = new EncryptManager();
		return instance;
	}

	public string decode(string text)
	{
		return text;
	}
}
