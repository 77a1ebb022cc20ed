/*
 * Defines the product categories and the named, priced product kept in the lists; only the name
 * can change after construction.
 */
using System;
using Zenteno.UzletiLogika.Interfaces;

namespace Zenteno.UzletiLogika
{
    public enum Kategoriak
    {
        MuszakiCikk, Muveszet, Divat, Allat, Kultura, OtthonKert, Sport, Jarmu, Egyeb, Ajandek, HazUCS, Ruházat, Lakberendezés, Kert, Hirdetmenyek, Szerszamok, Halak_allatok
    }
    public class Termek : IComparable, IZentenoElem
    {
        private string nev;
        public string Nev { get { return nev; } set { nev = value; } }
        private Kategoriak kategoria;
        public Kategoriak Kategoria { get { return kategoria; } }
        private double ar;
        public double Ar { get { return ar; } }

        public Termek(string nev, Kategoriak kategoria, double ar)
        {
            this.nev = nev;
            this.kategoria = kategoria;
            this.ar = ar;
        }

        public int CompareTo(object obj)
        {
            // Orders by name; the argument is cast to Termek, so any other type throws
            // InvalidCastException.
            return Nev.CompareTo(((Termek)obj).Nev);
        }
        public override string ToString()
        {
            return String.Format("A termék neve: {0}, ára: {1} Ft", Nev, Ar);
        }
    }
}
