using UnityEngine;

/// <summary>
/// Inherits every hook from OnlineGameMedia unchanged, so each call here does nothing.
/// </summary>
public class ConnectToGameCenter : OnlineGameMedia
{



}
