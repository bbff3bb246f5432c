/*
 * Serializable login failure reply with a state and a message, both starting empty.
 */
using System;

[Serializable]
public class MLoginError
{
    public string state;
    public string msg;
    public MLoginError()
	{
		this.state = string.Empty;
		this.msg = string.Empty;
	}
}
