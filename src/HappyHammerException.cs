using System;

/// <summary>
/// 游戏逻辑异常: 地图生成失败, 找不到界面等.
/// </summary>
public class HappyHammerException : Exception
{
	public HappyHammerException(string message) : base(message)
	{
	}
}
