public class GameController
{
	// Scene order: 0 the main menu, 1-5 the levels, 6 the level select, 8 the options.
	public const int Scene_MainMenu = 0;
	public const int Scene_SeletLevel = 6;
}
