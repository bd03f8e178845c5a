/// <summary>The game's languages; english first, the default.</summary>
public enum jazyky {
	english,
	hebrew,
	arabic
}
