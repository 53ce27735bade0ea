using System;

/// <summary>
/// 框架异常: 子类没有实现必须实现的方法等.
/// </summary>
public class GardeTraException : Exception
{
	public GardeTraException(string message) : base(message)
	{
	}
}
