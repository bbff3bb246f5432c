/// <summary>
/// One entry of the version file's AdOptions array. None of its fields are read yet.
/// </summary>
[System.Serializable]
public class VarAdImageOptions
{
}
