using System;

/// <summary>
/// 物品信息: 物品类型 (GoodsType 的值), 数量, 属性.
/// 衣服的属性为 "编号|宝石,宝石,宝石|属性*值,属性*值" (见 ClothInfo), 编号在第一个 '|' 之前.
/// </summary>
public class PropInfo : IComparable<PropInfo>
{
	public int type;
	public int count;
	public string property = string.Empty;

	public PropInfo()
	{
	}

	public PropInfo(int type, int count, string property = "")
	{
		this.type = type;
		this.count = count;
		this.property = property == null ? string.Empty : property;
	}

	public virtual PropInfo clone()
	{
		return new PropInfo(type, count, property);
	}

	/// <summary>
	/// 只有类型, 数量, 属性的拷贝 (发消息用)
	/// </summary>
	public PropInfo toPropInfo()
	{
		return new PropInfo(type, count, property);
	}

	/// <summary>
	/// 属性中的编号: 第一个 '|' 之前的部分 (没有 '|' 时为整个属性)
	/// </summary>
	public static string getSn(string property)
	{
		if (property == null)
		{
			return string.Empty;
		}
		int index = property.IndexOf('|');
		return index < 0 ? property : property.Substring(0, index);
	}

	/// <summary>
	/// 同一件物品: 类型相同且编号相同 (数量不比较)
	/// </summary>
	public override bool Equals(object obj)
	{
		PropInfo other = obj as PropInfo;
		return other != null && other.type == type && StringUtil.isEqual(getSn(other.property), getSn(property));
	}

	public override int GetHashCode()
	{
		return type;
	}

	/// <summary>
	/// 按类型从小到大, 同类型数量多的在前
	/// </summary>
	public int CompareTo(PropInfo other)
	{
		if (other == null)
		{
			return -1;
		}
		if (type != other.type)
		{
			return type.CompareTo(other.type);
		}
		return other.count.CompareTo(count);
	}
}
