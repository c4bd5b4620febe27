namespace IBridge
{
    /// <summary> Delegate </summary>
    public delegate void DVoid();
}
