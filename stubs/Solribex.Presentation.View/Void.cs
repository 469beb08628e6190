// Replacement for the maker's presentation library: the result of a step that returns nothing.
public struct Void
{
    public static readonly Void Value = default;

    public override string ToString() => "()";
}
