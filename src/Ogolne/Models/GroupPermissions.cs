namespace SelroTro.Ogolne.Models
{
    /* Odpowiedzialność: uprawnienie (kod i numer) nadane profilowi GroupID. */
    public class GroupPermissions
    {
        public int GroupID { get; set; }
        public string Code { get; set; }
        public int Number { get; set; }
    }
}
