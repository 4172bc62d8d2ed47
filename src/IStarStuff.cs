/// <summary>
/// Contract with one method that takes another implementer and returns a bool.
/// </summary>
internal interface IStarStuff
{
	bool DestroyParticles(IStarStuff previousNode);
}
