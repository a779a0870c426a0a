using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the example's scenes on a save folder of its own, with waits run as fast as
/// the frames go.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected string save = Directory.CreateTempSubdirectory("shark").FullName;
	protected string lang = "en";

	protected GameTest()
	{
		Program.paced = false;
		Restart();
	}

	protected static CommonParameter Game { get { return CommonParameter.Instance; } }

	/// <summary>The app is started again: the saved data is read anew.</summary>
	protected void Restart()
	{
		Host.Reset();
		typeof(CommonParameter).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Application.persistentDataPath = save;
	}

	protected string Play(params string[] args)
	{
		return Program.Play(new[] { "--lang", lang, "--save", save }.Concat(args).ToArray());
	}

	public void Dispose()
	{
		Store.paid = false;
		Directory.Delete(save, true);
	}
}
