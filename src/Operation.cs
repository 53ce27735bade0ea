/// <summary>
/// 玩家操作数据类，保存到数据库
///  只保存单个关卡单个操作所有道具
/// </summary>
public class Operation
{

    public Operation()
    {

    }

    public Operation(int type,string property,int isChange)
    {
        this.type = type;
        this.property = property;
        this.isChange = isChange;
    }
    /// <summary>
    /// 物品类型
    ///             服装（4401,4402,4403）
    ///             特效（特效的ID+'S'(皮肤ID)）
    /// </summary>
    public int type { get; set; }

    /// <summary>
    /// 物品拥有的属性
    ///            服装（1，2，3，4）(1 Unexcellent,2 excellent,3 excellent,3 excellent)
    ///            特效（1，2，3，4）(1 Unexcellent,2 excellent,3 excellent,3 excellent)
    /// </summary>
    public string property { get; set; }
    /// <summary>
    /// 玩家操作的修改与否        
    ///                  默认为0
    /// </summary>
    public int isChange { get; set; }

    public override bool Equals(object target)
    {
        // Reference equality check; otherwise two operations are equal when type and property
        // match and isChange is ignored.
        if (this == target)
        {
            return true;
        }      
        if (target == null)
        {
            return false;
        }
        //比较属性          
        Operation temp = (Operation)target;
        if (this.type == temp.type)
        {                
            return StringUtil.isEqual(this.property, temp.property);
        }
        return false;
    }
    public override int GetHashCode()
    {       
        // Equals is overridden, but the hash remains the reference hash, so equal operations may
        // hash differently in dictionaries or sets.
        return base.GetHashCode();
    }
}
