/// <summary>
/// 到达出口条件.
/// </summary>
public class TaskEnterExport : TaskCondition {
	public TaskEnterExport (int conditionType) : base(conditionType) {
	}
}
