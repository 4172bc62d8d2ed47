/// <summary>
/// The class declares no members, so its instances carry no state.
/// </summary>
internal class Placeholder
{
}
