/*
 * Holds one node of the permission catalogue tree, with its ids and texts from one uprawnienia row
 * and its child nodes.
 */
using System.Collections.Generic;

namespace SelroTro.Ogolne.Models
{
    /* Odpowiedzialność: pozycja katalogu uprawnień jako węzeł drzewa. */
    public class ConvertedPermission
    {
        public int PermissionId { get; set; }
        public string Identifier { get; set; }
        public string Description { get; set; }
        public string Code { get; set; }
        /// <summary>
        /// It has no setter, so the list is only filled in place and is never replaced.
        /// </summary>
        public List<ConvertedPermission> NextLevel { get; } = new List<ConvertedPermission>();
    }
}
