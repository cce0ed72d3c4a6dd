namespace WelnoVan.PauseTypes
{
	/// <summary>
	/// The parameter that IPauseProtocolInterpreter.SendMessage hands on with a pause message.
	/// </summary>
	public class PauseMessageParameter
	{
	}
}
