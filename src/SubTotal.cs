namespace FI
{
	/// <summary>
	/// SubTotal 的摘要说明。
	/// </summary>
	public class SubTotal
	{
		public SubTotal()
		{
		}
	}

}
