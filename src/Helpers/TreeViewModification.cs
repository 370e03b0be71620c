using SelroTro.Komponenty.TreeList;
using SelroTro.Ogolne.Models;
using SelroTro.ObiektyDanych;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SelroTro.Uzytkownicy.Helpers
{
    /* 
     * Odpowiedzialność:
     * Odpowiedzialna za zaznaczanie odpowiednich checkboksów oraz wykrycie i zapamiętanie odhaczania i
     * odhaczania tych checkboksów.
     */

    class TreeViewModification
    {
        /// <summary>
        /// Only the rows of the selected group are used, so a code held by another group never
        /// ticks a box here.
        /// </summary>
        internal void SelectGroupsPermissions(ContainerListView clv, List<GroupPermissions> groupsPermissions, int selectedGroupID)
        {
            List<GroupPermissions> currentGroupPermissions = groupsPermissions.Where(w => w.GroupID == selectedGroupID).ToList();

            foreach (ContainerListViewItem item in clv.Items)
            {
                int currentCheckNumber = 0;
                SetGroupPermission(item, ref currentCheckNumber, "", currentGroupPermissions);
            }
        }

        /// <summary>
        /// Sets the box of every node below item and returns the sum of its children's states. It
        /// also adds this item's own state to number, so the caller can total its children. The sum
        /// counts each child's CheckState as an int (Unchecked 0, Checked 1, Indeterminate 2), so it
        /// is not a count of leaves.
        /// </summary>
        private int SetGroupPermission(ContainerListViewItem item, ref int number, string code, List<GroupPermissions> groupPermission)
        {
            int maxCountOfChecks = 0; //Maksymalna liczba zaznaczeń dla obiektu(ów) szczegółowych.

            //Sprawdzamy czy obiekt już przechowuje jakieś inne obiekty na liście.
            if (item.Items.Count > 0)
            {
                // The parent is Checked when all its direct children are, Unchecked when all are,
                // and Indeterminate otherwise.
                foreach (ContainerListViewItem i in item.Items)
                {
                    // The child's code comes from its third column, then the inherited code, then
                    // the parent's Tag, as PreventEmptyString resolves them. SubItems must have at
                    // least 3 entries.
                    string currentCode = Utilities.PreventEmptyString(i.SubItems[2].Text, code, Convert.ToString(item.Tag));
                    // maxCountOfChecks is passed as the accumulator, so each child adds its state
                    // to it.
                    SetGroupPermission(i, ref maxCountOfChecks, currentCode, groupPermission); //Rekurencyjne przejście po całym drzewie, aż do końca gałęzi.
                }

                //Sprawdzenie w jakim stanie powinien być checkbox dla tego elementu.
                item.CheckBoxState = item.Items.All(i => i.CheckBoxState == CheckState.Checked) ? CheckState.Checked : item.Items.All(i => i.CheckBoxState == CheckState.Unchecked) ? CheckState.Unchecked : CheckState.Indeterminate;
                number += (int)item.CheckBoxState;
                return maxCountOfChecks;
            }
            else
            {
                // A leaf has no children and returns 0. Only its own state reaches the caller,
                // through number.
                SetConcreteCheckBoxOption(item, code, groupPermission); //Ustawienie konkretnego checkboksa. W tym miejscu wkraczają nam szczegóły.
                number += (int)item.CheckBoxState;
                return maxCountOfChecks;
            }
        }

        private static void SetConcreteCheckBoxOption(ContainerListViewItem item, string code ,List<GroupPermissions> groupPermission)
        {
            // A leaf is ticked when any row of the given list has the same code. Duplicate rows
            // change nothing.
            bool result = groupPermission.Any(w => w.Code == code);

            item.CheckBoxState = (result) ? CheckState.Checked : CheckState.Unchecked;
        }

        internal void SelectUsersPermission(ContainerListView clv, List<PermissionObject> permissionObjects, Dictionary<int, CLFilia> branchesDictionary)
        {
            foreach (ContainerListViewItem item in clv.Items)
            {
                int currentCheckNumber = 0;
                SetUserPermission(item, ref currentCheckNumber, "", permissionObjects, branchesDictionary);
            }
        }

        private int SetUserPermission(ContainerListViewItem item, ref int number, string code, List<PermissionObject> permissionObjects, Dictionary<int, CLFilia> branchesDictionary)
        {
            int maxCountOfChecks = 0;

            if (item.Items.Count > 0)
            {
                foreach (ContainerListViewItem i in item.Items)
                {
                    string currentCode = Utilities.PreventEmptyString(i.SubItems[2].Text, code, Convert.ToString(item.Tag));
                    SetUserPermission(i, ref maxCountOfChecks, currentCode, permissionObjects, branchesDictionary);
                }

                // Same rule as for a profile's tree: Checked when all direct children are,
                // Unchecked when none are, Indeterminate otherwise.
                item.CheckBoxState = item.Items.All(i => i.CheckBoxState == CheckState.Checked) ? CheckState.Checked : item.Items.All(i => i.CheckBoxState == CheckState.Unchecked) ? CheckState.Unchecked : CheckState.Indeterminate;
                number += (int)item.CheckBoxState;
                return maxCountOfChecks;
            }
            else
            {
                // The leaf text must equal some branch's Skrot, otherwise First throws. Only the
                // first permission for that code and branch is used.
                var lookingObject = permissionObjects
                    .Where(w => w.Code == code && w.Branch == branchesDictionary.Values.First(x => x.Skrot == item.Text).FiliaId)
                    .FirstOrDefault();

                SetConcreteUserCheckBoxOption(item, lookingObject);
                number += (int)item.CheckBoxState;
                return maxCountOfChecks;
            }
        }

        private static void SetConcreteUserCheckBoxOption(ContainerListViewItem item, PermissionObject lookingObject)
        {
            bool result = false;

            if (lookingObject != null)
            {
                // A matching record with AddedType 3 leaves the box unticked. Any other AddedType
                // ticks it, and no record means unticked.
                result = lookingObject.AddedType != 3;
            }

            item.CheckBoxState = (result) ? CheckState.Checked : CheckState.Unchecked;
            /*
             * Nie robimy pętli po wszystkich obiektach, gdyż jeżeli jest co najmniej obiekt jeden oraz kod się zgadza nie ma potrzeby
             * przeszukiwać reszty kolekcji w poszukiwaniu tegoż zezwolenia. Możliwość taka pojawia się jedynie w przypadku edytowania,
             * kiedy użytkownik dysponuje poputo 2 lub więcej zezwoleniami do oddziałów. Wtedy kiedy taka prośba by nadeszła wchodząc w
             * funkcję wypełnienia checkboksów, zwróciła by ona dla każdego oddziału chechbox zielony, więc to sprawdzenie należałoby
             * umieścić w pętli "for" a nie w "any". Lecz i tak nie ma takiej  potrzeby gdyż nie zwiększajmy zbytnio złożoności
             * obliczeniowej. Przecież kiedy np. w taskach jest dostępne wejście do zadań całkowicie z innego oddziału użytkownika
             * to i tak my wiemy, trzecimi oczyma, że wejdziemy tylko do podanego, w tym wypadku jeden.
             */
        }

        /// <summary>
        /// Returns only the new entries. Entries already in modifiedGroupPermissions are not
        /// repeated, though the third branch of LoopTree may remove them from it.
        /// </summary>
        internal static List<ModifiedGroupPermissions> ModifiedPositions(ContainerListView clvUprawnienia, List<GroupPermissions> allGroupsPermissions, List<ModifiedGroupPermissions> modifiedGroupPermissions, int groupID)
        {
            List<ModifiedGroupPermissions> positionToAdd = new List<ModifiedGroupPermissions>();

            foreach (ContainerListViewItem item in clvUprawnienia.Items)
            {
                LoopTree(item, positionToAdd, allGroupsPermissions, modifiedGroupPermissions, groupID);
            }

            return positionToAdd;
        }

        private static void LoopTree(ContainerListViewItem clv, List<ModifiedGroupPermissions> mgp, List<GroupPermissions> allGroupsPermissions, List<ModifiedGroupPermissions> modifiedGroupPermissions, int groupID)
        {
            foreach (ContainerListViewItem citem in clv.Items)
            {
                // Only leaves produce changes. Nodes with children are just descended into.
                if (citem.Items != null && citem.Items.Count > 0)
                {
                    LoopTree(citem, mgp, allGroupsPermissions, modifiedGroupPermissions, groupID);
                }
                else 
                {
                    ModifiedGroupPermissions added;
                    // The Tag must contain '_', and the code is the part after the first one. A
                    // Tag without '_' makes rawData[1] throw.
                    var rawData = citem.Tag.ToString().Split('_');

                    GroupPermissions existFound = allGroupsPermissions
                        .Where(w => w.Code == rawData[1])
                        .FirstOrDefault();

                    // A checked leaf whose code already exists needs no change, unless an earlier
                    // action for it is to be undone.
                    if (citem.CheckBoxState != CheckState.Checked || existFound == null || modifiedGroupPermissions.Any(a => a.Code == rawData[1] && a.GroupID == groupID))
                    {
                        //Dodawanie nieodznaczonego ptaszka.
                        if (citem.CheckBoxState == CheckState.Unchecked && existFound != null)
                        {
                            added = new ModifiedGroupPermissions()
                            {
                                Action = ModifiedGroupPermissions.ActionType.Remove,
                                Code = existFound.Code,
                                GroupID = groupID,
                                Number = citem.Id
                            };

                            //Sprawdzanie czy już nie posiadamy tej operacji na liście.
                            AddPositionToList(mgp, modifiedGroupPermissions, added);

                        }
                        //Dodawanie zaznaczonego ptaszka.
                        else if (citem.CheckBoxState == CheckState.Checked && existFound == null)
                        {
                            added = new ModifiedGroupPermissions()
                            {
                                Action = ModifiedGroupPermissions.ActionType.Add,
                                Code = rawData[1],
                                GroupID = groupID,
                                Number = citem.Id
                            };

                            AddPositionToList(mgp, modifiedGroupPermissions, added);
                        }
                        //Usuwanie wcześniej zainicjowanej akcji.
                        else if (modifiedGroupPermissions.Any(a => a.Code == rawData[1] && a.GroupID == groupID))
                        {
                            modifiedGroupPermissions.Remove(modifiedGroupPermissions.First(f => f.GroupID == groupID && f.Code == rawData[1]));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Duplicates are checked only against actions recorded earlier, not against mgp. The same
        /// code reached twice in one pass is added twice.
        /// </summary>
        private static void AddPositionToList(List<ModifiedGroupPermissions> mgp, List<ModifiedGroupPermissions> modifiedGroupPermissions, ModifiedGroupPermissions addMe)
        {
            var result = modifiedGroupPermissions.FirstOrDefault(a => a.Code == addMe.Code && a.GroupID == addMe.GroupID);

            if (result == null)
            {
                mgp.Add(addMe);
            }
        }

        /// <summary>
        /// Called whenever a module is left, so changes from every visited module accumulate in
        /// modifiedGroupPermissions until CleanLists clears it.
        /// </summary>
        internal static void AddModificedPositions(List<ModifiedGroupPermissions> modifiedGroupPermissions, ProfiBiznes.PermissionListView permissionListView, int wybranyProfil, ContainerListView clvUprawnienia)
        {
            //Znajdź wszystkie Grupy do tego o jakie nam chodzi.
            List<GroupPermissions> currentGroupPermissions = permissionListView.AllGroupsPermissions.Where(w => w.GroupID == wybranyProfil).ToList();
            //Po każdym wejściu w dowolny moduł ta metoda zostanie wywołana. Zapamiętuje ona zmodyfikowane pozycje przy wejściu w inny moduł i przy wyjściu całkowicie.
            modifiedGroupPermissions.AddRange(ModifiedPositions(clvUprawnienia, currentGroupPermissions, modifiedGroupPermissions, wybranyProfil));
        }

    }
}
