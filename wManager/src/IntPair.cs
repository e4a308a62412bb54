/// <summary>
/// Stores two ints with get and set accessors. Its NextByte override always returns 2 and does not
/// use either value.
/// </summary>
internal sealed class IntPair : ByteSource
{
    public int GetFirst()
    {
        return first;
    }

    public void SetFirst(int value)
    {
        first = value;
    }

    public int GetSecond()
    {
        return second;
    }

    public void SetSecond(int value)
    {
        second = value;
    }

    public override byte NextByte()
    {
        return 2;
    }

    private int first;

    private int second;
}
