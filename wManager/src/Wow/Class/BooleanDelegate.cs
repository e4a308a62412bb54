namespace wManager.Wow.Class
{
    /// <summary>Evaluates a condition for the given context.</summary>
    public delegate bool BooleanDelegate(object context);
}
