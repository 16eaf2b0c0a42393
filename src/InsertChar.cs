namespace editform
{
    /// <summary>
    /// Writes a phrase that DictationForm recognised into the document.
    /// </summary>
    public delegate void InsertChar(string s);
}
