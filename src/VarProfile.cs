/// <summary>
/// webserver.json (once decrypted): the version server's address.
/// </summary>
[System.Serializable]
public class VarProfile
{
    // 服务器地址 host[:port]
    public string ipaddress = null;
}
