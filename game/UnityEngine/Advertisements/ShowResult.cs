using UnityEngine;
using UnityEngine.Advertisements;

namespace UnityEngine.Advertisements
{
  ///  An enum describing what happened with a video ad when trying to show it to the player.  
  public enum ShowResult
  {
    /// If something unexpected went wrong while attempting to show the video ad.
    Failed,
    /// If the player decided to skip the video ad.
    Skipped,
    /// When the player watched the video ad all the way through.
    Finished
  }
}
