/// <summary>
/// 限时条件: 剩余时间 (秒) 到 0 时角色死亡.
/// </summary>
public class TaskLimitTime : TaskCondition {
	public int limitTime;

	public TaskLimitTime (int conditionType, int limitTime) : base(conditionType) {
		this.limitTime = limitTime;
	}
}
