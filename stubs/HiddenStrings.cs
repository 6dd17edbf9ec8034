// Stand-in for the program's hidden-string table, which is not in the repository.
// Every accessor returns a placeholder made of its key ("_" + eight hex digits); nothing is decoded.
// Placeholders are valid XML names, so what the program saves under them it loads back.
public static partial class Module
{
	static T Key<T>(uint key) { return (T)(object)("_" + key.ToString("x8")); }

	public static string From(string text) { return "_" + text; }

	public static T aw<T>(uint key) { return Key<T>(key); }
	public static T ax<T>(uint key) { return Key<T>(key); }
	public static T ay<T>(uint key) { return Key<T>(key); }
	public static T az<T>(uint key) { return Key<T>(key); }
	public static T ba<T>(uint key) { return Key<T>(key); }
	public static T bb<T>(uint key) { return Key<T>(key); }
	public static T bc<T>(uint key) { return Key<T>(key); }
	public static T bd<T>(uint key) { return Key<T>(key); }
	public static T be<T>(uint key) { return Key<T>(key); }
	public static T bf<T>(uint key) { return Key<T>(key); }
	public static T bg<T>(uint key) { return Key<T>(key); }
	public static T bh<T>(uint key) { return Key<T>(key); }
	public static T bi<T>(uint key) { return Key<T>(key); }
	public static T bj<T>(uint key) { return Key<T>(key); }
	public static T bm<T>(uint key) { return Key<T>(key); }
	public static T bn<T>(uint key) { return Key<T>(key); }
	public static T bo<T>(uint key) { return Key<T>(key); }
	public static T bp<T>(uint key) { return Key<T>(key); }
	public static T bq<T>(uint key) { return Key<T>(key); }
	public static T cc<T>(uint key) { return Key<T>(key); }
	public static T cd<T>(uint key) { return Key<T>(key); }
	public static T ce<T>(uint key) { return Key<T>(key); }
	public static T cf<T>(uint key) { return Key<T>(key); }
	public static T cg<T>(uint key) { return Key<T>(key); }
	public static T acl<T>(uint key) { return Key<T>(key); }
	public static T acm<T>(uint key) { return Key<T>(key); }
	public static T acn<T>(uint key) { return Key<T>(key); }
	public static T aco<T>(uint key) { return Key<T>(key); }
	public static T acp<T>(uint key) { return Key<T>(key); }
}
