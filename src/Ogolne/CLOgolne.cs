namespace SelroTro.Ogolne
{
    /* Odpowiedzialność: stan programu wspólny dla modułów. */
    public static class CLOgolne
    {
        /// <summary>
        /// The branch chosen in the program; the host sets it after signing in.
        /// </summary>
        public static int AktualnieWybranaFilia { get; set; }
    }
}
