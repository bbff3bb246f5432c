/// <summary>
/// lineid.json (once decrypted): the line that picks the server's version file.
/// </summary>
[System.Serializable]
public class VarLineID
{
    // 线路ID
    public string lineID = null;
}
