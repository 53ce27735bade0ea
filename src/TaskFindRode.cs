/// <summary>
/// 寻路条件: 找到通往同伴的路.
/// </summary>
public class TaskFindRode : TaskCondition {
	public TaskFindRode (int conditionType) : base(conditionType) {
	}
}
