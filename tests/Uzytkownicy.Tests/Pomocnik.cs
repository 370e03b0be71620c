using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelroTro.Uzytkownicy.Tests
{
    /// <summary>
    /// Signs ADMIN in on branch 1 (CEN), as the start does, and drives forms: private handlers
    /// and fields by reflection, modal dialogs and message boxes answered from a timer.
    /// </summary>
    static class Pomocnik
    {
        static int licznik;

        public static void ZalogujAdmina()
        {
            Zaloguj(1);
        }

        public static void Zaloguj(int uzytId)
        {
            CLUzytkownik.Uzytkownik = new CLUzytkownik(new ZWUzytkownik().ZwrocUzytkownikow('W', false).Rows
                .Cast<DataRow>().First(r => Convert.ToInt32(r["uzyt_id"]) == uzytId));
            CLOgolne.AktualnieWybranaFilia = 1;
        }

        /// <summary>
        /// A login no other test uses.
        /// </summary>
        public static string NowyLogin()
        {
            return "T" + DateTime.Now.Ticks % 100000000 + "_" + (++licznik);
        }

        /// <summary>
        /// Saves a user through CLUzytkownik and his branches through ZWUzytkownik, as the edit
        /// dialog does, and returns him as read back from the list.
        /// </summary>
        public static CLUzytkownik NowyUzytkownik(int profil = 2, bool admin = false)
        {
            string login = NowyLogin();
            var uzytkownik = new CLUzytkownik(-1, "Test " + login, login, "haslo", profil, admin, false, "PL", login.Substring(0, 6),
                "", "", false, false, false, false, "", false, false, "", "", "", "{}", false);
            Assert.NotEqual('s', uzytkownik.ZapiszUzytkownika());
            Assert.True(new ZWUzytkownik().ZapiszFilieDlaUzytkownika(new[] { "1|F", "2|R" }, uzytkownik.Uzyt_id, 1));
            return Uzytkownik(uzytkownik.Uzyt_id);
        }

        public static CLUzytkownik Uzytkownik(int uzytId)
        {
            var wiersz = new ZWUzytkownik().ZwrocUzytkownikow('W', false).Rows.Cast<DataRow>()
                .FirstOrDefault(r => Convert.ToInt32(r["uzyt_id"]) == uzytId);
            return wiersz == null ? null : new CLUzytkownik(wiersz);
        }

        public static object Liczba(string sql, params object[] parametry)
        {
            return ZWBaza.Wartosc(sql, parametry);
        }

        public static T Pole<T>(object obiekt, string nazwa)
        {
            for (var typ = obiekt.GetType(); typ != null; typ = typ.BaseType)
            {
                var pole = typ.GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (pole != null)
                    return (T)pole.GetValue(obiekt);
            }
            throw new MissingFieldException(obiekt.GetType().Name, nazwa);
        }

        /// <summary>
        /// Calls a private handler as its event would, with the form as sender.
        /// </summary>
        public static void Wywolaj(object obiekt, string metoda, EventArgs argumenty = null)
        {
            var info = obiekt.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                info.Invoke(obiekt, new object[] { obiekt, argumenty ?? EventArgs.Empty });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static string TekstKomunikatu(Form okno)
        {
            return (string)okno.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(okno);
        }

        public static string Tekst(int nr)
        {
            return new CLKomunikaty().ZwrocTekst(nr);
        }

        /// <summary>
        /// Runs the call and answers each modal form it opens, in order, with the next answer. A
        /// form an answer leaves open is closed with Cancel. An exception in an answer is thrown
        /// again after the call; so is a form that no answer awaits (closed with Cancel too).
        /// </summary>
        public static void Odpowiedz(Action wywolanie, params Action<Form>[] odpowiedzi)
        {
            var znane = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var kolejka = new Queue<Action<Form>>(odpowiedzi);
            Exception blad = null;
            var zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                var okno = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !znane.Contains(f) && f.Visible);
                if (okno == null)
                    return;
                znane.Add(okno);
                zegar.Stop();
                try
                {
                    if (kolejka.Count == 0)
                        throw new InvalidOperationException("Nieoczekiwane okno: " + okno.GetType().Name + " " + okno.Text);
                    kolejka.Dequeue()(okno);
                }
                catch (Exception ex)
                {
                    blad = blad ?? ex;
                }
                if (!okno.IsDisposed && okno.Visible && okno.DialogResult == DialogResult.None)
                    okno.DialogResult = DialogResult.Cancel;
                zegar.Start();
            };
            zegar.Start();
            try
            {
                wywolanie();
            }
            finally
            {
                zegar.Stop();
                zegar.Dispose();
            }
            if (blad != null)
                throw blad;
            Assert.True(kolejka.Count == 0, "Nie otwarto oczekiwanego okna.");
        }

        /// <summary>
        /// An answer to a message box: checks its text and presses the given button.
        /// </summary>
        public static Action<Form> Komunikat(string tekst, DialogResult wynik = DialogResult.OK)
        {
            return okno =>
            {
                Assert.Equal(tekst, TekstKomunikatu(okno));
                okno.DialogResult = wynik;
            };
        }
    }
}
