using UnityEngine;
using System;

namespace WelnoVan.PauseTypes
{
	/// <summary>
	/// Pause protocol interpreter.
	/// </summary>
	public interface IPauseProtocolInterpreter
	{
		/// <summary>
		/// Should pause.
		/// </summary>
		/// <returns><c>true</c>, if pause should be activated, <c>false</c> otherwise.</returns>
		bool ShouldPause();
		/// <summary>
		/// Pause.
		/// </summary>
		void Pause();
		/// <summary>
		/// Unpause.
		/// </summary>
		void Unpause();
		/// <summary>
		/// Sends the message wrapper. Used to unify the sending of messages to Unity's SendMessage for pause protocols.
		/// </summary>
		/// <param name="message">Message.</param>
		void SendMessage(string message, PauseMessageParameter parameter, SendMessageOptions options);
		/// <summary>
		/// Determines whether this instance is valid.
		/// </summary>
		/// <returns><c>true</c> if this instance is valid; otherwise, <c>false</c>.</returns>
		bool IsValid();
		/// <summary>
		/// Get the name.
		/// </summary>
		/// <returns>The name.</returns>
		string GetName();

		/// <summary>
		/// Determines whether the specified <see cref="object"/> is equal to the current <see cref="object"/>.
		/// </summary>
		/// <param name="obj">The <see cref="object"/> to compare with the current <see cref="object"/>.</param>
		/// <returns><c>true</c> if the specified <see cref="object"/> is equal to the current <see cref="object"/>;
		/// otherwise, <c>false</c>.</returns>
		bool Equals(object obj);

		/// <summary>
		/// Serves as a hash function for a <see cref="object"/> object.
		/// </summary>
		/// <returns>A hash code for this instance that is suitable for use in hashing algorithms and data structures such as a hash table.</returns>
		int GetHashCode();
	}

	/// <summary>
	/// These inclusion type defines whether the property is paused or not.
	/// </summary>
	public enum PauseInclusion
	{
		/// <summary>
		/// Pause is the default value, zero, so an unset field means the property is paused.
		/// </summary>
		Pause,
		DontPause
	}

	/// <summary>
	/// Special components bit flags are a list of components
	/// which will never be blocked by PauseController
	/// Note: Do not pass this as value to PauseController
	/// this only used in NonActivePauseUtilities.cs
	/// </summary>
	[System.Flags]
	public enum DoNotBlockSpecialComponents
	{
		/// <summary>
		/// Each value is a distinct power of two so kinds can be combined with bitwise OR and
		/// tested with HasFlag. For example, Camera | AudioListener gives 9. A new kind needs the
		/// next free bit, 256.
		/// </summary>
		Camera = 1,
		Light = 2,
		LensFlare = 4,
		AudioListener = 8,
		Projector = 16,
		PauseController = 32,
		RigidBody = 64,
		ParticleSystems = 128
	}

	public enum LevelDestroySettings
	{
		/// <summary>
		/// NoBehaviour is zero and therefore the default when no setting is chosen.
		/// </summary>
		NoBehaviour, //The component will be temporary it will take destroy on next scene automatically
		DontDestroyOnLoad,	//This property will not be affected by NewLevelUtilities
		DestroyObjectOnNextScene,	//The object that holds the component will be destroyed on new level load
		DestroyComponentOnNextScene //The component will be destroyed on new level load
	}

	[System.Flags]
	public enum ActiveFilterMask
	{
        /// <summary>
        /// The filters combine as bits, so LayerFilter | BehaviourFilter gives 9. Renumbering a
        /// value changes the meaning of masks that are already stored.
        /// </summary>
        LayerFilter = 1,
        TagsFilter = 2,
		GameObjectsFilter = 4,
		BehaviourFilter = 8,
		CustomFilter = 16,
		AdvanceOptions = 32
	}

	/// <summary>
	/// This builds the interpreter that wraps a given component so the pause system can drive it
	/// through the shared interface.
	/// </summary>
	public delegate IPauseProtocolInterpreter InterpreterCreationFunction(Component component);
}
