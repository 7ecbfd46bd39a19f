/// <summary>
/// Defines a distinct kind of Unit that inherits every behavior unchanged.
/// </summary>
public class Soldier : Unit
{
}
