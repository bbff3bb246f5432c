/// <summary>
/// Reply of the pay validation URL. state is read through Convert.ToInt32, so it may come as a
/// number or a string; 1 means payments are open.
/// </summary>
[System.Serializable]
public class ValidateState
{
    // 验证状态
    public string state = null;
}
