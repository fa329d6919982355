namespace RootMotion {
	
	/// <summary>
	/// Enumeration of axises of 3D space.
	/// </summary>
	[System.Serializable]
	public enum Axis {
		X, Y, Z
	}

	/// <summary>
	/// Disabled and Hidden are the two show-if modes for inspector fields.
	/// </summary>
	public enum ShowIfMode
	{
		Disabled,
		Hidden
	}
}
