/*
 * Abstract seller built on User: it keeps a product list and a sold-item counter, and exposes a
 * rating derived from the User rating average. Subclasses supply the tax number, the contact
 * person and the tax-number format check.
 */
using System;
using Zenteno.UzletiLogika.Interfaces;

namespace Zenteno.UzletiLogika
{
    public abstract class Elado : User,ITranzakciokbanResztvevo
    {
        public abstract string Adoszam { get; }
        public abstract string Kontaktszemely { get; set; }
        public LancoltLista<Termek> TermekLista { get; set; }

        private int eladottTermekekDarabszama;
        public int EladottTermekekDarabszama
        {
            get { return eladottTermekekDarabszama; }
            set {eladottTermekekDarabszama = value; }
        }

        public Elado(string nev) : base(nev)
        {
            TermekLista = new LancoltLista<Termek>();
            eladottTermekekDarabszama = 0;
        }
        
        public abstract bool ValidAdoSzam(string megadottszam);
        
        public int Ertekeles
        {
            get
            {
                // Sellers averaging at least 4 with 20 or more sales get one extra point, so the
                // rating can reach 6; e.g. ratings 5 and 4 average 4.5, which Math.Round takes to
                // 4, and the bonus makes it 5.
                if (ErtekelesekAtlaga() >= 4&& eladottTermekekDarabszama>19)
                {
                    return ErtekelesekAtlaga() + 1;
                }
                else
                {
                    return ErtekelesekAtlaga();
                }
            }
        }

        public override string ToString()
        {
            return String.Format("Az eladó neve: {0}, adószáma: {1}, értékelése: {2}, eladott termékeinek darabszáma: {3}", Nev, Adoszam, Ertekeles,EladottTermekekDarabszama);
        }
    }
}
