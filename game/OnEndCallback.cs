/// <summary>
/// Parameterless void callback for code to run when something ends.
/// </summary>
public delegate void OnEndCallback();
