// Stand-in for the obfuscator's string table, which did not come with the sources. It decodes
// nothing: each method answers its key as text, so a resource is looked up under that name.
internal static class Module
{
	internal static T DecryptString<T>(int key)
	{
		return (T)(object)key.ToString();
	}

	internal static T DecryptValue<T>(int key)
	{
		return (T)(object)key.ToString();
	}

	internal static T GetAsteroidImagePath<T>(int key)
	{
		return (T)(object)key.ToString();
	}

	internal static T GetDestroyedText<T>(int key)
	{
		return (T)(object)key.ToString();
	}

	internal static T GetStarImagePath<T>(int key)
	{
		return (T)(object)key.ToString();
	}

	internal static T GetString<T>(int key)
	{
		return (T)(object)key.ToString();
	}

	internal static T MɠʖcЬʫ3AJɄWʋʫʪОɼxanɫG<T>(int key)
	{
		return (T)(object)key.ToString();
	}

	internal static T tʃBʂзʭɔɼуqмкFɕЦwEуrɗF<T>(int key)
	{
		return (T)(object)key.ToString();
	}

	internal static T ɲʩɨшhJʅmʟʧfɓ57sъɑqШʩC<T>(int key)
	{
		return (T)(object)key.ToString();
	}

	internal static T ʁɫɿɥɎRfОʋɮɴ8ʘЁD7ɝCCыB<T>(int key)
	{
		return (T)(object)key.ToString();
	}

	internal static T КɐлɫɐeʣɡɤʕMɁʥɛJh6AɚɝF<T>(int key)
	{
		return (T)(object)key.ToString();
	}
}
