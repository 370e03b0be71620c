namespace SelroTro.ObiektyDanych
{
    /* Odpowiedzialność: filia z uprawnieniem użytkownika do niej ("F" albo "R"). */
    public class CLFilia
    {
        public int FiliaId { get; set; }
        public string Skrot { get; set; }
        public string Uprawnienie { get; set; }
    }
}
