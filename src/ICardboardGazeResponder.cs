using UnityEngine;

/// <summary>
/// A common interface for components which react to Cardboard head gazing.
/// </summary>
public interface ICardboardGazeResponder
{
  /// <summary>
  /// Called when the user is looking on a GameObject with this script,
  /// as long as it is set to an appropriate layer (see CardboardGaze).
  /// </summary>
  void OnGazeEnter();

  /// <summary>
  /// Called when the user stops looking on the GameObject, after OnGazeEnter
  /// was already called.
  /// </summary>
  void OnGazeExit();

  /// <summary>
  /// Called when the Cardboard trigger is used, regardless of whether the 
  /// user is looking at the GameObject or not.
  /// </summary>
  void OnGazeTrigger();
}
