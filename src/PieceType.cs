/// <summary>
/// Lists five piece types, B_Roja through B_Rosado, in declaration order.
/// </summary>
public enum PieceType
{
    B_Roja,
    B_Azul,
    B_Amarillo,
    B_Verde,
    B_Rosado
}
