/// <summary>
/// Options To Match A Rectangle On Screen
/// </summary>
public enum Alignment
{
    /// <summary>
    /// Don't Align.
    /// </summary>
    None,
    /// <summary>
    /// Match To Left Top Of Screen.
    /// </summary>
    LeftTop,
    /// <summary>
    /// Match To Right Top Of Screen.
    /// </summary>
    RightTop,
    /// <summary>
    /// Match To Left Bottom Of Screen.
    /// </summary>
    LeftBot,
    /// <summary>
    /// Match To Right Bottom Of Screen.
    /// </summary>
    RightBot,
    /// <summary>
    /// Match To Middle Top Of Screen.
    /// </summary>
    MiddleTop,
    /// <summary>
    /// Match To Middle Bottom Of Screen.
    /// </summary>
    MiddleBot,
}
