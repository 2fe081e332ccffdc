using UnityEngine;

/// <summary>
/// The game environment singleton instance.
/// 
/// Creates a SMSceneManager instance and exposes it so any game object can request a level change.
/// </summary>
public class SMGameEnvironment
{
	//the singleton instance of the game environment
	private static SMGameEnvironment instance = null;
	//the scene manager instance exposed by the game environment
	private SMSceneManager sceneManager = null;

	/// <summary>
	/// Initializes a new instance of the <see cref="SMGameEnvironment"/> class.
	/// </summary>
	public SMGameEnvironment()
	{
		//read the active configuration named "Configuration" and create the Scene Manager
		sceneManager	= new SMSceneManager(SMSceneConfigurationLoader.LoadActiveConfiguration("Configuration"));
		
		//create the SMLevelProgress instance for the current configuration and store it in the scene manager
		sceneManager.LevelProgress = new SMLevelProgress(sceneManager.ConfigurationName);
	}

	/// <summary>
	/// Gets the instance of the SMGameEnvironment singleton.
	/// </summary>
	/// <value>The instance.</value>
	public static SMGameEnvironment Instance
	{
		get 
		{
			// Created on first access, so the "Configuration" load and level progress setup happen
			// then, not at startup.
			if(instance == null)
			{
				instance = new SMGameEnvironment();
			}
			
			return instance;
		}
	}

	/// <summary>
	/// Gets the instance of the SMSceneManager.
	/// </summary>
	/// <value>The scene manager.</value>
	public SMSceneManager SceneManager
	{
		get 
		{
			// Same manager for the life of the singleton; LevelProgress is already attached by the
			// constructor.
			return sceneManager;
		}
	}
}
