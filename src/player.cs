/*
 * Holds login results as serializable records. MLoginResults carries a state, a message, an
 * ischild value kept as text and a login name, plus one Player_Info and one Shop_Child. Every
 * field is a string, and each constructor sets its strings to empty.
 */
using System;

[Serializable]
public class MLoginResults
{
    public string state;
    public string msg;
    public string ischild;
    public string loginname;
    public Player_Info playerinfo;
    public Shop_Child shopchild;
    /// <summary>
    /// playerinfo and shopchild are not created here; they stay null until assigned, so readers
    /// must check them first.
    /// </summary>
    public MLoginResults()
    {
        this.state = string.Empty;
        this.msg = string.Empty;
        this.ischild = string.Empty;
        this.loginname = string.Empty;
    }
}
[Serializable]
public class Player_Info
{
    public string token;
    public string usercode;
    public string playername;
    public string nickname;
    public string city;
    public string phonenumber;
    public string selfnote;
    public Player_Info()
    {
        this.token = string.Empty;
        this.usercode = string.Empty;
        this.playername = string.Empty;
        this.nickname = string.Empty;
        this.city = string.Empty;
        this.phonenumber = string.Empty;
        this.selfnote = string.Empty;
    }
}
[Serializable]
public class Shop_Child
{
    public string childcode;
    public string loginname;
    public string name;
    public string childright;
    public Shop_Child()
    {
        this.childcode = string.Empty;
        this.loginname = string.Empty;
        this.name = string.Empty;
        this.childright = string.Empty;
    }
}
