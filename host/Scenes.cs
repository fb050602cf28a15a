// The engine's scene list: the host builds each scene's objects by name (menus, levels, story).
public static class Scenes
{
	public static bool Build(string name)
	{
		return MenuScenes.Build(name) || LevelScenes.Build(name) || StoryScenes.Build(name);
	}
}
