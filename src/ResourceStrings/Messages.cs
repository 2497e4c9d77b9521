namespace ResourceStrings
{
    /// <summary>
    /// The program's hidden message table. Its data is not part of the sources, so nothing is
    /// decoded: each id gives back a placeholder made of letters and digits, the same for the same
    /// id and different for different ids. BmDbNlrLi89 and GetString share one id space.
    /// </summary>
    public static class Messages
    {
        public static string GetString(int id)
        {
            return "M" + id;
        }

        public static string BmDbNlrLi89(int id)
        {
            return GetString(id);
        }
    }
}
