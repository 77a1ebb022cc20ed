/*
 * Abstract legal-entity seller that keeps a separate contact person and checks tax numbers in a
 * 13-character hyphenated layout.
 */
using System;
using Zenteno.UzletiLogika.Interfaces;

namespace Zenteno.UzletiLogika
{
    public abstract class JogiSzemelyElado : Elado
    {
        private string kontaktSzemely;
        public override string Kontaktszemely
        {
            get
            {
                return kontaktSzemely;
            }
            set
            {
                kontaktSzemely = value;
            }
        }

        private string adoszam;
        public override string Adoszam
        {
            get
            {
                return adoszam;
            }
        }

        public JogiSzemelyElado(string nev, string kontaktSzemely) : base(nev)
        {
            this.kontaktSzemely = kontaktSzemely;
        }

        /// <summary>
        /// Accepts exactly 13 characters with '-' at indexes 8 and 10 and a numeric character
        /// everywhere else, e.g. "12345678-1-23"; the loop stops at the first mismatch, so reaching
        /// 13 means every position passed. A null argument throws at Length.
        /// </summary>
        public override bool ValidAdoSzam(string megadottszam)
        {
            byte i = 0;

            if (megadottszam.Length != 13)
            {
                return false;
            }

            else
            {
                while (i < 13 && ((i != 8 && i != 10 && char.IsNumber(megadottszam[i])) || ((i == 8 || i == 10) && megadottszam[i].Equals('-'))))
                {
                    i++;
                }
                return i >= 13;
            }
        }
    }
}
