using System;

/// <summary>
/// The hook a Windows build's host attaches to. The empty delegate lets the game call it with no
/// null check.
/// </summary>
public class WindowsGateway
{
    public static Action OnGameOver = delegate {};
}
