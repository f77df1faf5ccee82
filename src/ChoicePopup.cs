/// <summary>
/// Offers a choice, such as going to the shop when gold is short. Its content is the scene's.
/// </summary>
public class ChoicePopup : UIScreen
{
}
