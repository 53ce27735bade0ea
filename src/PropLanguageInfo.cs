/// <summary>
/// Holds one prop entry's text and settings. The constructor turns each literal backslash-n in desc
/// into a real line break, so desc must not be null.
/// </summary>
public class PropLanguageInfo
{
    public int id;
    public string name;
    public string desc;
    public PropOperType type;
    public string otherInfo;
    public int numOfGroup;
    public int priority;

    public PropLanguageInfo(int id, string name, string desc, PropOperType type = PropOperType.NULL, string otherInfo = null, int numOfGroup = 99, int priority = 1)
    {
        this.id = id;
        this.name = name;
        this.desc = desc.Replace("\\n", "\n");
        this.type = type;
        this.numOfGroup = numOfGroup;
        this.priority = priority;
        this.otherInfo = otherInfo;
    }
}
