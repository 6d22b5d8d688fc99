/// <summary>
/// Two values in declaration order, so Ngang_N is 0 and Doc is 1.
/// </summary>
public enum TypeMatCong
{
	Ngang_N,
	Doc
}
