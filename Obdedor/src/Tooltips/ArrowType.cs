namespace Obdedor.Tooltips
{
    /// <summary>
    /// Where a tooltip's arrow sits on its box.
    /// </summary>
    public enum ArrowType
    {
        None,
        Top,
        Bottom
    }
}
