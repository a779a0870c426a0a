namespace State
{
	/// <summary>
	/// 現在のステートの処理を毎フレーム実行する。
	/// </summary>
	public class StateProcessor
	{
		public StateNormal State { get; set; }

		public void Proc()
		{
			State.Proc();
		}

		public void changeState(StateNormal state)
		{
			State = state;
		}
	}
}
