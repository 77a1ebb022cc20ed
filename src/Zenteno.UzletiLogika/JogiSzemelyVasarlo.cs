/*
 * Abstract legal-entity buyer that keeps a contact person and accepts a tax number only if it
 * passes the 13-character hyphenated check, refusing construction otherwise.
 */
using System;
using Zenteno.UzletiLogika.Exceptions;
using Zenteno.UzletiLogika.Interfaces;

namespace Zenteno.UzletiLogika
{
    public abstract class JogiSzemelyVasarlo : Vasarlo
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

        public JogiSzemelyVasarlo(string nev, string kontaktSzemely,string adoszam) : base(nev)
        {
            this.kontaktSzemely = kontaktSzemely;

            // ValidAdoSzam is virtual, so a subclass override would run here before that
            // subclass's own constructor body; an invalid number throws
            // NemLehetIlyetMegadniException and no object is produced.
            if (ValidAdoSzam(adoszam))
            {
                this.adoszam = adoszam;
            }
            else
                throw new NemLehetIlyetMegadniException("Érvénytelen adószám formátum");
        }

        /// <summary>
        /// Same layout rule as the legal-entity seller: 13 characters, '-' at indexes 8 and 10,
        /// numeric elsewhere.
        /// </summary>
        public override bool ValidAdoSzam(string megadottszam)
        {
            byte i = 0;

            if (megadottszam.Length!=13)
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
