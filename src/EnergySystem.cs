using System;

/// <summary>
/// 体力: 以毫秒计, 每 360000 毫秒 (6 分钟) 恢复一点, 恢复到上限为止.
/// DataManager.playerData.energy 为 playerData.time 时刻的体力; 道具 (体力瓶) 可以加到上限以上.
/// </summary>
public class EnergySystem
{
	/// <summary>
	/// 一点体力的毫秒数
	/// </summary>
	public const long ONE_POWER_VALUE = 360000L;
	/// <summary>
	/// 不算宠物加成的体力上限
	/// </summary>
	private const int BASE_MAX_POWER_NUM = 30;
	/// <summary>
	/// 补满体力的金币价格
	/// </summary>
	private const int PRICE_RECOVER_ENERGY = 20;

	public static int MAX_POWER_NUM = BASE_MAX_POWER_NUM;
	public static long MAX_POWER_VALUE = MAX_POWER_NUM * ONE_POWER_VALUE;

	/// <summary>
	/// num 点体力的值
	/// </summary>
	public static long GetEnergy(int num)
	{
		return num * ONE_POWER_VALUE;
	}

	/// <summary>
	/// 按穿戴的加成 (PropertyType.POWER_UP) 重算体力上限
	/// </summary>
	public static void refreshMaxEnerty()
	{
		MAX_POWER_NUM = BASE_MAX_POWER_NUM + DataManagerTool.getPropertyValue(PropertyType.POWER_UP);
		MAX_POWER_VALUE = MAX_POWER_NUM * ONE_POWER_VALUE;
	}

	/// <summary>
	/// 现在的体力: 记录的体力加上此后恢复的; 已在上限以上时不再恢复
	/// </summary>
	public static long getEnergy()
	{
		long energy = DataManager.playerData.energy;
		if (energy >= MAX_POWER_VALUE)
		{
			return energy;
		}
		long recovered = energy + MagicTool.GetCurrentTime(true) - DataManager.playerData.time;
		return Math.Min(recovered, MAX_POWER_VALUE);
	}

	/// <summary>
	/// 现在的体力点数
	/// </summary>
	public static int getPowerNum()
	{
		return (int)(getEnergy() / ONE_POWER_VALUE);
	}

	public static int getPriceRecoverEnergy()
	{
		return PRICE_RECOVER_ENERGY;
	}

	/// <summary>
	/// 体力改变 count 点 (可为负), 再同步给服务器
	/// </summary>
	public static void changePower(int count)
	{
		long energy = getEnergy();
		DataManager.playerData.energy = energy + count * ONE_POWER_VALUE;
		DataManager.playerData.time = MagicTool.GetCurrentTime(true);
		if (ServerManager.instance != null)
		{
			ServerManager.instance.StartCoroutine(ServerManager.instance.ChangeEnergy(count));
		}
	}

	/// <summary>
	/// 把恢复到现在的体力记下来并存盘 (没有和服务器同步时)
	/// </summary>
	public static void SetCurrentEnergy()
	{
		DataManager.playerData.energy = getEnergy();
		DataManager.playerData.time = MagicTool.GetCurrentTime(true);
		GameLogic.instance.dataManager.UpdatePlayerInfo(false);
	}
}
