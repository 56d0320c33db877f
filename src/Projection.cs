/// <summary>
/// Camera projection kind, stored as an int in AppSettings.DisplayProjection (0 perspective, 1
/// orthogonal). The English names are the same values under the names the menu code uses.
/// </summary>
internal enum Projection
{
	Perspektiva = 0,
	Ortogonal = 1,
	Skalazott = 2,
	Perspective = Perspektiva,
	Orthogonal = Ortogonal,
	Parallel = Ortogonal
}
