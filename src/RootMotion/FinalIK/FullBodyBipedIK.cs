using System;
using UnityEngine;

namespace RootMotion.FinalIK {
	/// <summary>
	/// FBBIK chain types.
	/// </summary>
	[Serializable]
	public enum FullBodyBipedChain {
		/// <summary>
		/// Order matters if values are serialized as integers; append new chains rather than
		/// reorder.
		/// </summary>
		LeftArm,
		RightArm,
		LeftLeg,
		RightLeg,
	}

	/// <summary>
	/// FBBIK effector (end) types
	/// </summary>
	[Serializable]
	public enum FullBodyBipedEffector {
		/// <summary>
		/// Serialized by index, so inserting or reordering entries shifts saved values.
		/// </summary>
		Body,
		LeftShoulder,
		RightShoulder,
		LeftThigh,
		RightThigh,
		LeftHand,
		RightHand,
		LeftFoot,
		RightFoot,
	}
}
