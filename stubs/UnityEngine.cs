// Stand-in for the Unity engine's serialization attributes.
using System;

namespace UnityEngine
{
	public class SerializeField : Attribute { }

	public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
}
