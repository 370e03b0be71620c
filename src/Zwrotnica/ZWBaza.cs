using System;
using System.Configuration;
using System.Data;
using Npgsql;

namespace SelroTro.Zwrotnica
{
    /* Odpowiedzialność: wspólny dostęp do bazy PostgreSQL dla klas Zwrotnicy i obiektów danych.
     * Parametry zapytań podaje się jako @p0, @p1, ... w kolejności argumentów. */
    public static class ZWBaza
    {
        public static NpgsqlConnection Polacz()
        {
            var polaczenie = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["SelroTro"].ConnectionString);
            polaczenie.Open();
            return polaczenie;
        }

        private static NpgsqlCommand Polecenie(NpgsqlConnection polaczenie, string sql, object[] parametry)
        {
            var polecenie = new NpgsqlCommand(sql, polaczenie);
            for (int i = 0; i < parametry.Length; i++)
                polecenie.Parameters.AddWithValue("p" + i, parametry[i] ?? DBNull.Value);
            return polecenie;
        }

        public static DataTable Tabela(string sql, params object[] parametry)
        {
            using (var polaczenie = Polacz())
            using (var adapter = new NpgsqlDataAdapter(Polecenie(polaczenie, sql, parametry)))
            {
                var tabela = new DataTable();
                adapter.Fill(tabela);
                return tabela;
            }
        }

        /// <summary>
        /// Several statements separated by ';' go in one batch, which PostgreSQL runs as one
        /// transaction.
        /// </summary>
        public static int Wykonaj(string sql, params object[] parametry)
        {
            using (var polaczenie = Polacz())
                return Polecenie(polaczenie, sql, parametry).ExecuteNonQuery();
        }

        public static object Wartosc(string sql, params object[] parametry)
        {
            using (var polaczenie = Polacz())
                return Polecenie(polaczenie, sql, parametry).ExecuteScalar();
        }
    }
}
