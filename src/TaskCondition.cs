/// <summary>
/// 关卡通关条件 (conditionType 为 ConditionType 的值).
/// </summary>
public class TaskCondition {
	public int conditionType;
	/// <summary>
	/// 收集/击杀/营救的物品类型 (GoodsType 的值).
	/// </summary>
	public int goodsType;
	/// <summary>
	/// 需要的数量.
	/// </summary>
	public int count;
	/// <summary>
	/// 当前已达到的数量.
	/// </summary>
	public int currentCount;
	public bool isFinish;

	public TaskCondition (int conditionType, int goodsType = -1, int count = 0) {
		this.conditionType = conditionType;
		this.goodsType = goodsType;
		this.count = count;
	}
}
