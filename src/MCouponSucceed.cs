/*
 * Serializable coupon success reply with only a state and a message, both starting empty.
 */
using System;
[Serializable]
public class MCouponSucceed
{
    public string state;
    public string msg;
    public MCouponSucceed()
	{
		this.state = string.Empty;
		this.msg = string.Empty;
	}
}
