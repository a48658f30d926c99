/*
 * Holds two scene events on one shared SceneEvents instance, one for a scene change and one for a
 * changed scene. Each event's args carry the scene name.
 */
using System;
using bralania.core;

public class SceneEvents
{
    private SceneEvents() { }
	public static readonly SceneEvents INS = new SceneEvents();
	public readonly Event<SceneChangeArgs> onSceneChange = new Event<SceneChangeArgs>("onSceneChange"); 
	public readonly Event<SceneChangedArgs> onSceneChanged = new Event<SceneChangedArgs>("onSceneChanged"); 
}

public static class SceneEventsEx 
{
	/// <summary>
	/// Returns the shared INS instance whatever context is passed, so every context sees the same
	/// two events.
	/// </summary>
	public static SceneEvents GetSceneEvents( this AppContext context )
	{
		return SceneEvents.INS;
	} 
}

public class SceneChangeArgs : EventArgs
{
    public SceneChangeArgs( string name ) 
	{
		SceneName = name;
	}

	public static SceneChangeArgs Create( string name) 
	{
		return new SceneChangeArgs( name );
	}

	public string SceneName { get; private set;}
}

public class SceneChangedArgs : EventArgs
{
    public SceneChangedArgs( string name) 
	{
		SceneName = name;
	}
	public static SceneChangedArgs Create( string name) 
	{
		return new SceneChangedArgs( name );
	}

	public string SceneName { get; private set;}
}
