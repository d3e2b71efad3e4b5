/// <summary>
/// Lists four languages, each tied to a fixed integer value.
/// </summary>
public enum Language
{
	ENU = 1033,
	DEU = 1031,
	JPN = 1041,
	CHS = 2052
}
