/*
 * Builds the data behind permission editing: the catalogue as a tree, the permissions of every
 * profile and one user's permissions per branch. It then writes edited profile and user
 * permissions back, each with change history. The constructor loads AllGroupsPermissions and
 * AllUsersPermission once. The user save methods take PermissionObject lists whose Checked flags
 * say what the user should hold. SaveChangesInUserPermissionHistory compares a before list with an
 * after list to log only real changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Npgsql;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne.Models;
using SelroTro.Zwrotnica;

namespace SelroTro.ProfiBiznes
{
    /* Odpowiedzialność: katalog uprawnień jako drzewo, uprawnienia profili i użytkownika
     * oraz ich zapis razem z historią zmian. */
    public class PermissionListView
    {
        /// <summary>
        /// Holds the permissions of every profile, ordered by profile and then permission number,
        /// with codes trimmed of trailing spaces.
        /// </summary>
        public List<GroupPermissions> AllGroupsPermissions { get; private set; }
        public List<PermissionObject> AllUsersPermission { get; private set; }

        public PermissionListView(int uzytId, int profil)
        {
            AllGroupsPermissions = ZWBaza.Tabela("SELECT nr_profilu, rtrim(kod) AS kod, nr_uprawnienia FROM uprawnienia_profilu ORDER BY nr_profilu, nr_uprawnienia").Rows
                .Cast<DataRow>().Select(dr => new GroupPermissions
                {
                    GroupID = Convert.ToInt32(dr["nr_profilu"]),
                    Code = dr["kod"].ToString(),
                    Number = Convert.ToInt32(dr["nr_uprawnienia"])
                }).ToList();

            // Never null; it stays empty when uzytId is 0.
            AllUsersPermission = new List<PermissionObject>();
            if (uzytId == 0)
                return;
            // Uprawnienia profilu w każdej filii (1, albo 3 gdy użytkownikowi je odebrano),
            // potem nadane użytkownikowi indywidualnie (2).
            var tabela = ZWBaza.Tabela(
                "SELECT rtrim(p.kod) AS kod, p.nr_uprawnienia, f.filia_id, CASE WHEN u.uzyt_id IS NULL THEN 1 ELSE 3 END AS typ, 'G' AS rodzaj " +
                "FROM uprawnienia_profilu p CROSS JOIN filie f LEFT JOIN uprawnienia_uzytkownika u ON u.uzyt_id = @p0 " +
                "AND u.nr_uprawnienia = p.nr_uprawnienia AND u.filia_id = f.filia_id AND u.typ_dodania = 3 WHERE p.nr_profilu = @p1 " +
                "UNION ALL SELECT rtrim(k.kod), u.nr_uprawnienia, u.filia_id, 2, 'U' FROM uprawnienia_uzytkownika u " +
                "JOIN uprawnienia k ON k.nr = u.nr_uprawnienia WHERE u.uzyt_id = @p0 AND u.typ_dodania = 2 " +
                "ORDER BY rodzaj, nr_uprawnienia, filia_id", uzytId, profil);
            // Example: the profile has permission 7, branches 1 and 2 exist, and the user has a
            // type-3 row for (7, 2). The rows then are (7, 1, typ 1, 'G') and (7, 2, typ 3, 'G'),
            // and the second gets Checked false. Individual type-2 rows follow all 'G' rows
            // because of ORDER BY rodzaj.
            foreach (DataRow dr in tabela.Rows)
                AllUsersPermission.Add(new PermissionObject
                {
                    Code = dr["kod"].ToString(),
                    PermNumber = Convert.ToInt32(dr["nr_uprawnienia"]),
                    Branch = Convert.ToInt32(dr["filia_id"]),
                    AddedType = Convert.ToInt32(dr["typ"]),
                    PermissionType = dr["rodzaj"].ToString()[0],
                    Checked = Convert.ToInt32(dr["typ"]) != 3,
                    UserId = uzytId
                });
        }

        /// <summary>
        /// Katalog uprawnień jako drzewo: moduły, w nich grupy, w nich uprawnienia z kodami.
        /// </summary>
        public List<ConvertedPermission> GetConvertedList()
        {
            // Works in two passes: every row first becomes a node keyed by nr with its parent
            // noted, then each node is attached to its parent, so a parent may come later in the
            // query than its child.
            var wezly = new Dictionary<int, ConvertedPermission>();
            var rodzice = new Dictionary<int, int?>();
            foreach (DataRow dr in ZWBaza.Tabela("SELECT nr, nr_nadrzedny, identyfikator, opis, coalesce(rtrim(kod), '') AS kod FROM uprawnienia ORDER BY nr").Rows)
            {
                int nr = Convert.ToInt32(dr["nr"]);
                wezly.Add(nr, new ConvertedPermission
                {
                    PermissionId = nr,
                    Identifier = dr["identyfikator"].ToString(),
                    Description = dr["opis"].ToString(),
                    Code = dr["kod"].ToString()
                });
                // A NULL nr_nadrzedny marks a top-level node.
                rodzice.Add(nr, dr["nr_nadrzedny"] == DBNull.Value ? (int?)null : Convert.ToInt32(dr["nr_nadrzedny"]));
            }

            var drzewo = new List<ConvertedPermission>();
            foreach (var wezel in wezly.Values)
            {
                int? rodzic = rodzice[wezel.PermissionId];
                // Every non-null parent number must be an nr in uprawnienia, or the indexer throws
                // KeyNotFoundException. Example: nr 1 with no parent, 5 under 1 and 9 under 5 give
                // one root 1, with 5 in its NextLevel and 9 in the NextLevel of 5.
                if (rodzic.HasValue)
                    wezly[rodzic.Value].NextLevel.Add(wezel);
                else
                    drzewo.Add(wezel);
            }
            return drzewo;
        }

        /// <summary>
        /// Dodaje i usuwa uprawnienia profili, zapisując po wierszu historii na każdą zmianę.
        /// </summary>
        public void SaveGroupPermissionsInDB(List<ModifiedGroupPermissions> zmiany, int ktoId)
        {
            // An empty change list makes no database call.
            if (zmiany.Count == 0)
                return;
            // Each action becomes parallel arrays (profile, code, number) that unnest zips back
            // into rows by position; an empty array yields no rows, so a list with only additions
            // removes nothing.
            var dodane = zmiany.Where(z => z.Action == ModifiedGroupPermissions.ActionType.Add).ToList();
            var usuniete = zmiany.Where(z => z.Action == ModifiedGroupPermissions.ActionType.Remove).ToList();
            // ON CONFLICT DO NOTHING skips a row that would break a unique constraint, and removal
            // matches on profile and code only. History gets one row per change, with rekord_id
            // set to the profile, opis to the code and uzyt_id to ktoId. nowa/stara is TAK/NIE for
            // an addition and NIE/TAK for a removal. Exceptions are not caught here.
            ZWBaza.Wykonaj(
                "INSERT INTO uprawnienia_profilu (nr_profilu, kod, nr_uprawnienia) SELECT * FROM unnest(@p0, @p1, @p2) ON CONFLICT DO NOTHING;" +
                "DELETE FROM uprawnienia_profilu p USING unnest(@p3, @p4) AS t(nr, kod) WHERE p.nr_profilu = t.nr AND p.kod = t.kod;" +
                "INSERT INTO historia_zmian (tabela, rekord_id, uzyt_id, opis, nowa, stara) " +
                "SELECT 'U_UPRAWNIENIE_PROFIL', nr, @p5, kod, 'TAK', 'NIE' FROM unnest(@p0, @p1) AS t(nr, kod) " +
                "UNION ALL SELECT 'U_UPRAWNIENIE_PROFIL', nr, @p5, kod, 'NIE', 'TAK' FROM unnest(@p3, @p4) AS t(nr, kod)",
                dodane.Select(z => z.GroupID).ToArray(), dodane.Select(z => z.Code).ToArray(), dodane.Select(z => z.Number).ToArray(),
                usuniete.Select(z => z.GroupID).ToArray(), usuniete.Select(z => z.Code).ToArray(), ktoId);
        }

        /// <summary>
        /// Dla każdej pozycji (uprawnienie, filia): 'G' zaznaczone zdejmuje odebranie (3),
        /// 'G' odznaczone je zapisuje; 'U' zaznaczone zapisuje nadanie (2), 'U' odznaczone je zdejmuje.
        /// </summary>
        public bool SaveUserPermissionInDb(List<PermissionObject> uprawnienia, int uzytId)
        {
            // Together the two filters split the list: an item whose Checked equals "is G" is
            // deleted, and every other item is written, so each item lands in exactly one list.
            var usuwane = uprawnienia.Where(u => u.Checked == (u.PermissionType == 'G')).ToList();
            var zapisywane = uprawnienia.Where(u => u.Checked != (u.PermissionType == 'G')).ToList();
            try
            {
                // The delete runs before the insert in one batch. The upsert on (uzyt_id,
                // nr_uprawnienia, filia_id) replaces typ_dodania, so a pair switched between types
                // 2 and 3 keeps a single row.
                ZWBaza.Wykonaj(
                    "DELETE FROM uprawnienia_uzytkownika u USING unnest(@p1, @p2, @p3) AS t(nr, filia, typ) " +
                    "WHERE u.uzyt_id = @p0 AND u.nr_uprawnienia = t.nr AND u.filia_id = t.filia AND u.typ_dodania = t.typ;" +
                    "INSERT INTO uprawnienia_uzytkownika (uzyt_id, nr_uprawnienia, filia_id, typ_dodania) " +
                    "SELECT @p0, nr, filia, typ FROM unnest(@p4, @p5, @p6) AS t(nr, filia, typ) " +
                    "ON CONFLICT (uzyt_id, nr_uprawnienia, filia_id) DO UPDATE SET typ_dodania = EXCLUDED.typ_dodania",
                    uzytId,
                    usuwane.Select(u => u.PermNumber).ToArray(), usuwane.Select(u => u.Branch).ToArray(), usuwane.Select(TypDodania).ToArray(),
                    zapisywane.Select(u => u.PermNumber).ToArray(), zapisywane.Select(u => u.Branch).ToArray(), zapisywane.Select(TypDodania).ToArray());
                return true;
            }
            catch (NpgsqlException)
            {
                // A database error is reported as false; other exceptions propagate.
                return false;
            }
        }

        private static short TypDodania(PermissionObject uprawnienie)
        {
            // 'G' maps to 3, the revocation of a profile permission, and any other kind maps to 2.
            return (short)(uprawnienie.PermissionType == 'G' ? 3 : 2);
        }

        /// <summary>
        /// Wiersz historii dla każdej pozycji (uprawnienie, filia), której posiadanie się zmieniło.
        /// </summary>
        public void SaveChangesInUserPermissionHistory(int uzytId, int ktoId, List<PermissionObject> przed, List<PermissionObject> po)
        {
            // Builds a number-to-code lookup from the "nr|kod" strings; a permission without a
            // code is absent, so its entry gets an empty code.
            var kody = new ZWUprawnienia().ZwrocSlownikNrKodUprawnienia().Select(k => k.Split('|'))
                .ToDictionary(k => Convert.ToInt32(k[0]), k => k[1]);
            var filie = CLListaFilii.ZwrocWszystkieFilie();
            var zmiany = new List<string>();
            foreach (var uprawnienie in po)
            {
                // A pair counts as held before when the before list has an entry for the same
                // permission and branch that is not a revocation (AddedType 3). Example: before
                // has (12, branch 2, AddedType 1) and after has it unchecked, giving "ABC
                // WAW=NIE|TAK".
                bool posiadane = przed.Any(p => p.PermNumber == uprawnienie.PermNumber && p.Branch == uprawnienie.Branch && p.AddedType != 3);
                if (posiadane == uprawnienie.Checked)
                    continue;
                string kod;
                CLFilia filia;
                kody.TryGetValue(uprawnienie.PermNumber, out kod);
                filie.TryGetValue(uprawnienie.Branch, out filia);
                // An unknown branch id gives an empty abbreviation.
                zmiany.Add(string.Format("{0} {1}={2}|{3}", kod, filia == null ? "" : filia.Skrot,
                    uprawnienie.Checked ? "TAK" : "NIE", posiadane ? "TAK" : "NIE"));
            }
            // Nothing is written when no pair changed.
            if (zmiany.Count > 0)
                new ZWUprawnienia().ZapiszHistorieZmianUzytkownika(uzytId, ktoId, zmiany);
        }
    }
}
