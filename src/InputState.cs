/// <summary>
/// The phase of a touch or pointer press; None when there is no press.
/// </summary>
public enum InputState
{
    None,
    Pressed,
    Dragged,
    Released,
}
