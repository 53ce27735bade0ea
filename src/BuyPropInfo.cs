/*
 * Parses a comma-separated purchase record of buy time, prop id and count into typed fields, and
 * compares records by prop id and calendar day so purchases of one prop on one day count as the
 * same record.
 */
using System;

/// <summary>
/// 玩家购买道具记录，保存到数据库
/// </summary>
public class BuyPropInfo : Operation
{
    public long buyTime;
    public int id;
    public int count;
    public BuyPropInfo(int type, string property, int isChange)
    {
        this.type = type;
        this.property = property;
        this.isChange = isChange;
        // The property string needs at least three numeric fields; fewer fields or non-numeric
        // text makes the parse below throw.
        string[] temp = property.Split(',');
        this.buyTime = long.Parse (temp[0]);
        this.id = int.Parse(temp[1]);
        this.count = int.Parse(temp[2]);
    }
    public bool IsEquals(int id,long time)
    {
        return this.id == id&&MagicTool.Is2DateTimeSameDay(buyTime, time);
    }
    public bool IsCurrentDay()
    {
        return MagicTool.Is2DateTimeSameDay(buyTime, MagicTool.GetCurrentTime(false));
    }
    public override bool Equals(object target)
    {
        if (this == target)
        {
            return true;
        }
        if (target == null)
        {
            return false;
        }
        //比较属性          
        BuyPropInfo temp = (BuyPropInfo)target;
        // Same rule as IsEquals: equal ids and both buy times on the same day per MagicTool,
        // whatever the time of day.
        if (this.id == temp.id)
        {
            //时间相同的具体到日期
            return MagicTool.Is2DateTimeSameDay(this.buyTime, temp.buyTime);
        }
        return false;
    }
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
}
