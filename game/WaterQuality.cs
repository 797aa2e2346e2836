using UnityEngine;

/// Water quality settings 
public enum WaterQuality
{
  /// <summary>
  /// Values rise with quality, so a numeric comparison orders levels.
  /// </summary>
  High = 2,
  Medium = 1,
  Low = 0,
}
