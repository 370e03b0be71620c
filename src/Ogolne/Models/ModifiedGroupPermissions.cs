namespace SelroTro.Ogolne.Models
{
    /* Odpowiedzialność: oczekująca zmiana uprawnień profilu (dodanie albo usunięcie). */
    public class ModifiedGroupPermissions
    {
        public enum ActionType
        {
            Add,
            Remove
        }

        public ActionType Action { get; set; }
        public string Code { get; set; }
        public int GroupID { get; set; }
        public int Number { get; set; }
    }
}
