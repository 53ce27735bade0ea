using System;

/// <summary>
/// 业务异常: 带错误码 (ErrorCode.DATA 中的编号) 及错误信息参数, 由 UITool.handlerError 显示.
/// </summary>
public class BussinessException : Exception
{
	public int errorCode;
	public string[] args;

	public BussinessException(int errorCode, string[] args) : base("error code " + errorCode)
	{
		this.errorCode = errorCode;
		this.args = args;
	}
}
