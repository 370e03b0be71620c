namespace SelroTro.Ogolne.Models
{
    /* Odpowiedzialność: uprawnienie użytkownika w jednej filii.
     * AddedType: 1 z profilu, 2 nadane użytkownikowi, 3 odebrane mimo profilu;
     * PermissionType: 'G' z profilu (grupy), 'U' indywidualne. */
    public class PermissionObject
    {
        public string Code { get; set; }
        public int PermNumber { get; set; }
        public int Branch { get; set; }
        public int AddedType { get; set; }
        public char PermissionType { get; set; }
        public bool Checked { get; set; }
        public int UserId { get; set; }
    }
}
