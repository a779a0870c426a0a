/*
 * Tests the game's data handover screens end to end by routing every HttpClient request through a
 * shared proxy that each test instance points at its own local TransferServer. Send and Receive
 * drive the main screen with scripted clicks and typing, and Answered keeps playing until the
 * request has finished. One test moves a shark name and items from one save folder to an empty
 * one; the other checks the error texts for empty, duplicate and unknown IDs and for an
 * unreachable or failing server.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;
using Item = CommonParameter.ItemID;

/// <summary>Transfer through the stand-in server, which the game's requests reach as a proxy.</summary>
public class TransferTests : GameTest
{
	/// <summary>
	/// Static because HttpClient.DefaultProxy is process-wide: it is assigned once, and each test
	/// only moves its Address.
	/// </summary>
	static readonly WebProxy proxy = new WebProxy();
	readonly TransferServer server = new TransferServer(0);

	static TransferTests()
	{
		HttpClient.DefaultProxy = proxy;
	}

	public TransferTests()
	{
		proxy.Address = new Uri("http://127.0.0.1:" + server.Port);
		Program.paced = true;
	}

	/// <summary>Sends or receives, then plays on until the answer has come (the screen takes clicks again).</summary>
	static string Answered(string screen)
	{
		// Polls in 0.05 s steps at most 200 times, about 10 s of play; if input is still blocked,
		// the last screen is returned and the caller's assertion fails on it.
		for (int i = 0; i < 200 && Host.FindAll<UnityEngine.EventSystems.EventSystem>().Any(e => !e.enabled); i++) {
			screen = Program.Act("wait:0.05");
		}
		return screen;
	}

	string Send(string id)
	{
		return Answered(Play("shark_main", "click:sendData", "type:field:" + id, "click:send"));
	}

	string Receive(string id)
	{
		return Answered(Play("shark_main", "click:receiveData", "type:field:" + id, "click:send"));
	}

	[Fact]
	public void SentDataLeavesThisPhoneAndArrivesOnAnother()
	{
		Game.SharkName = "ジョーズ";
		Game.AddItemCount(Item.anrakushi, 2);
		Assert.Contains("text mess: Successful handover completed / ", Send("shark-1"));
		Assert.Contains("【 shark-1 】", Program.Screen());
		// The name and item count reset after sending, so the data left this save.
		Assert.Equal("Shark", Game.SharkName);
		Assert.Equal(0, Game.GetItemCount(Item.anrakushi));

		// A fresh empty save folder plus Restart acts as the other phone, so the received values
		// can only come from the server.
		System.IO.Directory.Delete(save, true);
		save = System.IO.Directory.CreateTempSubdirectory("shark").FullName;
		Restart();
		string screen = Receive("shark-1");
		Assert.Contains("text mess: Successful handover completed /  / To prepare for handover,", screen);
		Assert.Equal("ジョーズ", Game.SharkName);
		Assert.Equal(2, Game.GetItemCount(Item.anrakushi));
		Assert.Contains("played quit", Program.Act("click:quit"));
		// Restarting after quit checks the received name was saved, not just held in memory.
		Restart();
		Assert.Equal("ジョーズ", Game.SharkName);
	}

	[Fact]
	public void TransferErrorsAreShown()
	{
		Assert.Contains("text errorMes: Please enter ID.", Send(""));
		// The first send takes the ID so the second one is a duplicate.
		Send("used");
		Assert.Contains("text errorMes: It is already in use. Please use another character string.", Send("used"));
		Assert.Contains("text errorMes: The entered ID is incorrect.", Receive("unknown"));
		Assert.Contains("text errorMes: Please enter ID.", Receive(""));
		int port = server.Port;
		// The proxy still targets this port, so requests now fail to connect, and the unchanged
		// name shows a failed send keeps local data.
		server.Stop();
		Game.SharkName = "Nemo";
		Assert.Contains("text errorMes: Communication error. Please wait a while and try again.", Send("other"));
		Assert.Equal("Nemo", Game.SharkName);
		Assert.Contains("text errorMes: Communication error. Please wait a while and try again.", Receive("used"));

		// A server that answers with an error page is a communication error too.
		var failing = new HttpListener();
		// Listening on the old port makes the proxy reach this listener, which answers every
		// request with status 500 and an HTML body.
		failing.Prefixes.Add("http://*:" + port + "/");
		failing.Start();
		Task.Run(() => { while (true) { var context = failing.GetContext(); context.Response.StatusCode = 500; context.Response.Close(Encoding.UTF8.GetBytes("<html>Internal Server Error</html>"), false); } });
		Assert.Contains("text errorMes: Communication error. Please wait a while and try again.", Send("other"));
		Assert.Equal("Nemo", Game.SharkName);
		Assert.Contains("text errorMes: Communication error. Please wait a while and try again.", Receive("used"));
		Assert.Equal("Nemo", Game.SharkName);
		failing.Stop();
	}
}
