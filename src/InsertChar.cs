namespace editform
{
    /// <summary>
    /// Receives a recognised phrase from DictationForm and writes it into the document.
    /// </summary>
    public delegate void InsertChar(string s);
}
