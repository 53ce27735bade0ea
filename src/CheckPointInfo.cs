/// <summary>
/// Holds one checkpoint's id and its star count.
/// </summary>
public class CheckPointInfo
{
		public int star;
		public int id;
		
		public CheckPointInfo (int id,int star)
		{
				this.star = star;
				this.id = id;
		}
}
