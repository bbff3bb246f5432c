/*
 * Holds coupon query results as plain serializable records: MCouponResults carries a state, a
 * message and a coupon code, plus one Receive_Info and one Coupon_Info. Every field is text, the
 * dates included, and each constructor sets its strings to empty.
 */
using System;

[Serializable]
public class MCouponResults
{
    public string state;
    public string msg;
    public string couponcode;
    public Receive_Info receiveinfo;
    public Coupon_Info couponinfo;
    /// <summary>
    /// Only the three strings are set here. receiveinfo and couponinfo stay null until something
    /// assigns them, so readers must check them before use.
    /// </summary>
    public MCouponResults()
    {
        this.state = string.Empty;
        this.msg = string.Empty;
        this.couponcode = string.Empty;

    }
}
[Serializable]
public class Receive_Info
{
    public string couponreceiveid;
    public string couponid;
    public string usercode;
    public string couponcode;
    public string usestate;
    public string fromshopid;
    public Receive_Info()
    {
        this.couponreceiveid = string.Empty;
        this.couponid = string.Empty;
        this.usercode = string.Empty;
        this.couponcode = string.Empty;
        this.usestate = string.Empty;
        this.fromshopid = string.Empty;
    }
}
[Serializable]
public class Coupon_Info
{
    public string couponid;
    public string words;
    public string name;
    public string icon;
    public string coupontype;
    public string start_time;
    public string end_time;
    public string note;
    public string condition;
    public string couponstate;
    /// <summary>
    /// start_time and end_time start empty and stay strings, so any date comparison needs parsing
    /// first.
    /// </summary>
    public Coupon_Info()
    {
        this.couponid = string.Empty;
        this.words = string.Empty;
        this.name = string.Empty;
        this.icon = string.Empty;
        this.coupontype = string.Empty;
        this.start_time = string.Empty;
        this.end_time = string.Empty;
        this.note = string.Empty;
        this.condition = string.Empty;
        this.couponstate = string.Empty;
    }
}
