/*
 * Checks two pieces of the build under the headless runtime: Messenger hands a ButtonClick to a
 * listening component on the next Headless.Frame rather than when the message is made, and
 * XMLParser's tree answers GetValue and GetNodeList paths of indexed steps.
 */
using UnityEngine;
using Xunit;

public class BuildTests
{
	private class Receiver : MonoBehaviour
	{
		public string received;

		void _ButtonClick(MessageButtonClick msg)
		{
			received = msg.name;
		}
	}

	[Fact]
	public void MessengerDeliversAButtonClickToItsListener()
	{
		Headless.Reset();
		Receiver r = new GameObject("receiver").AddComponent<Receiver>();
		Messenger.instance.Listen("ButtonClick", r);
		new MessageButtonClick("UpShift");
		Assert.Null(r.received);
		Headless.Frame();
		Assert.Equal("UpShift", r.received);
		Headless.Reset();
	}

	[Fact]
	public void XmlParserGivesTheTreeThatGetValueWalks()
	{
		XMLNode root = new XMLParser().Parse("<data><car><no>3</no></car><car><no>7</no><no>8</no></car></data>");
		Assert.Equal("8", root.GetValue("data>0>car>1>no>1>_text"));
		Assert.Equal(2, root.GetNodeList("data>0>car").Count);
	}
}
