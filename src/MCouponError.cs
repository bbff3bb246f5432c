/*
 * Serializable coupon failure reply holding a state, a message and the coupon code, all starting
 * empty.
 */
using System;
[Serializable]
public class MCouponError
{
    public string state;
    public string msg;
    public string couponcode;
    public MCouponError()
	{
		this.state = string.Empty;
		this.msg = string.Empty;
		this.couponcode = string.Empty;
	}
}
