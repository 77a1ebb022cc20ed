/*
 * Abstract buyer built on User with a product list and a purchase counter; its rating is the plain
 * User average, with no bonus.
 */
using System;
using Zenteno.UzletiLogika.Interfaces;

namespace Zenteno.UzletiLogika
{
    public abstract class Vasarlo : User, ITranzakciokbanResztvevo
    {
        public abstract string Adoszam { get; }
        public abstract string Kontaktszemely { get; set; }
        public LancoltLista<Termek> TermekLista { get; set; }

        private int vasaroltTermekekDarabszama;
        public int VasaroltTermekekDarabszama
        {
            get { return vasaroltTermekekDarabszama; }
            set { vasaroltTermekekDarabszama = value; }
        }

        public Vasarlo(string nev) : base(nev)
        {
            TermekLista = new LancoltLista<Termek>();
            vasaroltTermekekDarabszama = 0;
        }
        public abstract bool ValidAdoSzam(string megadottszam);

        public int Ertekeles
        {
            get
            {
                return ErtekelesekAtlaga();
            }
            // Assigning does not overwrite: it appends one more rating through Ertekel, so a value
            // outside 1..5 throws.
            set { Ertekel(value); }
        }

        public override string ToString()
        {
            return String.Format("A vásárló neve: {0}, adószáma: {1}, értékelése: {2}, megvásárolt termékeinek darabszáma: {3}", Nev, Adoszam, Ertekeles, VasaroltTermekekDarabszama);
        }
    }
}
