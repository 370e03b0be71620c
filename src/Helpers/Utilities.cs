/*
 * Small helpers for the permission tree: choosing a code from candidate strings, and merging
 * pending add and remove changes into a profile's permission rows before they are saved or
 * cleared.
 */
using SelroTro.Komponenty.TreeList;
using SelroTro.Ogolne.Models;
using SelroTro.ObiektyDanych;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SelroTro.Uzytkownicy.Helpers
{
    /* Odpowiedzialność: Klasa pomocnicza*/
    static class Utilities
    {
        /// <summary>
        /// Returns the first non-empty argument that has no underscore. An argument with an
        /// underscore gives the three characters after its first underscore, but the scan goes on,
        /// so a later plain value wins. For ("", "A_BCDE") the result is "BCD"; if no argument is
        /// usable, the result is empty.
        /// </summary>
        internal static string PreventEmptyString(params string[] ps)
        {
            string result = String.Empty;

            foreach (var item in ps)
            {
                if (!String.IsNullOrEmpty(item))
                {
                    if (item.Contains('_'))
                    {
                        // Needs at least three characters after the underscore, or Substring
                        // throws.
                        result = item.Substring(item.IndexOf('_') + 1, 3);
                    }
                    else
                    {
                        result = item;
                        break;
                    }
                }
            }

            return result;
        }

        internal static List<GroupPermissions> GenerateListOfNewGroupPermissions(List<GroupPermissions> allGroupsPermissions, List<ModifiedGroupPermissions> modifiedGroupPermissions, int wybranyProfil)
        {
            List<GroupPermissions> staySameWithModifications = new List<GroupPermissions>();
            // Starts from every existing row, so permissions that were not changed stay in the
            // result.
            staySameWithModifications.AddRange(allGroupsPermissions);

            foreach (var element in modifiedGroupPermissions)
            {
                var existFound = allGroupsPermissions.Any(a => a.Code == element.Code && a.GroupID == element.GroupID);

                // Skips an add whose code and group already exist, which keeps duplicates out.
                if (element.Action == ModifiedGroupPermissions.ActionType.Add && !existFound)
                {
                    staySameWithModifications.Add(new GroupPermissions() { Code = element.Code, GroupID = element.GroupID, Number = element.Number });
                }
                else if (element.Action == ModifiedGroupPermissions.ActionType.Remove)
                {
                    // First expects a matching existing row for each removal.
                    staySameWithModifications.Remove(allGroupsPermissions.First(f => f.GroupID == element.GroupID && f.Code == element.Code));
                }
            }

            return staySameWithModifications;
        }

        internal static void CleanLists(List<PermissionObject> userPermissionReadyToSave, List<ModifiedGroupPermissions> modifiedGroupPermissions)
        {
            // A null list is skipped.
            if (userPermissionReadyToSave != null) userPermissionReadyToSave.Clear();
            if (modifiedGroupPermissions != null) modifiedGroupPermissions.Clear();
        }
    }
}
