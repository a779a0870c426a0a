namespace State
{
	/// <summary>
	/// 処理をデリゲートで持つステート。
	/// </summary>
	public class StateNormal
	{
		public System.Action procDelegate;

		public void Proc()
		{
			if (procDelegate != null) {
				procDelegate();
			}
		}
	}
}
