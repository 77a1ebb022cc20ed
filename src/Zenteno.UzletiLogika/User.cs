/*
 * Base of sellers and buyers: holds the name used by list lookups and up to 361 ratings between 1
 * and 5, and computes their rounded average.
 */
using System;
using Zenteno.UzletiLogika.Exceptions;
using Zenteno.UzletiLogika.Interfaces;

namespace Zenteno.UzletiLogika
{
    public class User:IZentenoElem
    {
        private string nev;
        public string Nev { get { return nev; } set { nev=value; } }
        private int[] ertekelesek;
        private int ertekelesekMutato;

        public User(string nev)
        {
            this.nev = nev;
            ertekelesek = new int[361];
            ertekelesekMutato = 0;
        }

        public void Ertekel(int szam)
        {
            // Rejects values outside 1..5 and also any rating once all 361 slots are filled, both
            // with the same exception.
            if (ertekelesekMutato<ertekelesek.Length && szam>=1 && szam<=5)
            {
                ertekelesek[ertekelesekMutato] = szam;
                ertekelesekMutato++;
            }
            else
            {
                throw new NemLehetIlyetMegadniException("Az értékelés csak 1 és 5 közötti egész szám lehet!");
            }
        }

        protected int ErtekelesekAtlaga()
        {
            double atlag = 0;
            int i = 0;
            // Sums until the first empty slot; zeros mark unused slots, which holds because
            // Ertekel never stores 0. E.g. 3 and 4 give 3.5, rounded to 4; no ratings give 0.
            while (i < ertekelesek.Length && ertekelesek[i] != 0)
            {
                atlag += ertekelesek[i];
                i++;
            }

            if (i != 0)
            {
                return (int)Math.Round(atlag / i);
            }

            return 0;
        }

    }
}
