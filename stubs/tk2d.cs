// Stand-in for the 2D Toolkit sprite and button. A tap is the host's part: it calls the handler a
// scene wires the button to, and only while the button is enabled.
using UnityEngine;

public class tk2dSprite : Component
{
	public Color color = new Color (1f, 1f, 1f, 1f);
}

public class tk2dButton : Behaviour
{
}
